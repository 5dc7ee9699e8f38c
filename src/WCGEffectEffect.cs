/*
 * Reads an effect target and a list of effect IDs from "target:id:id...". The first split, limited
 * to 2 parts, separates the target from the ID list. The list is then split again and parsed one
 * ID at a time.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class WCGEffectEffect : _AWCGEffectInfo
{
    private EWCGEffectTargetType _m_eEffectTarget;
    private List<long> _m_lEffectList;
    #region property

    public EWCGEffectTargetType effectTarget
    {
        get
        {
            return _m_eEffectTarget;
        }
    }
    
    
    public List<long> effectList
    {
        get
        {
            return _m_lEffectList;
        }
    }
    
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.EFFECT;
        }
    }
    #endregion


    protected WCGEffectEffect()
    {
        _m_eEffectTarget = EWCGEffectTargetType.NONE;
        _m_lEffectList = new List<long>();
    }
    
    public static WCGEffectEffect readVariable(string _str)
    {
        WCGEffectEffect resObj = new WCGEffectEffect();
        string[] strInfoAry = _str.Split(new char[] { ':' }, 2);
        // These two steps sit outside any try. An unknown target name, or a string with no colon
        // (leaving no index 1), throws to the caller.
        resObj._m_eEffectTarget = (EWCGEffectTargetType)Enum.Parse(typeof(EWCGEffectTargetType), strInfoAry[0], true);
        string[] strEffectList = strInfoAry[1].Split(':');
        // IDs are parsed one at a time; a bad ID is logged and skipped, so "t:4:z:6" keeps [4, 6].
        for(int i = 0; i<strEffectList.Length;++i)
        {
            try
            {
                resObj._m_lEffectList.Add(long.Parse(strEffectList[i]));
            }
                
            catch (Exception ex)
            {
                Debug.LogError("Error Format for WCGEffectEffect -  example: enum:ins:tar:id:id:id.... Error Str: " + _str);
                
            }
        }
        return resObj;
    }
}
