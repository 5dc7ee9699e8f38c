//放置英雄
public class WCGTutorialEffectPutHero : _AWCGTutorialEffectInfo
{
    private int _m_iHeroId;
    public int HeroID
    {
        get { return _m_iHeroId;  }
    }

    /// <summary>
    /// Built as a DLMapPos from the second and third fields.
    /// </summary>
    private DLMapPos _m_pMapPos;
    public DLMapPos MapPos
    {
        get { return _m_pMapPos; }
    }

    private int _m_iLevel;

    protected WCGTutorialEffectPutHero()
    {
    }

    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.PUT_HERO; }
    }

    /// <summary>
    /// Builds a PUT_HERO effect from at least three colon-separated fields: hero id, then two
    /// integer map coordinates; extra fields are ignored.
    /// </summary>
    public static WCGTutorialEffectPutHero readVariable(string _str)
    {
        WCGTutorialEffectPutHero info = new WCGTutorialEffectPutHero();
        string[] aIds = _str.Split(new char[] { ':' });
        // Too few fields log an error and return null.
        if (aIds.Length < 3)
        {
            UnityEngine.Debug.LogError("效果配置错误 - TutorialPutHero example: enum:HeroID:pos.x:pos.z Error Str: " + _str);
            return null;
        }
        
        // Parse failures are swallowed after logging, so "4:x:9" still returns an object with
        // HeroID 4 and MapPos never assigned.
        try
        {
            info._m_iHeroId = int.Parse(aIds[0]);
            info._m_pMapPos = new DLMapPos(int.Parse(aIds[1]), int.Parse(aIds[2]));
        }
        catch (System.Exception)
        {
            UnityEngine.Debug.LogError("效果配置错误 - TutorialPutHero example: enum:HeroID:pos.x:pos.z Error Str: " + _str);
        }

        return info;
    }

}
