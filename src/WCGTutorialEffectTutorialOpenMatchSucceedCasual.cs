/// <summary>
/// Tutorial effect that holds one dungeon reference ID. readVariable returns null with a log for
/// empty text or for text long.Parse rejects, so a returned object always has a parsed ID.
/// </summary>
public class WCGTutorialEffectTutorialOpenMatchSucceedCasual : _AWCGTutorialEffectInfo
{
    private long _m_lDungeonRefId;

    protected WCGTutorialEffectTutorialOpenMatchSucceedCasual()
    {

    }

    public long dungeonId
    {
        get { return _m_lDungeonRefId; }
    }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.OPEN_MATCH_SUCCEED_CASUAL; }
    }

    public static WCGTutorialEffectTutorialOpenMatchSucceedCasual readVariable(string _str)
    {
        if (string.IsNullOrEmpty(_str))
        {
            UnityEngine.Debug.LogError("效果配置错误 - OPEN_MATCH_SUCCEED_CASUAL example: enum:dungeonId， Error Str: " + _str);
            return null;
        }

        WCGTutorialEffectTutorialOpenMatchSucceedCasual result = new WCGTutorialEffectTutorialOpenMatchSucceedCasual();
        try
        {
            // Only a single integer is accepted; "12:3" fails because this parser does not split.
            result._m_lDungeonRefId = long.Parse(_str);
            return result;
        }
        catch (System.Exception /*e*/)
        {
            UnityEngine.Debug.LogError("效果配置错误 - OPEN_MATCH_SUCCEED_CASUAL example: enum:dungeonId， Error Str: " + _str);
            return null;
        }
    }
}
