/*
 * Holds the parameters of a shared resource-collection effect. readVariable parses them once from
 * a colon-separated config string, and after that they are only read through the getters. The
 * string carries a resource type, a base amount and an optional formula. Any parse failure logs
 * the whole string and returns null instead of a half-filled object.
 */
using System;
using UnityEngine;

public class WCGEffectCollectResourcesShare : _AWCGEffectInfo
{
    private EWCGResouceType _m_eResourceType;

    /// <summary>
    /// Stored as a float but filled by int.Parse, so a config amount such as 2.5 throws and the
    /// whole effect is rejected.
    /// </summary>
    private float _m_iNumber;

    private WCGVariableGroupObj _m_sNumberVariable;
    #region property
    public EWCGResouceType ResourceType
    {
        get
        {
            return _m_eResourceType;
        }
    }
    
    public float Number
    {
        get
        {
            return _m_iNumber;
        }
    }
    
    public WCGVariableGroupObj NumberVariable
    {
        get
        {
            return _m_sNumberVariable;
        }
    }
    
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.COLL_RES_SHARE;
        }
    }
    #endregion
    

        

    public static WCGEffectCollectResourcesShare readVariable(string _str)
    {
        WCGEffectCollectResourcesShare obj = new WCGEffectCollectResourcesShare();
        string[] strInfoAry = _str.Split(':');
        
        // Two segments are the minimum: index 0 is the resource type, matched without regard to
        // case, and index 1 is the amount. A third segment, if present, is read as the formula.
        if(strInfoAry.Length < 2)
        {
            
            Debug.LogError("效果配置错误 - Coll_RES_SHARE example: enum:resource_type:basicValue(:seniorVariable) Error Str: " + _str);
            return null;
        }

        try
        {
            obj._m_eResourceType  = (EWCGResouceType)Enum.Parse(typeof(EWCGResouceType), strInfoAry[0], true);
            obj._m_iNumber = int.Parse(strInfoAry[1]);
            if(strInfoAry.Length > 2 )
            {
                obj._m_sNumberVariable = WCGVariableGroupObj.readVariableGroup(strInfoAry[2], "Coll_Resources 收集资源的效果高级公式错误： " );
             
            }
                
            return obj;
        }
        catch (Exception ex)
        {
            Debug.LogError("效果配置错误 - Coll_RES_SHARE example: enum:resource_type:basicValue(:seniorVariable) Error Str: " + _str);
            return null;
        }
        
    }
}
