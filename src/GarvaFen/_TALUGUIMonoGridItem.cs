namespace GarvaFen
{
    /// <summary>
    /// The mono of one item of a grid window; width and height are its size in the grid.
    /// </summary>
    public class _TALUGUIMonoGridItem : _AALBasicUIWndMono
    {
        public float width;
        public float height;
    }
}
