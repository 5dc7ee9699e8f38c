namespace GarvaFen
{
    /// <summary>
    /// How a grid window lays out its items: lines from top to bottom, or columns from left to
    /// right.
    /// </summary>
    public enum EUIGridWndLayoutStyle
    {
        TOP_TO_BOTTOM,
        LEFT_TO_RIGHT,
    }
}
