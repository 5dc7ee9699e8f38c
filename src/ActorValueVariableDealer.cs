/// <summary>
/// Resolves an actor from caster and target by the variable's target type, then reads that actor's
/// own slot, at the configured index, from its team's AI value store.
/// </summary>
public class ActorValueVariableDealer : VariableDealer
{
    public override EWCGVariableType VariableType { get { return EWCGVariableType.ACTOR_VALUE; } }

    public override float VariableValue(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicVariableObj _obj, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGVariableActorValue variableObj = _obj as WCGVariableActorValue;
        WCGActorLogic targetActorLogic = WCGBattleCommon.GetTarget(_caster, _target, variableObj.TargetType);
        // If no actor is resolved for the target type, the value is 0 and no lookup is made.
        if (targetActorLogic == null)
        {
            return 0;
        }
        return targetActorLogic.BelongTeam.teamAiValueMgr.getAIValue(targetActorLogic.ActorRef.id, variableObj.index);
    }
}
