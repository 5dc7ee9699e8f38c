/// <summary>
/// MOV is noted as returning no value, unlike the other special actions.
/// </summary>
public enum EWCGAIActionSpecialType
{
    NONE,
    MOV_NEXT_POINT,     // 游走找点
    DEFAULT_ATK,     // 锁定目标，等待攻击
    DEFAULT_ATK_OK, // 开始攻击
    MOV, // 移动 - 参数为指定点数索引 - 这个没有返回值
    RND_MOV_OWNER, // 随机指定单位周围的一个位置
}
