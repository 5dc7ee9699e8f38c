/// <summary>
/// Argument-free tutorial effect reporting the DEAG_SCREEN_END type. readVariable ignores its
/// input, even null text, and always returns a fresh instance.
/// </summary>
public class WCGTutorialEffectDragScreenEnd : _AWCGTutorialEffectInfo
{
    protected WCGTutorialEffectDragScreenEnd()
    {
    }

    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.DEAG_SCREEN_END;
        }
    }

    public static WCGTutorialEffectDragScreenEnd readVariable(string _str)
    {
        WCGTutorialEffectDragScreenEnd result = new WCGTutorialEffectDragScreenEnd();
        return result;
    }
}
