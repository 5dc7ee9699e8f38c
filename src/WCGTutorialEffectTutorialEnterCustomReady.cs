/*
 * Reads a custom-room dungeon id from the whole config string for the ENTER_CUSTOM_READY tutorial
 * effect; invalid input yields null.
 */
using UnityEngine;

public class WCGTutorialEffectTutorialEnterCustomReady : _AWCGTutorialEffectInfo
{
    // 自定义对战房间的id,必须要对应
    private long _m_lDungeonId;
    public long dungeonId { get { return _m_lDungeonId; } }

    protected WCGTutorialEffectTutorialEnterCustomReady() { }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.ENTER_CUSTOM_READY; }
    }

    public static WCGTutorialEffectTutorialEnterCustomReady readVariable(string _str)
    {
        // Null or empty input is reported and rejected before parsing.
        if (string.IsNullOrEmpty(_str))
        {
            Debug.LogError("效果配置错误 - WCGTutorialEffectTutorialEnterCustomReady example: enum:dungeonId， Error Str: " + _str);
            return null;
        }

        WCGTutorialEffectTutorialEnterCustomReady info = new WCGTutorialEffectTutorialEnterCustomReady();
        try
        {
            // Parsed as int though stored in a long, so only 32-bit values pass; "3000000000" or
            // "5:1" is logged and returns null.
            info._m_lDungeonId = int.Parse(_str);
            return info;
        }
        catch (System.Exception)
        {
            Debug.LogError("效果配置错误 - WCGTutorialEffectTutorialEnterCustomReady example: enum:dungeonId， Error Str: " + _str);
            return null;
        }
    }
}
