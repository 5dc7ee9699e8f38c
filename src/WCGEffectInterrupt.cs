/*
 * Reads a control state, a duration and an optional formula for a custom duration from
 * "state:duration(:formula)". Unlike most sibling parsers, failures are logged but the object is
 * returned in every case.
 */
using System;
using UnityEngine;

public class WCGEffectInterrupt : _AWCGEffectInfo
{
    private EWCGControlState _m_eState;
    private int _m_iDuration;
    private WCGVariableGroupObj _m_sVariableObj;//自定义Duration
    #region property
    
    public EWCGControlState State
    {
        get
        {
            return _m_eState;
        }
    }
    
    public int Duration
    {
        get
        {
            return _m_iDuration;
        }
    }
    
    public WCGVariableGroupObj VariableObj
    {
        get
        {
            return _m_sVariableObj;
        }
    }
    
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.INTERRUPT;
        }
    }
    #endregion
    

        

    public static WCGEffectInterrupt readVariable(string _infoStr)
    {
        //类型:时间
        //enum:EWCGControlState.Dizzy:1000
        WCGEffectInterrupt obj = new WCGEffectInterrupt();
        // A limit of 3 keeps any colons inside the formula together in the third segment.
        string[] strParamArray = _infoStr.Split(new char[] { ':' }, 3);
        try
        {
            //可以使用EWCGControlState.xxx:1000:clac(1,2,<distsuxiao>)
            obj._m_eState = (EWCGControlState) Enum.Parse(typeof(EWCGControlState),strParamArray[0], true);
            // If this line or the enum parse throws, fields set before it keep their values and
            // the rest stay at their defaults. For example, a string with only a state leaves
            // Duration at 0.
            obj._m_iDuration = int.Parse(strParamArray[1]);
            
            if(strParamArray.Length > 2){
                string strErrReminder = "控制效果高级公式配置错误:" + strParamArray[2];
                obj._m_sVariableObj = WCGVariableGroupObj.readVariableGroup(strParamArray[2],strErrReminder);
            }

        }
        catch (Exception Ex)
        {
            Debug.LogError("控制效果配置错误 配置 : 控制类型:时间 : " + _infoStr);
        }

        return obj;
    }
}
