/*
 * Parses a SET_BUF config string into a buff id, a duration, a layer count and two optional
 * formulas, one for time and one for layers. readVariable fills these by fixed position, defaults
 * the layer count to 1 and returns null, after logging, on a short or malformed string.
 */
using UnityEngine;

// BUFF
public class WCGEffectSetBuff : _AWCGEffectInfo
{
    private long                        _m_lBuffId;
    private int                         _m_iBuffTime;
    private int                         _m_iBuffLayer;
    private WCGVariableGroupObj         _m_sBuffTimeVariable;
    private WCGVariableGroupObj         _m_sBuffLayerVariable;

    public WCGEffectSetBuff()
    {
    }

    public long BuffID                          { get { return _m_lBuffId; } }
    public int BuffTime                         { get { return _m_iBuffTime; } }
    public int BuffLayer                        { get { return _m_iBuffLayer; } }
    public WCGVariableGroupObj TimeVariable     { get { return _m_sBuffTimeVariable; } }
    public WCGVariableGroupObj LayerVariable    { get { return _m_sBuffLayerVariable; } }

    public override EWCGEffectType effectType { get{return EWCGEffectType.SET_BUF;} }

    public static WCGEffectSetBuff readVariable(string _str)
    {
        WCGEffectSetBuff res = new WCGEffectSetBuff();

        string[] _strArr = _str.Split(':');
        // The buff id and the time are both required, so "7001" alone is rejected.
        if (_strArr.Length < 2)
        {
            Debug.LogError("效果配置错误 - SET_BUF example: enum:buffId:buffTime(:buffLayer:timeVariable:layerVariable) Error Str: " + _str);
            return null;
        }

        try
        {
            res._m_lBuffId = long.Parse(_strArr[0]);
            res._m_iBuffTime = int.Parse(_strArr[1]);
            // For example, "7001:5000" gives layer 1, and "7001:5000:2" gives layer 2.
            if (_strArr.Length > 2)
            {
                res._m_iBuffLayer = int.Parse(_strArr[2]);
            }
            else
            {
                res._m_iBuffLayer = 1;
            }
            // The positions are fixed. The time formula is always the fourth field and the layer
            // formula the fifth, so a layer formula can be read only when the fourth field is also
            // present.
            if (_strArr.Length > 3)
            {
                res._m_sBuffTimeVariable = WCGVariableGroupObj.readVariableGroup(_strArr[3],"Set_buf 时间高级公式错误： ");
            }
            if (_strArr.Length > 4)
            {
                res._m_sBuffLayerVariable = WCGVariableGroupObj.readVariableGroup(_strArr[4], "Set_buf 层级高级公式错误： ");
            }
            return res;
        }
        catch (System.Exception)
        {
            Debug.LogError("效果配置错误 - SET_BUF example: enum:buffId:buffTime(:buffLayer:timeVariable:layerVariable) Error Str: " + _str);
            return null;
        }
    }
}
