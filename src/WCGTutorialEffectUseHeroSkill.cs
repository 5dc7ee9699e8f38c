//英雄使用技能
public class WCGTutorialEffectUseHeroSkill : _AWCGTutorialEffectInfo
{
    private int _m_iHeroId;
    public int HeroID
    {
        get { return _m_iHeroId;  }
    }
    
    private DLMapPos _m_pMapPos;
    public DLMapPos MapPos
    {
        get { return _m_pMapPos; }
    }
    protected WCGTutorialEffectUseHeroSkill()
    {
    }
    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.USE_HERO_SKILL; }
    }

    /// <summary>
    /// Builds a USE_HERO_SKILL effect from a colon-separated string: hero id, then two integer map
    /// coordinates; extra fields are ignored.
    /// </summary>
    public static WCGTutorialEffectUseHeroSkill readVariable(string _str)
    {
        WCGTutorialEffectUseHeroSkill info = new WCGTutorialEffectUseHeroSkill();
        string[] aIds = _str.Split(new char[] { ':' });
        // Fewer than three fields are logged and give null.
        if (aIds.Length < 3)
        {
            UnityEngine.Debug.LogError("效果配置错误 - TutorialEffectUseTeamSkill example: enum:TeamSkillID:pos.x:pos.z Error Str: " + _str);
            return null;
        }

        // Parse errors are caught and logged, and the object is returned anyway: "8:3:y" keeps
        // HeroID 8 while MapPos is never set, because the second coordinate fails.
        try
        {
            info._m_iHeroId = int.Parse(aIds[0]);
            info._m_pMapPos = new DLMapPos(int.Parse(aIds[1]), int.Parse(aIds[2]));
        }
        catch (System.Exception)
        {
            UnityEngine.Debug.LogError("效果配置错误 - TutorialEffectUseTeamSkill example: enum:TeamSkillID:pos.x:pos.z Error Str: " + _str);
        }

        return info;
    }
}
