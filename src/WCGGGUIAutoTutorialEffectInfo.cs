using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// One automatic effect of a WCGGUIMonoAutoTutorialEffectBtn: the effects run when the button is
/// shown and the condition holds. Both strings are parsed together on the first read of either
/// property; after that, edits to the strings are ignored.
/// </summary>
[Serializable]
public class WCGGGUIAutoTutorialEffectInfo
{
    public string tutorialEffectStr;
    public string conditionStr;

    private bool _m_bIsInited;
    private List<WCGTutorialEffectSerializeInfo> _m_lTutorialEffectList;
    private WCGTutorialConditionGroupObj _m_cgCondition;

    public List<WCGTutorialEffectSerializeInfo> tutorialEffectList
    {
        get
        {
            if (!this._m_bIsInited)
            {
                this._init();
            }
            return this._m_lTutorialEffectList;
        }
    }

    public WCGTutorialConditionGroupObj condition
    {
        get
        {
            if (!this._m_bIsInited)
            {
                this._init();
            }
            return this._m_cgCondition;
        }
    }

    protected void _init()
    {
        this._m_lTutorialEffectList = WCGTutorialEffectSerializeInfo.readEffectList(this.tutorialEffectStr);
        this._m_cgCondition = WCGTutorialConditionGroupObj.readConditionGroupList(this.conditionStr, "autoB");
        this._m_bIsInited = true;
    }
}
