/*
 * Delegates all parsing to WCGPosEffectSerializeInfo.readEffect and keeps its result as posEffect.
 * This class has no error handling of its own, so whatever readEffect returns or throws passes
 * straight through.
 */
using UnityEngine;

/// <summary>
/// 在某个位置创建一个特效
/// </summary>
public class WCGEffectPosEff : _AWCGEffectInfo
{
    private WCGPosEffectSerializeInfo _m_pePosEffect;
    #region property
    
    public WCGPosEffectSerializeInfo posEffect
    {
        get
        {
            return _m_pePosEffect;
        }
    }
    
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.POS_EFF;
        }
    }
    #endregion

    public static WCGEffectPosEff readVariable(string _str)
    {
        WCGEffectPosEff obj = new WCGEffectPosEff();
        obj._m_pePosEffect = WCGPosEffectSerializeInfo.readEffect(_str);
        return obj;
        
    }
}
