/*
 * Tutorial effect button with two serialized strings that are parsed together on first use.
 * tutorialEffectStr becomes a list of effect entries and clickConditionStr becomes a condition
 * group. A click hands the button to WCGSubPrefabMgr.DealEffect, and the handler can read the
 * parsed values through tutorialEffectList and clickCondition.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;
using System.Collections.Generic;

public class WCGGUIMonoTutorialEffectBtn : _AALBasicUIWndMono
{
    public GameObject Btn;

    public string tutorialEffectStr;    // item0--item3 意味着四种tutorialEffect
    /// <summary>
    /// item0--item2 statusType,statusTarget,StatusCur
    /// item3----NULL--or--ConclusionLogicType(AND、OR)
    /// </summary>
    public string clickConditionStr;
    public string noticeTxt;

    /// <summary>
    /// A single flag guards both cached values, so the first read of either property parses both
    /// strings.
    /// </summary>
    private bool _m_bIsInited;
    private List<WCGTutorialEffectSerializeInfo> _m_lTutorialEffectList;
    private WCGTutorialConditionGroupObj _m_lClickCondition;

    public List<WCGTutorialEffectSerializeInfo> tutorialEffectList
    {
        get
        {
            if (this._m_bIsInited)
            {
                return this._m_lTutorialEffectList;
            }

            this._init();

            return this._m_lTutorialEffectList;
        }
    }

    public WCGTutorialConditionGroupObj clickCondition
    {
        get
        {
            if (this._m_bIsInited)
            {
                return this._m_lClickCondition;
            }

            this._init();

            return this._m_lClickCondition;
        }
    }

    /// <summary>
    /// The flag is set after both reads even if they return null, so changes to either string
    /// afterwards are not picked up.
    /// </summary>
    protected void _init()
    {
        this._m_lTutorialEffectList = WCGTutorialEffectSerializeInfo.readEffectList(this.tutorialEffectStr);
        this._m_lClickCondition = WCGTutorialConditionGroupObj.readConditionGroupList(this.clickConditionStr, "custB");

        this._m_bIsInited = true;
    }

    #region wnd logic
    void Start()
    {
        ALUGUICommon.combineBtnClick(Btn, this._onClickBtn);
    }

    #endregion

    #region local event handler
    protected void _onClickBtn(GameObject _go)
    {
        WCGSingleton<WCGSubPrefabMgr>.instance.DealEffect(this);
    }
    #endregion
}
