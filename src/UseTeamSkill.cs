/// <summary>
/// Uses a team skill for a tutorial step. The skill is looked up by id in the self team's skill
/// manager and handed, with the step's map position, to the battle interaction instance.
/// </summary>
public class UseTeamSkill : WCGTutorialEffectDealer
{
    public UseTeamSkill()
    {
    }
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.USE_TEAM_SKILL;
        }
    }
    //
    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
    {
        WCGTutorialEffectUseTeamSkill _effect = _effectInfo as WCGTutorialEffectUseTeamSkill;

        WCGSingleton<WCGBattleInteract>.instance.UseTeamSkill(_AWCGGStageBattle.instance.BattleMgr.SelfTeam,
            _AWCGGStageBattle.instance.BattleMgr.SelfTeam.SkillMgr.GetSkill(_effect.SkillID), _effect.MapPos);
    }
}
