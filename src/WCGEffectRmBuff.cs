/*
 * Turns a colon-separated RM_BUF config string into a read-only effect holding a buff id, a layer
 * count and an optional layer formula. The static readVariable fills the private fields directly
 * and returns null, after logging, on any parse failure.
 */
using UnityEngine;

public class WCGEffectRmBuff : _AWCGEffectInfo
{
    private long _m_lBuffId = 0;
    private int _m_iBuffLayer = 0;
    private WCGVariableGroupObj _m_sBuffLayerVariable = null;

    public WCGEffectRmBuff()
    {
    }

    public long BuffID { get { return _m_lBuffId; } }
    public int BuffLayer { get { return _m_iBuffLayer; } }
    public WCGVariableGroupObj LayerVariable { get { return _m_sBuffLayerVariable; } }

    public override EWCGEffectType effectType { get{return EWCGEffectType.RM_BUF;}}

    public static WCGEffectRmBuff readVariable(string _str)
    {
        WCGEffectRmBuff res = new WCGEffectRmBuff();

        string[] _strArr = _str.Split(':');
        if (_strArr.Length < 1)
        {
            Debug.LogError("效果配置错误 - RM_BUF example: enum:buffId(:buffLayer:layerVariable) Error Str: " + _str);
            return null;
        }

        try
        {
            res._m_lBuffId = long.Parse(_strArr[0]);
            // When the layer field is missing it defaults to one layer. For example, "5001" gives
            // id 5001 and layer 1, while "5001:3" gives layer 3.
            if (_strArr.Length > 1)
            {
                res._m_iBuffLayer = int.Parse(_strArr[1]);
            }
            else
            {
                res._m_iBuffLayer = 1;
            }

            // Only the third field is read as a formula. Any fields after it are ignored.
            if (_strArr.Length > 2)
            {
                res._m_sBuffLayerVariable = WCGVariableGroupObj.readVariableGroup(_strArr[2],"Rm_Buf 高级公式错误： ");
            }
            
            return res;
        }
        catch (System.Exception)
        {
            Debug.LogError("效果配置错误 - RM_BUF example: enum:buffId(:buffLayer:layerVariable) Error Str: " + _str);
            return null;
        }
    }
}
