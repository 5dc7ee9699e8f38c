/// <summary>
/// Reads a battle-wide value at the configured index from the battle manager reached through the
/// caster's team. The target, variable info and timeline are not used.
/// </summary>
public class BattleValueVariableDealer : VariableDealer
{
    public override EWCGVariableType VariableType { get { return EWCGVariableType.BATTLE_VALUE; } }

    public override float VariableValue(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicVariableObj _obj, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGVariableBattleValue variableObj = _obj as WCGVariableBattleValue;
        return _caster.BelongTeam.BattleMgr.valueMgr.getAIValue(variableObj.index);
    }
}
