/// <summary>
/// Builds a unit-producing building for a tutorial step from the self team's card produce entry for
/// the actor id. A missing entry ends the step. Otherwise the building is created at the step's map
/// position with the entry's level and prime condition data, and the battle bar's building
/// selection is cleared.
/// </summary>
public class PutActorBuilding : WCGTutorialEffectDealer
{
    public PutActorBuilding()
    {
    }
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.PUT_ACTOR_BUILDING;
        }
    }
    //
    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
    {
        WCGTutorialEffectPutActorBuilding _effect = _effectInfo as WCGTutorialEffectPutActorBuilding;

        WCGActorCardMgr.CardProduce _buildingProduce = _AWCGGStageBattle.instance.BattleMgr.SelfTeam.CardMgr.GetProduce(_effect.ActorID);

        if (_buildingProduce == null)
        {
            return;
        }

        // Nothing is built when the team already has any actor at either the entry's condition
        // building level or its prime condition building level.
        if (_AWCGGStageBattle.instance.BattleMgr.SelfTeam.ActorMgr.GetActorCount(_buildingProduce.conditionBuildingLevel) > 0 ||
            _AWCGGStageBattle.instance.BattleMgr.SelfTeam.ActorMgr.GetActorCount(_buildingProduce.conditionPrimeBuildingLevel) > 0)
        {
            return;
        }

        WCGSingleton<WCGBattleInteract>.instance.CreateActorBuilding(_effect.MapPos, _buildingProduce.ActorLevel, _buildingProduce.conditionPrimeBuildingRef, _buildingProduce.conditionPrimeBuildingLevel, _AWCGGStageBattle.instance.BattleMgr.SelfTeam);

        WCGGGUIWndBattleBar.instance.setSelectBuilding(null);
    }
}
