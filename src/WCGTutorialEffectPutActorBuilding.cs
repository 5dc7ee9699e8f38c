/// <summary>
/// 用于放置小屋和箭楼
/// </summary>
public class WCGTutorialEffectPutActorBuilding : _AWCGTutorialEffectInfo
{
    // 小屋建筑物ID = 1，箭楼 = 3
    // 地图坐标 -6000 - 6000；注意现在地图数据是整型

    private int _m_iActorId;
    public int ActorID { get { return _m_iActorId; } }

    private DLMapPos _m_pMapPos;
    /// <summary>
    /// Holds the second and third config fields as integer coordinates.
    /// </summary>
    public DLMapPos MapPos { get { return _m_pMapPos; } }

    protected WCGTutorialEffectPutActorBuilding()
    {
    }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.PUT_ACTOR_BUILDING; }
    }

    /// <summary>
    /// Expects at least three colon-separated fields, actor id then two coordinates, for the
    /// PUT_ACTOR_BUILDING effect; anything after the third is ignored.
    /// </summary>
    public static WCGTutorialEffectPutActorBuilding readVariable(string _str)
    {
        WCGTutorialEffectPutActorBuilding info = new WCGTutorialEffectPutActorBuilding();
        string[] aIds = _str.Split(new char[] { ':' });
        // Fewer fields, e.g. "3:100", log an error and return null.
        if (aIds.Length < 3)
        {
            UnityEngine.Debug.LogError("效果配置错误 - TutorialEffectPutActorBuilding example: enum:BuildingActorID:pos.x:pos.z Error Str: " + _str);
            return null;
        }
        // Parse errors are logged, not rethrown, and the object is returned anyway with whatever
        // fields were set before the failure.
        try
        {
            info._m_iActorId = int.Parse(aIds[0]);
            info._m_pMapPos = new DLMapPos(int.Parse(aIds[1]), int.Parse(aIds[2]));
        }
        catch (System.Exception)
        {
            UnityEngine.Debug.LogError("效果配置错误 - TutorialEffectPutActorBuilding example: enum:BuildingActorID:pos.x:pos.z Error Str: " + _str);
        }

        return info;
    }
}
