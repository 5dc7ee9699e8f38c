/*
 * Collects the buff IDs a buff-removal effect should strip, parsed from a colon-separated list.
 * The constructor creates the list, and only readVariable fills it. readVariable returns an object
 * in every case, never null.
 */
using System;
using UnityEngine;
using System.Collections.Generic;


/// <summary>
///  移除指定buff
///  enum_del_buf:buff_1_id:buff_2_id:buff_3_id:.....
/// </summary>
public class WCGEffectDelBuff : _AWCGEffectInfo
{
    private List<long> _m_eBuffIdList;
    #region property
    
    public List<long> BuffIdList
    {
        get
        {
            return _m_eBuffIdList;
        }
    }
    
    public override EWCGEffectType effectType
    {
        get
        {
            return EWCGEffectType.DEL_BUF;
        }
    }
    #endregion
    protected WCGEffectDelBuff()
    {
        _m_eBuffIdList = new List<long>();
    }
    
    
    public static WCGEffectDelBuff readVariable(string _str)
    {
        WCGEffectDelBuff obj = new WCGEffectDelBuff();
        string[] strInfoAry = _str.Split(':');

        // Every segment, including the first, is parsed as an ID on its own. A bad segment is
        // logged and skipped, so "5:x:7" yields [5, 7], and an empty string yields an empty list
        // after one log.
        for(int i = 0; i<strInfoAry.Length;++i)
        {
            try
            {
                obj._m_eBuffIdList.Add(long.Parse(strInfoAry[i]));
            }
                
            catch (Exception ex)
            {
                Debug.LogError("Error Format for WCGEffectDelBuff -  example: enum:buffId:buffId.... Error Str: " + _str);
                
            }
        }
        return obj;
    }
}
