/*
 * Reads an actor id, a level and an optional count from a colon-separated string for the
 * PRODUCE_ACTOR tutorial effect.
 */
using UnityEngine;

public class WCGTutorialEffectProduceActor : _AWCGTutorialEffectInfo
{
    private long _m_lActorId;
    public long ActorID { get { return _m_lActorId; } }

    private int _m_iActorLevel;
    public int ActorLevel { get { return _m_iActorLevel; } }

    private int _m_iCount;
    public int Count { get { return _m_iCount; } }

    protected WCGTutorialEffectProduceActor() { }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.PRODUCE_ACTOR; }
    }

    public static WCGTutorialEffectProduceActor readVariable(string _str)
    {
        // Fields past the third are ignored; any non-numeric field makes Parse throw out of this
        // method.
        string[] aIds = _str.Split(new char[] { ':' });
        if (aIds.Length < 2)
        {
            Debug.LogError("教程窗口ProduceActor配置错误 - TutorialProduceActor example: enum:ActorID:ActorLevel Error Str: " + _str);
            return null;
        }

        WCGTutorialEffectProduceActor info = new WCGTutorialEffectProduceActor();
        info._m_lActorId = long.Parse(aIds[0]);
        info._m_iActorLevel = int.Parse(aIds[1]);
        // Count defaults to 1 when omitted: "7:2" gives actor 7, level 2, count 1, while "7:2:5"
        // gives count 5.
        if (aIds.Length < 3)
        {
            info._m_iCount = 1;
        } else
        {
            info._m_iCount = int.Parse(aIds[2]);
        }
        return info;
    }
}
