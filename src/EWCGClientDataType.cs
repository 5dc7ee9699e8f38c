/// <summary>
/// Client data keys numbered by position; OUT_COMBAT_TUTORIAL is 0 and is the default.
/// </summary>
public enum EWCGClientDataType
{
	OUT_COMBAT_TUTORIAL, // 非战斗引导
	PVE_NEW_CHAPTER_LOCK_CLICK,
}
