//客户端自行制作引导动画
//使用队伍技能
public class WCGTutorialEffectUseTeamSkill : _AWCGTutorialEffectInfo
{
    private int _m_iSkillId;
    public int SkillID
    {
        get { return _m_iSkillId;  }
    }
    
    private DLMapPos _m_pMapPos;
    public DLMapPos MapPos
    {
        get { return _m_pMapPos; }
    }
    protected WCGTutorialEffectUseTeamSkill()
    {
    }
    public override EWCGTutorialEffectType effectType
    {
        get { return EWCGTutorialEffectType.USE_TEAM_SKILL; }
    }

    /// <summary>
    /// Builds a USE_TEAM_SKILL effect from at least three colon-separated fields: skill id, then
    /// two integer coordinates for MapPos.
    /// </summary>
    public static WCGTutorialEffectUseTeamSkill readVariable(string _str)
    {
        WCGTutorialEffectUseTeamSkill info = new WCGTutorialEffectUseTeamSkill();
        string[] aIds = _str.Split(new char[] { ':' });
        // With fewer fields, e.g. "2:40", the error is logged and null returned.
        if (aIds.Length < 3)
        {
            UnityEngine.Debug.LogError("效果配置错误 - TutorialEffectUseTeamSkill example: enum:TeamSkillID:pos.x:pos.z Error Str: " + _str);
            return null;
        }
        
        // A field that is not an int is caught and logged, but the instance is still returned with
        // the fields parsed before it; "2:40:-60" gives skill 2 at (40, -60).
        try
        {
            info._m_iSkillId = int.Parse(aIds[0]);
            info._m_pMapPos = new DLMapPos(int.Parse(aIds[1]), int.Parse(aIds[2]));
        }
        catch (System.Exception)
        {
            UnityEngine.Debug.LogError("效果配置错误 - TutorialEffectUseTeamSkill example: enum:TeamSkillID:pos.x:pos.z Error Str: " + _str);
        }

        return info;
    }
}
