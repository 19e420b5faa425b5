// Which caller a pending C2GSGetOtherRoleBaseInfoListAsk belongs to (Common.curRoleBaseAskType); none = 0 is the default.
public enum EnumRoleBaseAsk
{
	none,
	chatvo,
	friendvo,
	searchfriend,
	flowervo,
	flowerrankvo,
	seasonrankvo,
	seasonranksubtab,
	zanrankvo,
	otherteamLeadervo,
	roleinfovo,
	gamerecordvo,
	teammumbervo,
	teamexprank,
	applyinfovo
}
