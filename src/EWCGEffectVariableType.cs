/// <summary>
/// DMG and HEAL scale Var by Value. TAR_COUNT uses the owner's target count.
/// </summary>
public enum EWCGEffectVariableType
{
    NONE,
    DMG, // Var * Value -> 效果的实际伤害
    HEAL, // Var * Value -> 效果的实际治疗
    TAR_COUNT, // Owner.TAR.Count -> 效果的变量数值
}
