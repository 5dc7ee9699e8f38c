/*
 * Turns a colon-separated RM_T_BUF config string into a read-only effect holding a buff group id,
 * a layer count and an optional layer formula. readVariable returns null, after logging, when
 * fewer than two fields are given or when any field fails to parse.
 */
using UnityEngine;

public class WCGEffectRmTBuff : _AWCGEffectInfo
{
    private long _m_lBuffGroupId = 0;
    private int _m_iBuffLayer = 0;
    private WCGVariableGroupObj _m_sBuffLayerVariable = null;

    public WCGEffectRmTBuff()
    {
    }

    public long BuffGroupID { get { return _m_lBuffGroupId; } }
    public int BuffLayer { get { return _m_iBuffLayer; } }
    public WCGVariableGroupObj LayerVariable { get { return _m_sBuffLayerVariable; } }

    public override EWCGEffectType effectType { get{return EWCGEffectType.RM_T_BUF;}}

    public static WCGEffectRmTBuff readVariable(string _str)
    {
        WCGEffectRmTBuff res = new WCGEffectRmTBuff();

        string[] _strArr = _str.Split(':');
        // Both the group id and the layer field are required here. For example, "300:2" gives
        // group 300 and layer 2, while "300" alone is rejected.
        if (_strArr.Length < 2)
        {
            Debug.LogError("效果配置错误 - RM_T_BUF example: enum:buffGroupId(:buffLayer:layerVariable) Error Str: " + _str);
            return null;
        }

        try
        {
            res._m_lBuffGroupId = long.Parse(_strArr[0]);

            if (_strArr.Length > 1)
            {
                res._m_iBuffLayer = int.Parse(_strArr[1]);
            }
            else
            {
                res._m_iBuffLayer = 1;
            }

            // The formula is read only from the third field, and later fields are ignored.
            if (_strArr.Length > 2)
            {
                res._m_sBuffLayerVariable = WCGVariableGroupObj.readVariableGroup(_strArr[2],"Rm_t_buf 高级公式错误： ");
            }
            return res;
        }
        catch (System.Exception)
        {
            Debug.LogError("效果配置错误 - RM_T_BUF example: enum:buffGroupId(:buffLayer:layerVariable) Error Str: " + _str);
            return null;
        }
    }
}
