/// <summary>
/// DIRECTION is animation only.
/// </summary>
public enum EWCGBulletType
{
    NONE = 0,
	LINE,        // 直线
	PARABOLA, // 抛物线
	DIRECTION, // 只有动画表现
}
