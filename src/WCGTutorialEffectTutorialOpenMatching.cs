/// <summary>
/// Tutorial effect that holds a count, an optional dungeon ID and an optional step index, read from
/// colon-separated text. Only the first field is required. Missing later fields leave their values
/// at 0. readVariable rejects empty text and any field that fails to parse, logging and returning
/// null.
/// </summary>
public class WCGTutorialEffectTutorialOpenMatching : _AWCGTutorialEffectInfo
{
    private int _m_lCountTimeSec;
    private long _m_lDungeonRefId;
    private int _m_iExecuteNextStepIndex;

    protected WCGTutorialEffectTutorialOpenMatching()
    {

    }

    public int countTimeSec
    {
        get { return _m_lCountTimeSec; }
    }

    public long dungeonId
    {
        get { return _m_lDungeonRefId; }
    }

    public int executeNextStepIndex
    {
        get { return _m_iExecuteNextStepIndex; }
    }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.OPEN_MATCHING; }
    }

    public static WCGTutorialEffectTutorialOpenMatching readVariable(string _str)
    {
        if (string.IsNullOrEmpty(_str))
        {
            UnityEngine.Debug.LogError("效果配置错误 - OPEN_MATCHING example: enum:counttimesec(:dungeonId)， Error Str: " + _str);
            return null;
        }

        string[] argumentArr = _str.Split(':');
        if (argumentArr.Length < 1)
        {
            UnityEngine.Debug.LogError("效果配置错误 - OPEN_MATCHING example: enum:counttimesec(:dungeonId)， Error Str: " + _str);
            return null;
        }

        WCGTutorialEffectTutorialOpenMatching result = new WCGTutorialEffectTutorialOpenMatching();
        try
        {
            // Example: "30" gives count 30, with dungeonId and executeNextStepIndex both 0.
            result._m_lCountTimeSec = int.Parse(argumentArr[0]);
            if (argumentArr.Length > 1)
            {
                // Example: "30:5" also sets dungeonId to 5.
                result._m_lDungeonRefId = long.Parse(argumentArr[1]);
            }
            if (argumentArr.Length > 2)
            {
                // Example: "30:5:2" sets the index to 2, and any fields after the third are
                // ignored.
                result._m_iExecuteNextStepIndex = int.Parse(argumentArr[2]);
            }
            return result;
        }
        catch (System.Exception /*e*/)
        {
            UnityEngine.Debug.LogError("效果配置错误 - OPEN_MATCHING example: enum:counttimesec(:dungeonId)， Error Str: " + _str);
            return null;
        }
    }
}
