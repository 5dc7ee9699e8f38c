/*
 * Holds a condition string set in the inspector. On the first read of conditionGroup it parses
 * that string into a condition group and caches the result for later reads.
 */
using UnityEngine;
using System;

[Serializable]
public class WCGGGUIConditionPrefabInfo : WCGGGUISubPrefabInfo
{
    public string conditionStr;

    private bool _m_bIsInited;
    private WCGTutorialConditionGroupObj _m_cgConditionGroupObj;

    public WCGTutorialConditionGroupObj conditionGroup
    {
        get
        {
            if (this._m_bIsInited)
            {
                return this._m_cgConditionGroupObj;
            }

            this._m_cgConditionGroupObj = WCGTutorialConditionGroupObj.readConditionGroupList(this.conditionStr, "condPref");
            // The flag is set even when parsing returns null, so later changes to conditionStr are
            // never reparsed.
            this._m_bIsInited = true;

            return this._m_cgConditionGroupObj;
        }
    }
}
