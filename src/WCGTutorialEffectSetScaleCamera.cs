public class WCGTutorialEffectSetScaleCamera : _AWCGTutorialEffectInfo
{
    private float _m_fScale;

    protected WCGTutorialEffectSetScaleCamera()
    {

    }

    public float Scale
    {
        get { return _m_fScale; }
    }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.SCALE_CAMERA; }
    }

    /// <summary>
    /// Parses the scale with the invariant culture's float format. Nothing is caught, so bad text
    /// throws out to the caller.
    /// </summary>
    public static WCGTutorialEffectSetScaleCamera readVariable(string _str)
    {
        WCGTutorialEffectSetScaleCamera result = new WCGTutorialEffectSetScaleCamera();
        result._m_fScale = float.Parse(_str, System.Globalization.CultureInfo.InvariantCulture);
        return result;
    }
}
