/// <summary>
/// NONE is 0.
/// </summary>
public enum EWCGDefenseMaterialType
{
    NONE,
    WOOD, // 木
	METAL, // 金属
    BODY, // 肉体
    STONE, // 石
}
