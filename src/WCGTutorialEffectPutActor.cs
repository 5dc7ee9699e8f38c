/// <summary>
/// 用于放置弓箭手和小鸟，由于美术资源问题，暂时无法播放放置动画
/// </summary>
public class WCGTutorialEffectPutActor : _AWCGTutorialEffectInfo
{
    // 成长之旅分支弓箭手ID = 2，小鸟 = 4，机器人 = 6; 
    // 地图坐标 -6096高31，0000低31，注意现在地图数据是整型
    // 放置数量，和Manger_Tutorial中的PlaceNum意义一致
    // 放置顺序， 0是默认顺序，根本不需要在TutorialEffect传递；1+的数字大于交互数组长度，表明没有动画反馈

    private int _m_iActorId;
    public int ActorID
    {
        get { return _m_iActorId;  }
    }

    /// <summary>
    /// Built from the second and third config fields as integers.
    /// </summary>
    private DLMapPos _m_pMapPos;
    public DLMapPos MapPos
    {
        get { return _m_pMapPos; }
    }

    private int _m_iPutNum;
    public int PutNum
    {
        get { return _m_iPutNum; }
    }
    //符文等级
    private int _m_iLevel;
    public int Level
    {
        get { return _m_iLevel; }
    }

    protected WCGTutorialEffectPutActor()
    {
    }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.PUT_ACTOR; }
    }

    /// <summary>
    /// Needs at least five colon-separated fields, read in order as actor id, two map coordinates,
    /// put count and level; extra fields are ignored and fewer give a logged error and null.
    /// </summary>
    public static WCGTutorialEffectPutActor readVariable(string _str)
    {
        WCGTutorialEffectPutActor info = new WCGTutorialEffectPutActor();
        string[] aIds = _str.Split(new char[] { ':' });
        if (aIds.Length < 5)
        {
            UnityEngine.Debug.LogError("效果配置错误 - TutorialPutHero example: enum:HeroID:pos.x:pos.z Error Str: " + _str);
            return null;
        }

        // A parse failure is logged but the partly filled object is still returned: for
        // "2:10:20:x:1" ActorID is 2 and MapPos is (10, 20), while PutNum and Level stay 0 because
        // parsing stops at "x".
        try
        {
            info._m_iActorId = int.Parse(aIds[0]);
            info._m_pMapPos = new DLMapPos(int.Parse(aIds[1]), int.Parse(aIds[2]));
            info._m_iPutNum = int.Parse(aIds[3]);
            info._m_iLevel = int.Parse(aIds[4]);
        }
        catch (System.Exception)
        {
            UnityEngine.Debug.LogError("效果配置错误 - TutorialPutHero example: enum:HeroID:pos.x:pos.z Error Str: " + _str);
        }
        

        return info;
    }
}
