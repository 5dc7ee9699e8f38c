/*
 * A serializable pair of a trigger type and its raw info string. The first read of triggerInfo
 * turns that pair into a typed trigger object through readABTrigger and caches it. readTriggerList
 * splits a semicolon-separated string of "type:info" entries into unparsed objects of this class.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[Serializable]
public class WCGABTriggerObj
{
    public EWCGABTriggerType triggerType;
    public string infoStr;
    [NonSerialized]
    private bool _m_bInit = false;
    [NonSerialized]
    private _AWCGBasicABTrigger _m_cTriggerInfo = null;
    public _AWCGBasicABTrigger triggerInfo
    {
        get
        {
            // The flag is set before parsing, so a failed parse is logged once and not retried.
            // Later reads return the cached null.
            if (_m_bInit == false)
            {
                _m_bInit = true;
                _m_cTriggerInfo = _AWCGBasicABTrigger.readABTrigger(triggerType, infoStr);
                if (_m_cTriggerInfo == null)
                {
                    Debug.LogError("事件数据读取失败:" + triggerType + ":" + infoStr);
                }
                // The raw string is cleared once parsed, so the cached object is the only copy
                // left.
                infoStr = string.Empty;
            }
            return _m_cTriggerInfo;
        }
    }

    public WCGABTriggerObj()
    {
    }

    public static List<WCGABTriggerObj> readTriggerList(string _str)
    {
        List<WCGABTriggerObj> triggerList = new List<WCGABTriggerObj>();
        string[] strArr = _str.Split(new char[] { ';' });
        for (int i = 0; i < strArr.Length; ++i)
        {
            int index = strArr[i].IndexOf(':');
            // An index of 0 or less means there is no colon or an empty type name. Either one
            // rejects the whole list with null, not just that entry.
            if (index <= 0)
            {
                return null;
            }
            string triggerTypeStr = strArr[i].Substring(0, index);
            // The type name matches case-insensitively. For example, "print:hello" gives PRINT
            // with info "hello". An unknown name makes Enum.Parse throw.
            EWCGABTriggerType triggertType = (EWCGABTriggerType)Enum.Parse(typeof(EWCGABTriggerType), triggerTypeStr, true);
            string triggerInfoStr = strArr[i].Substring(index + 1);
            // A type whose value is 0 also rejects the whole list.
            if ((int)triggertType == 0)
            {
                return null;
            }
            WCGABTriggerObj triggerObj = new WCGABTriggerObj();
            triggerObj.triggerType = triggertType;
            triggerObj.infoStr = triggerInfoStr;
            triggerList.Add(triggerObj);
        }
        return triggerList;
    }
}
