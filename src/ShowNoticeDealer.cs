/// <summary>
/// 显示提醒
/// </summary>
public class ShowNoticeDealer : EffectDealer
{
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.SHOW_NOTICE;
        }
    }
    public override void DealEffect
    (
        WCGBattleMgr _battleMgr, WCGActorLogic _caster,
        WCGActorLogic _target, WCGActorLogic effectTarget, _AWCGEffectInfo _effectInfo,
        bool _crit, bool _dodge,
        bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline
    )
    {
        WCGEffectShowNotice effectInfo = _effectInfo as WCGEffectShowNotice;
        
        // The notice is queued only when the local SelfTeam relates to the target's team as
        // RelationType requires; otherwise the effect does nothing at all.
        if (!WCGBattleCommon.IsRelationship(effectTarget.BelongTeam.BattleMgr.SelfTeam, effectTarget.BelongTeam, effectInfo.RelationType))
            return;

		// Nothing from the actor is passed on here; the notice content comes wholly from the
		// effect info.
		WCGShowAddNoticeMonoTask.dealAction(effectInfo.NoticeInfo);
    }
}
