/// <summary>
/// Directions 1-8 go round in steps of one eighth, so opposite directions differ by 4. For example,
/// DOWN is 1 and UP is 5. NONE is 0 and sits outside the ring.
/// </summary>
public enum EWCGAnimDirection { NONE, DOWN, DOWN_RIGHT, RIGHT, UP_RIGHT, UP, UP_LEFT, LEFT, DOWN_LEFT } // 8方向动画, 正右 向下
