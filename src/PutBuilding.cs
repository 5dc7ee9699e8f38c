/// <summary>
/// Creates a building for a tutorial step from the self team's card produce entry for the actor id,
/// using that entry's actor data and level at the step's map position. It then clears the building
/// selection. Unlike PutActorBuilding, it does not check for existing buildings, and a missing
/// entry makes it do nothing.
/// </summary>
public class PutBuilding : WCGTutorialEffectDealer
{
    public PutBuilding()
    {
    }
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.PUT_BUILDING;
        }
    }
    //
    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
    {
        WCGTutorialEffectPutBuilding _effect = _effectInfo as WCGTutorialEffectPutBuilding;

        WCGActorCardMgr.CardProduce _buildingProduce = _AWCGGStageBattle.instance.BattleMgr.SelfTeam.CardMgr.GetProduce(_effect.ActorID);

        if (_buildingProduce == null)
        {
            return;
        }

        WCGSingleton<WCGBattleInteract>.instance.CreateBuilding(_effect.MapPos, _buildingProduce.ActorData, _buildingProduce.ActorLevel, _AWCGGStageBattle.instance.BattleMgr.SelfTeam);

        WCGGGUIWndBattleBar.instance.setSelectBuilding(null);
    }
}
