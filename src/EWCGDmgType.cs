/// <summary>
/// NONE is 0.
/// </summary>
public enum EWCGDmgType
{
    NONE,
	PHYS, // 物理
	MAGIC, // 魔法
	CHAOS, // 混沌
}
