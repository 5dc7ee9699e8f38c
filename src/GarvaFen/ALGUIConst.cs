/*
 * GUI mouse states, length units, list layout directions and nine window anchor positions.
 */
namespace GarvaFen
{
    public enum ALGUIBaseMouseStat
    {
        NORMAL,
        OVER,
        DOWN,
        /// <summary>
        /// FOCUS is set to 8 and DRAG_OVER to 0x10 (16), leaving 3 to 7 unused; a member added
        /// after DRAG_OVER without a value would get 17.
        /// </summary>
        FOCUS = 8,
        DRAG_OVER = 0x10
    }

    public enum ALGUILengthType
    {
        /// <summary>
        /// PARENT_PERCENT is 0 and so the default length unit.
        /// </summary>
        PARENT_PERCENT,
        NUM,
        CUT_NUM
    }

    public enum ALGUIListLayoutStyle
    {
        HORIZONTAL,
        VERTICAL
    }

    public enum ALGUIWndPositionSetting
    {
        /// <summary>
        /// Anchors go column by column: LEFT_* 0 to 2, MID_* 3 to 5, RIGHT_* 6 to 8, so column is
        /// value / 3 and row is value % 3, for example MID_BOTTOM 5 gives column 1, row 2.
        /// </summary>
        LEFT_TOP,
        LEFT_MID,
        LEFT_BOTTOM,
        MID_TOP,
        MID_MID,
        MID_BOTTOM,
        RIGHT_TOP,
        RIGHT_MID,
        RIGHT_BOTTOM
    }
}
