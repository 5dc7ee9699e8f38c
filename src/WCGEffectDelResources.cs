/*
 * Holds the parameters of a resource-deduction effect: a resource type, an integer amount and an
 * optional formula. They are parsed positionally from a colon-separated string by readVariable and
 * then exposed read-only. Too few segments or any parse exception logs the input and returns null.
 */
using System;
using UnityEngine;

public class WCGEffectDelResources : _AWCGEffectInfo
{
    private EWCGResouceType _m_eResourceType;

    /// <summary>
    /// An integer here, so the amount must be a whole number that fits in int. Anything else throws
    /// inside the try.
    /// </summary>
    private int _m_iNumber;

    private WCGVariableGroupObj _m_sNumberVariable;
    #region property
    public EWCGResouceType ResourceType
    {
        get
        {
            return _m_eResourceType;
        }
    }
    
    public int Number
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
            return EWCGEffectType.DEL_RES;
        }
    }
    #endregion
    

        

    public static WCGEffectDelResources readVariable(string _str)
    {
        WCGEffectDelResources obj = new WCGEffectDelResources();
        string[] strInfoAry = _str.Split(':');
        
        // At least type and amount are needed. For example, "<type>:30" gives Number 30 and no
        // formula, and "<type>:30:<formula>" also builds NumberVariable from index 2.
        if(strInfoAry.Length < 2)
        {
            
            Debug.LogError("效果配置错误 - del_Resource example: enum:resource_type:basicValue(:seniorVariable) Error Str: " + _str);
            return null;
        }

        try
        {
            obj._m_eResourceType  = (EWCGResouceType)Enum.Parse(typeof(EWCGResouceType), strInfoAry[0], true);
            obj._m_iNumber = int.Parse(strInfoAry[1]);
            if(strInfoAry.Length > 2 )
            {
                obj._m_sNumberVariable = WCGVariableGroupObj.readVariableGroup(strInfoAry[2], "del_resource 删除资源效果高级公式错误： " );
             
            }
                
            return obj;
        }
        catch (Exception ex)
        {
            Debug.LogError("效果配置错误 - del_Resource example: enum:resource_type:basicValue(:seniorVariable) Error Str: " + _str);
            return null;
        }
        
    }
}
