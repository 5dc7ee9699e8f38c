/// <summary>
/// Tutorial effect with no arguments. readVariable ignores its text and always returns a new
/// instance, so this effect cannot fail to parse.
/// </summary>
public class WCGTutorialEffectDragScreen : _AWCGTutorialEffectInfo
{
    protected WCGTutorialEffectDragScreen()
    {
    }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.DRAG_SCREEN; }
    }

    public static WCGTutorialEffectDragScreen readVariable(string _str)
    {
        WCGTutorialEffectDragScreen result = new WCGTutorialEffectDragScreen();
        return result;
    }
}
