/// <summary>
/// Uses a hero's skill for a tutorial step. The hero is found by id in the self team's hero
/// manager, and the battle interaction instance uses its skill for the self team at the step's map
/// position.
/// </summary>
public class UseHeroSkill : WCGTutorialEffectDealer
{
    public UseHeroSkill()
    {
    }
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.USE_HERO_SKILL;
        }
    }
    //
    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
    {
        WCGTutorialEffectUseHeroSkill _effect = _effectInfo as WCGTutorialEffectUseHeroSkill;

        WCGSingleton<WCGBattleInteract>.instance.UseHeroSkill(
            _AWCGGStageBattle.instance.BattleMgr.SelfTeam,
            _AWCGGStageBattle.instance.BattleMgr.SelfTeam.heroMgr.getActorHeroInfo(_effect.HeroID), _effect.MapPos);
    }
}
