/// <summary>
/// 用于放置小屋和箭楼
/// </summary>
public class WCGTutorialEffectPutBuilding : _AWCGTutorialEffectInfo
{
    // 小屋建筑物ID = 1，箭楼 = 3
    // 地图坐标 -6000 - 6000；注意现在地图数据是整型

    private int _m_iActorId;
    public int ActorID { get { return _m_iActorId; } }

    private DLMapPos _m_pMapPos;
    /// <summary>
    /// Coordinates come from the second and third fields; "1:-500:200" gives id 1 at (-500, 200).
    /// </summary>
    public DLMapPos MapPos { get { return _m_pMapPos; } }

    protected WCGTutorialEffectPutBuilding()
    {
    }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.PUT_BUILDING; }
    }

    /// <summary>
    /// Builds a PUT_BUILDING effect from a colon-separated string whose first three fields are the
    /// id and two integer coordinates.
    /// </summary>
    public static WCGTutorialEffectPutBuilding readVariable(string _str)
    {
        WCGTutorialEffectPutBuilding info = new WCGTutorialEffectPutBuilding();
        string[] aIds = _str.Split(new char[] { ':' });
        // Under three fields the method logs and returns null instead of the created instance.
        if (aIds.Length < 3)
        {
            UnityEngine.Debug.LogError("效果配置错误 - TutorialEffectPutBuilding example: enum:BuildingActorID:pos.x:pos.z Error Str: " + _str);
            return null;
        }
        // A non-numeric field is caught and logged; the caller still receives the instance, with
        // unparsed fields left at their defaults.
        try
        {
            info._m_iActorId = int.Parse(aIds[0]);
            info._m_pMapPos = new DLMapPos(int.Parse(aIds[1]), int.Parse(aIds[2]));
        }
        catch (System.Exception)
        {
            UnityEngine.Debug.LogError("效果配置错误 - TutorialEffectPutBuilding example: enum:BuildingActorID:pos.x:pos.z Error Str: " + _str);
        }

        return info;
    }
}
