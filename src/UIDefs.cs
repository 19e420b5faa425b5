// Prefab paths named by RegisterPop and RoleAndSkillWinMediator.
public static class UIDefs
{
	/// <summary>
	/// Each path is relative to a Resources folder and has no extension, the form that UIManager's
	/// Resources.Load&lt;GameObject&gt; calls take.
	/// </summary>
	public const string ShowInfoTip = "UI/Common/ShowInfoTip";
	public const string EquipInfoPop = "UI/Info/EquipInfoPop";
	public const string StoreUIWin = "UI/Store/StoreUIWin";
	public const string RoleTabItem = "UI/Info/RoleTabItem";
	public const string AvatarItem = "UI/Info/AvatarItem";
	public const string AvatarRandomItem = "UI/Info/AvatarRandomItem";
	public const string EquipItem = "UI/Info/EquipItem";
}
