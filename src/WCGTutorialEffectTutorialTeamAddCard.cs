/*
 * Reads a card id and an optional card level from a colon-separated string for the
 * BATTLE_TEAM_ADD_CARD tutorial effect.
 */
using UnityEngine;

public class WCGTutorialEffectTutorialTeamAddCard : _AWCGTutorialEffectInfo
{
    private long _m_lCardId;
    public long cardId { get { return _m_lCardId; } }

    private int _m_lCardLevel=0;
    public int cardLevel { get { return _m_lCardLevel; } }

    protected WCGTutorialEffectTutorialTeamAddCard() { }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.BATTLE_TEAM_ADD_CARD; }
    }

    public static WCGTutorialEffectTutorialTeamAddCard readVariable(string _str)
    {
        // Null or empty input is logged and gets null.
        if (string.IsNullOrEmpty(_str))
        {
            Debug.LogError("效果配置错误 - WCGTutorialEffectTutorialTeamAddCard example: enum:cardId(:cardLevel)， Error Str: " + _str);
            return null;
        }
        string[] aParam = _str.Split(':');
        if (aParam.Length == 0)
        {
            Debug.LogError("效果配置错误 - WCGTutorialEffectTutorialTeamAddCard example: enum:card_id(:cardLevel) Error Str: " + _str);
            return null;
        }
        WCGTutorialEffectTutorialTeamAddCard info = new WCGTutorialEffectTutorialTeamAddCard();
        try
        {
            // The id is parsed as long and the level, only when a second field exists, as int;
            // fields after the second are ignored.
            info._m_lCardId = long.Parse(aParam[0]);
            // Without a level it stays 0: "101" gives level 0, "101:3" level 3, and "101:x" fails,
            // is logged and returns null.
            if (aParam.Length>1)
            {
                info._m_lCardLevel = int.Parse(aParam[1]);
            }
            return info;
        }
        catch (System.Exception)
        {
            Debug.LogError("效果配置错误 - WCGTutorialEffectTutorialTeamAddCard example: enum:card_id(:cardLevel) Error Str: " + _str);
            return null;
        }
    }
}
