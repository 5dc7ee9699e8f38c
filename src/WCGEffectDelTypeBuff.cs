/*
 * Parses the whole config string as one buff-type name, ignoring case, for an effect that removes
 * buffs of that type. An unknown name logs the error and yields null.
 */
using System;
using UnityEngine;


/// <summary>
///  移除指定类型的buff
///  enm_del_t_buf:buffType
/// </summary>
public class WCGEffectDelTypeBuff : _AWCGEffectInfo
{
    private EWCGBuffType _m_eBuffType;
    #region property
    
    public EWCGBuffType BuffType
    {
        get
        {
            return _m_eBuffType;
        }
    }
    
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.DEL_T_BUF;
        }
    }
    #endregion
    

    protected WCGEffectDelTypeBuff()
    {
        // NONE is only a placeholder. A successful parse overwrites it and a failed one discards
        // the object, so NONE reaches a caller only if the config string itself parses to it.
        _m_eBuffType = EWCGBuffType.NONE;
    }
    
    
    public static WCGEffectDelTypeBuff readVariable(string _str)
    {
        WCGEffectDelTypeBuff obj = new WCGEffectDelTypeBuff() ;

        try
        {
            obj._m_eBuffType = (EWCGBuffType) Enum.Parse(typeof(EWCGBuffType), _str ,true);
            return obj;
        }
            
        catch (Exception ex)
        {
            Debug.LogError("效果配置错误DelTypeBuff -  example: enum:target:buffType Error Str: " + _str);
        }
        return null;
    }
}
