/// <summary>
/// SHOW is the default 0.
/// </summary>
public enum EWCGGradeStarAnim
{
    SHOW,         // 出现
    HIDE,       // 隐藏
    UP,         // 升星
    DOWN,       // 降星
}
