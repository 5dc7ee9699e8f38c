/// <summary>
/// Puts units for a tutorial step. The actor is looked up by id in the reference data, and the step
/// ends if it is missing. Afterwards the battle bar's arm selection is cleared.
/// </summary>
public class PutActor : WCGTutorialEffectDealer
{
    public PutActor()
    {
    }
    public override EWCGTutorialEffectType effectType
    {
        get
        {
            return EWCGTutorialEffectType.PUT_ACTOR;
        }
    }
    //
    public override void DealTutorialEffect(_AWCGTutorialEffectInfo _effectInfo, long _timeline)
    {
        WCGTutorialEffectPutActor _effect = _effectInfo as WCGTutorialEffectPutActor;

        WCGActorRefObj _actorInfo = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_effect.ActorID);

        if (_actorInfo == null)
        {
            return;
        }

        // A PutNum of -1 means use the count the self team's card manager currently shows for this
        // actor. For example, a shown count of 3 puts 3; any other PutNum is used as given.
        WCGSingleton<WCGBattleInteract>.instance.PutActor(
            _effect.MapPos,
            _actorInfo,
            _actorInfo.GetLevelInfo(_effect.Level),
            _AWCGGStageBattle.instance.BattleMgr.SelfTeam,
            ((_effect.PutNum == -1) ? _AWCGGStageBattle.instance.BattleMgr.SelfTeam.CardMgr.CardProduceViewHaveCount(_effect.ActorID) : _effect.PutNum)
        );

        WCGGGUIWndBattleBar.instance.ArmsSubWnd.deselectItem();
    }
}
