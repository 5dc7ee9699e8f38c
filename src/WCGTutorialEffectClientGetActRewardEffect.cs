/// <summary>
/// Tutorial effect that carries an ID and a step number, parsed by readVariable from
/// colon-separated text. Text with fewer than two fields, or with either field failing to parse, is
/// logged and returns null. Fields after the second are ignored.
/// </summary>
public class WCGTutorialEffectClientGetActRewardEffect : _AWCGTutorialEffectInfo
{
    private long _m_lActiveteID;
    private int _m_iActiveteStep;

    protected WCGTutorialEffectClientGetActRewardEffect()
    {

    }

    public long ActiveteID
    {
        get { return _m_lActiveteID; }
    }

    public int ActiveteStep
    {
        get { return _m_iActiveteStep; }
    }
    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.C_GET_ACT_REW; }
    }

    public static WCGTutorialEffectClientGetActRewardEffect readVariable(string _str)
    {
        WCGTutorialEffectClientGetActRewardEffect result = new WCGTutorialEffectClientGetActRewardEffect();

        // Example: "1001:3" gives ID 1001 and step 3, and "1001:3:8" gives the same result.
        string[] _conditionArr = _str.Split(':');



        if (_conditionArr.Length < 2)
        {
            UnityEngine.Debug.LogError("条件配置错误 - WCGTutorialEffectClientGetActRewardEffect example: enum:_m_lActiveteID:_m_iActiveteStep Error Str: " + _str);
            return null;
        }
        try
        {
            result._m_lActiveteID = long.Parse(_conditionArr[0]);
            // The step goes through int.Parse, so a step outside the int range fails here even
            // when the ID is valid.
            result._m_iActiveteStep = int.Parse(_conditionArr[1]); ;
            return result;
        }
        catch (System.Exception /*e*/)
        {
            UnityEngine.Debug.LogError("条件配置错误 - WCGTutorialEffectClientGetActRewardEffect example: enum:_m_lActiveteID:_m_iActiveteStep Error Str: " + _str);
            return null;
        }
    }
}
