/*
 * Parses a dungeon id from the whole config string for the SWITCH_STAGE_TEAM_SCENE tutorial
 * effect.
 */
using UnityEngine;

public class WCGTutorialEffectTutorialSwitchTeam : _AWCGTutorialEffectInfo
{
    private long _m_lDungeonId = 0;
    public long dungeonId { get { return _m_lDungeonId; } }

    protected WCGTutorialEffectTutorialSwitchTeam() { }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.SWITCH_STAGE_TEAM_SCENE; }
    }

    public static WCGTutorialEffectTutorialSwitchTeam readVariable(string _str)
    {
        if (string.IsNullOrEmpty(_str))
        {
            Debug.LogError("效果配置错误 - WCGTutorialEffectTutorialSwitchTeam example: enum:dungeonId， Error Str: " + _str);
            return null;
        }

        WCGTutorialEffectTutorialSwitchTeam info = new WCGTutorialEffectTutorialSwitchTeam();
        try
        {
            // Unlike empty input, which returns null, a parse failure is logged and the instance
            // still returned with dungeonId 0; "abc" gives 0, "12" gives 12, and values outside
            // the int range also fail here.
            info._m_lDungeonId = int.Parse(_str);
        }
        catch (System.Exception)
        {
            Debug.LogError("效果配置错误 - WCGTutorialEffectTutorialSwitchTeam example: enum:dungeonId， Error Str: " + _str);
        }
        return info;
    }
}
