/// <summary>
/// BUFF is 1 and DEBUFF is 2.
/// </summary>
public enum EWCGBuffType
{
    NONE,
	BUFF,	// 帮助类 正面
    DEBUFF, // 控制类 负面
}
