/*
 * Keeps the raw action text of a forced-action effect unchanged. The action object itself is
 * supplied later through SetAction, and AIAction stays null until then.
 */
using System;
using UnityEngine;

public class WCGEffectForceAction : _AWCGEffectInfo
{
    private System.Object _m_aAction;
    private string _m_sActionString;
    #region property
    
    public System.Object AIAction
    {
        get
        {
            return _m_aAction;
        }
    }
    
    public string ActionString
    {
        get
        {
            return _m_sActionString;
        }
    }
    
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.FORCE_ACTION;
        }
    }
    #endregion

    /// <summary>
    /// Replaces any earlier action. The stored action string is left unchanged.
    /// </summary>
    public void SetAction(System.Object _aiAction)
    {
        _m_aAction = _aiAction;
    }

    public static WCGEffectForceAction readVariable(string _str)
    {
        WCGEffectForceAction obj = new WCGEffectForceAction();
        obj._m_sActionString = _str;
        return obj;
        
        
    }
}
