/// <summary>
/// HERO is 5.
/// </summary>
public enum EWCGAttackType
{
    NONE,
	NORMAL, // 近战
	STRIKE, // 突袭
	MAGIC, // 魔法
	SIEGE, // 攻城
    HERO, // 英雄攻击
}
