/// <summary>
/// 触摸屏幕 - 地图缩放或者拖动屏幕引发效果
/// example:
/// BEGIN_DRAG_SCREEN;
/// </summary>
public class WCGTutorialEffectBeginDragScreen : _AWCGTutorialEffectInfo
{
    public override EWCGTutorialEffectType effectType { get { return EWCGTutorialEffectType.BEGIN_DRAG_SCREEN; } }

    protected WCGTutorialEffectBeginDragScreen()
    {
    }

    /// <summary>
    /// The input text is ignored. Each call returns a new instance with no settings, because the
    /// effect carries no parameters.
    /// </summary>
    public static WCGTutorialEffectBeginDragScreen readVariable(string _str)
    {
        WCGTutorialEffectBeginDragScreen effectBeginDrag = new WCGTutorialEffectBeginDragScreen();

        return effectBeginDrag;
    }
}
