/*
 * Gathers the buff-group IDs a group-removal effect targets, read from a colon-separated string.
 * The constructor creates the list, and readVariable appends to it. An object always comes back,
 * even when no ID parses.
 */
using System;
using UnityEngine;
using System.Collections.Generic;


/// <summary>
///  移除指定groupBuff
///  enum_del_g_buf:groupBuff_1_id:groupBuff_2_id:groupBuff_3_id:.....
/// </summary>
public class WCGEffectDelGroupBuff : _AWCGEffectInfo
{
    private List<long> _m_eBuffGroupIdList;
    #region property
    
    public List<long> BuffGroupIdList
    {
        get
        {
            return _m_eBuffGroupIdList;
        }
    }
    
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.DEL_G_BUF;
        }
    }
    #endregion
    protected WCGEffectDelGroupBuff()
    {
        _m_eBuffGroupIdList = new List<long>();
    }
    
    
    public static WCGEffectDelGroupBuff readVariable(string _str)
    {
        WCGEffectDelGroupBuff obj = new WCGEffectDelGroupBuff();
        string[] strInfoAry = _str.Split(':');

        // Segments are handled independently: a bad one is logged and skipped while the rest are
        // kept. For example, "3::9" logs once for the empty middle segment and keeps [3, 9].
        for(int i = 0; i<strInfoAry.Length;++i)
        {
            try
            {
                obj._m_eBuffGroupIdList.Add(long.Parse(strInfoAry[i]));
            }
                
            catch (Exception ex)
            {
                Debug.LogError("Error Format for WCGEffectDelGroupBuff -  example: enum:groupId:groupId.... Error Str: " + _str);
                
            }
        }
        return obj;
    }
}
