/// <summary>
/// Builds a hero's building for a tutorial step. The building conditions come from the self team's
/// hero info for the actor id rather than from a card produce entry. A missing hero info ends the
/// step.
/// </summary>
public class PutHeroBuilding : WCGTutorialEffectDealer
{
    public PutHeroBuilding()
    {
    }
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.PUT_HERO_BUILDING;
        }
    }
    //
    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
    {
        WCGTutorialEffectPutHeroBuilding _effect = _effectInfo as WCGTutorialEffectPutHeroBuilding;

        WCGActorHeroMgr.WCGActorHeroInfo _heroInfo = _AWCGGStageBattle.instance.BattleMgr.SelfTeam.heroMgr.getActorHeroInfo(_effect.ActorID);

        if (_heroInfo == null)
        {
            return;
        }

        // As in PutActorBuilding, nothing is built when the team already has an actor at either
        // the hero's condition building level or its prime condition building level. Otherwise the
        // building goes at the step's map position.
        if (_AWCGGStageBattle.instance.BattleMgr.SelfTeam.ActorMgr.GetActorCount(_heroInfo.conditionBuildingLevel) > 0 ||
            _AWCGGStageBattle.instance.BattleMgr.SelfTeam.ActorMgr.GetActorCount(_heroInfo.conditionPrimeBuildingLevel) > 0)
        {
            return;
        }

        WCGSingleton<WCGBattleInteract>.instance.CreateHeroBuilding(_effect.MapPos, _heroInfo, _heroInfo.conditionPrimeBuildingRef, _heroInfo.conditionPrimeBuildingLevel, _AWCGGStageBattle.instance.BattleMgr.SelfTeam);

        WCGGGUIWndBattleBar.instance.setSelectBuilding(null);
    }
}
