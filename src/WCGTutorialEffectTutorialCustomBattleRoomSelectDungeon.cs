/// <summary>
/// Tutorial effect that holds one dungeon ID. readVariable rejects null or empty text, then parses
/// the whole text as a long. Failures are logged and return null rather than an object with a
/// default ID.
/// </summary>
public class WCGTutorialEffectTutorialCustomBattleRoomSelectDungeon : _AWCGTutorialEffectInfo
{
    private long _m_lDungeonId;

    protected WCGTutorialEffectTutorialCustomBattleRoomSelectDungeon()
    {

    }

    public long dungeonId
    {
        get { return _m_lDungeonId; }
    }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.C_CUSTOM_ROOM_SELECT_DUNGEON; }
    }

    public static WCGTutorialEffectTutorialCustomBattleRoomSelectDungeon readVariable(string _str)
    {
        if (string.IsNullOrEmpty(_str))
        {
            UnityEngine.Debug.LogError("效果配置错误 - WCGTutorialEffectTutorialCustomBattleRoomSelectDungeon example: enum:customBattleRefId， Error Str: " + _str);
            return null;
        }
        WCGTutorialEffectTutorialCustomBattleRoomSelectDungeon result = new WCGTutorialEffectTutorialCustomBattleRoomSelectDungeon();
        try
        {
            // The text must be one integer; any separator or letters send control to the catch,
            // which returns null.
            result._m_lDungeonId = long.Parse(_str);
            return result;
        }
        catch (System.Exception /*e*/)
        {
            UnityEngine.Debug.LogError("效果配置错误 - WCGTutorialEffectTutorialCustomBattleRoomSelectDungeon example: enum:customBattleRefId， Error Str: " + _str);
            return null;
        }
    }
}
