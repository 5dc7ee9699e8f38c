/// <summary>
/// Like the actor-value dealer, but keyed by a configured actorId. The target type only selects
/// whose team store is read, and the value comes from that store at actorId and index.
/// </summary>
public class SpActorValueVariableDealer: VariableDealer
{
    public override EWCGVariableType VariableType { get { return EWCGVariableType.SP_ACTOR_VALUE; } }

    public override float VariableValue(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicVariableObj _obj, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGVariableSpActorValue variableObj = _obj as WCGVariableSpActorValue;
        WCGActorLogic targetActorLogic = WCGBattleCommon.GetTarget(_caster, _target, variableObj.TargetType);
        if (targetActorLogic == null)
        {
            return 0;
        }
        return targetActorLogic.BelongTeam.teamAiValueMgr.getAIValue(variableObj.actorId, variableObj.index);
    }
}
