/// <summary>
/// Two values by declaration order: js = 0, equip = 1.
/// </summary>
public enum ERoleTab
{
	js,
	equip
}
