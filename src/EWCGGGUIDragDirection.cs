/// <summary>
/// Drag directions: NONE 0, UP 1, DOWN 2, LEFT 3 and RIGHT 4.
/// </summary>
public enum EWCGGGUIDragDirection
{
    NONE,
    UP,
    DOWN,
    LEFT,
    RIGHT,
}
