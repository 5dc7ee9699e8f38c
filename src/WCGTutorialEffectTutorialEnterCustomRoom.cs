/*
 * Holds the dungeon id taken from the whole config string for the ENTER_CUSTOM_ROOM tutorial
 * effect.
 */
using UnityEngine;

public class WCGTutorialEffectTutorialEnterCustomRoom : _AWCGTutorialEffectInfo
{
    // 自定义对战房间的id,必须要对应
    private long _m_lDungeonId;
    public long dungeonId { get { return _m_lDungeonId; } }

    protected WCGTutorialEffectTutorialEnterCustomRoom() { }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.ENTER_CUSTOM_ROOM; }
    }

    public static WCGTutorialEffectTutorialEnterCustomRoom readVariable(string _str)
    {
        // An empty or null string logs an error and returns null.
        if (string.IsNullOrEmpty(_str))
        {
            Debug.LogError("效果配置错误 - WCGTutorialEffectTutorialEnterCustomRoom example: enum:dungeonId， Error Str: " + _str);
            return null;
        }

        WCGTutorialEffectTutorialEnterCustomRoom info = new WCGTutorialEffectTutorialEnterCustomRoom();
        try
        {
            // int.Parse limits the id to the 32-bit range despite the long field; any failure is
            // logged and gives null, never a partial object.
            info._m_lDungeonId = int.Parse(_str);
            return info;
        }
        catch (System.Exception)
        {
            Debug.LogError("效果配置错误 - WCGTutorialEffectTutorialEnterCustomRoom example: enum:dungeonId， Error Str: " + _str);
            return null;
        }
    }
}
