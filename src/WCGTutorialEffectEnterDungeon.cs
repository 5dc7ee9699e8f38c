/// <summary>
/// Tutorial effect that holds one dungeon ID, parsed from the argument text by readVariable.
/// </summary>
public class WCGTutorialEffectEnterDungeon : _AWCGTutorialEffectInfo
{
    private long _m_lDungeonId;

    protected WCGTutorialEffectEnterDungeon()
    {
    }

    public long dungeonId
    {
        get { return _m_lDungeonId; }
    }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.ENTER_DUNGEON; }
    }

    public static WCGTutorialEffectEnterDungeon readVariable(string _str)
    {
        WCGTutorialEffectEnterDungeon result = new WCGTutorialEffectEnterDungeon();
        try
        {
            result._m_lDungeonId = long.Parse(_str);
        }
        catch (System.Exception /*e*/)
        {
            UnityEngine.Debug.LogError("效果配置错误 - WCGTutorialEffectEnterDungeon example: enum:dungeonId Error Str: " + _str);
        }
        // A parse failure is only logged. The object is still returned with dungeonId left at 0,
        // so callers get a non-null result even for bad text.
        return result;
    }
}
