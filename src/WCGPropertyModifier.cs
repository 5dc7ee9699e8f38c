/*
 * Builds a list of property entries from ';'-separated text, each parsed by
 * WCGPropertyInfoObj.readPropertyInfoObj; WCGPropertyContainer applies the resulting list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class WCGPropertyModifier
{
    public List<WCGPropertyInfoObj> propertyObjList = new List<WCGPropertyInfoObj>();

    public static WCGPropertyModifier readPropertyModifier(string _str, string _fieldName)
    {
        if (string.IsNullOrEmpty(_str))
        {
            return null;
        }

        string[] percentPropertyStr = _str.Split(';');
        WCGPropertyModifier pmObj = new WCGPropertyModifier();

        foreach (string progressPerformAddPropertyStr in percentPropertyStr)
        {
            WCGPropertyInfoObj subPMObj = WCGPropertyInfoObj.readPropertyInfoObj(progressPerformAddPropertyStr, _fieldName);
            // Empty or colon-less entries come back null and are skipped, so a trailing ';' adds
            // nothing, while a malformed number still adds an entry with value 0.
            if (null == subPMObj)
            {
                continue;
            }

            pmObj.propertyObjList.Add(subPMObj);
        }

        return pmObj;
    }
}
