/// <summary>
/// Battle tag sizes: NONE 0, SMALL 1 and BIG 2.
/// </summary>
public enum EWCGBattleTagType
{
	NONE,
	SMALL,
	BIG,
}
