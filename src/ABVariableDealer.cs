using UnityEngine;

// AB变量处理父类
public abstract class ABVariableDealer
{
    // 变量类型 】
    public abstract EWCGABVariableType VariableType { get; }

    /// <summary>
    /// ᐅ 获取变量数值 ᐊ
    /// </summary>
    public abstract float VariableValue(WCGAutoBattle _ab, _AWCGBasicABVariableObj _obj);

}
