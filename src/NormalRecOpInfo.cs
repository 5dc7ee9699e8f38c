/// <summary>
/// Marks a recommended operation as NORMAL and, on confirm, runs it on the first self-team actor
/// with this actor ref id. With no operation it stops; with no such actor it shows a translated
/// notice and stops. The actor's show conditions and then the team's shared show conditions must
/// both pass before the battle interaction confirms the operation; a failed check returns without
/// any notice.
/// </summary>
public class NormalRecOpInfo : Actor3DRecOpInfo
{
    public NormalRecOpInfo(long _id, int _level, WCGActorOperation _operation, WCGBattleTeam _team, bool _checkCondition,
        WCGGTextureIndex _textureIndex, EWCGActorType _actorType) : base(_id, _level, _operation, _team, _checkCondition)
    {
    }

    public override EWCGOperationType OperationType
    {
        get { return EWCGOperationType.NORMAL; }
    }

    public override void comfirmOp()
    {
        if (_m_sOperation == null)
        {
            return;
        }
        WCGActorLogic _currentActor = _AWCGGStageBattle.instance.BattleMgr.SelfTeam.ActorMgr.getFirstActor(_m_lActorRefID);
        if (_currentActor == null)
        {
            _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*LACKPRODUCTIONBUILDING"));
            return;
        }
        if (!WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(_m_sOperation.actor_condition_list_show, _currentActor, null, 0L))
            return;
        if (!WCGSingleton<WCGTeamConditionDealerMgr>.instance.IsEnable(_m_sOperation.share_team_show_condition,
                _AWCGGStageBattle.instance.BattleMgr.SelfTeam, 0L))
        {
            return;
        }
        WCGSingleton<WCGBattleInteract>.instance.ConfimActorOperation(_currentActor, _m_sOperation);
    }

}
