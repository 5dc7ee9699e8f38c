/// <summary>
/// Special trigger kinds numbered 0 to 4; NONE is the zero default.
/// </summary>
public enum EWCGAITriggerSpecialType
{
    NONE,
    STATE_IDLE,     // Actor进入等待状态
    DIE,
    REINIT_CHILD,
    DRAW_GAME,              // 友方兵营被摧毁的时候触发平局
}
