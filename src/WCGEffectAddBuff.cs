/*
 * Parses a colon-separated configuration string into an add-buff effect holding a buff id, a
 * duration, a layer count and two optional formula groups, one for time and one for layers.
 * Instances come only from readVariable, which fills the private fields directly. The read-only
 * properties then expose those fields to code that has already checked effectType.
 */
using UnityEngine;
using System;

public class WCGEffectAddBuff : _AWCGEffectInfo
{
    private long _m_lBuffId;
    private int _m_iBuffTime;
    private int _m_iBuffLayer;

    private WCGVariableGroupObj _m_sBuffTimeVariable;
    private WCGVariableGroupObj _m_sBuffLayerVariable;

    public WCGEffectAddBuff()
    {
    }

	public long BuffID{ get{
				return _m_lBuffId;
		}}
	public int BuffTime{ get{
				return _m_iBuffTime;
		}}
	public int BuffLayer{get{
				return _m_iBuffLayer;
		}}
	public WCGVariableGroupObj TimeVariable{get{
				return _m_sBuffTimeVariable;
		}}
	public WCGVariableGroupObj LayerVariable{get{
				return _m_sBuffLayerVariable;
		}}

    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.ADD_BUF;
        }
    }

    public static WCGEffectAddBuff readVariable(string _str)
    {
        WCGEffectAddBuff result = new WCGEffectAddBuff();
        string[] strArr = _str.Split(':');

        // Two fields are required, buff id and time. A string with fewer parts logs the expected
        // layout and returns null instead of a partly filled object.
        if (strArr.Length < 2)
        {
            Debug.LogError("效果配置错误 - ADD_BUF example: enum:buffId:buffTime(:buffLayer:timeVariable:layerVariable) Error Str: " + _str);
            return null;
        }

        // Any exception in this block ends in the catch, which logs and returns null. This covers
        // a non-numeric field, an int overflow, or a throw from readVariableGroup.
        try
        {
            result._m_lBuffId = long.Parse(strArr[0]);
            result._m_iBuffTime = int.Parse(strArr[1]);

            if (strArr.Length > 2)
            {
                result._m_iBuffLayer = int.Parse(strArr[2]);
            }
            else
            {
                // Without a third field the layer count defaults to 1. For example, "1001:30"
                // gives id 1001, time 30 and layer 1.
                result._m_iBuffLayer = 1;
            }

            if (strArr.Length > 3)
            {
                result._m_sBuffTimeVariable = WCGVariableGroupObj.readVariableGroup(strArr[3], "Add Buff 效果时间高级公式错误： ");
            }

            if (strArr.Length > 4)
            {
                result._m_sBuffLayerVariable = WCGVariableGroupObj.readVariableGroup(strArr[4], "Add Buff 效果层数高级公式错误： ");
            }

            return result;
        }
        catch (Exception)
        {
            Debug.LogError("效果配置错误 - ADD_BUF example: enum:buffId:buffTime(:buffLayer:timeVariable:layerVariable) Error Str: " + _str);
            return null;
        }   
    }
}
