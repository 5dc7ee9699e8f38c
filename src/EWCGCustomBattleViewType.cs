/// <summary>
/// Two custom battle views; Select is 0 and is the default.
/// </summary>
public enum EWCGCustomBattleViewType 
{
    CustomBattleViewType_Select,        // 选择
    CustomBattleViewType_Ready,     // 准备
}
