/// <summary>
/// Variable sources numbered by position; NONE is 0 and TS_COST is 5.
/// </summary>
public enum EWCGABVariableType
{
    NONE,
    NUM,
    RND,
    AB_VALUE,
    POS_CS_C, // 指定阵营实体到中心的距离
    TS_COST, // 阵营Cost
}
