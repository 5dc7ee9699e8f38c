/// <summary>
/// NONE is 0 and CAN_DISPATCH is 1.
/// </summary>
public enum EWCGHeroState
{
    NONE,
    CAN_DISPATCH, // 可出战
    DISPATCHED, // 已出战
    DEATH, // 死亡
    RELIVE_ING, // 正在复活
    RECYCLE_ING, // 正在回收
}
