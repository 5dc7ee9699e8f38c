/// <summary>
/// Evaluates a nested variable from an owner's point of view. It resolves an actor by
/// ownerTargetType, then recomputes the embedded variableInfo with that actor's Owner as caster and
/// the actor itself as target.
/// </summary>
public class OwnerValueVariableDealer : VariableDealer
{
    public override EWCGVariableType VariableType { get { return EWCGVariableType.OWNER_V; } }

    public override float VariableValue(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicVariableObj _obj, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGVariableOwnerValue variableObj = _obj as WCGVariableOwnerValue;
        WCGActorLogic ownerActor = WCGBattleCommon.GetTarget(_caster, _target, variableObj.ownerTargetType);
        if (ownerActor == null || ownerActor.Owner == null)
        {
            return 0;
        }
        return WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(ownerActor.Owner, ownerActor, variableObj.variableInfo, _variableInfo, _timeline);
    }
}
