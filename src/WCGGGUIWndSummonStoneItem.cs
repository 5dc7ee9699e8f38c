/*
 * Shows one summon stone slot in the grid: its icon, name, total unlock time and the objects tied
 * to its current state. While the stone is unlocking or paused, it also shows a countdown and the
 * one-key open cost. SetData stores the slot's state info and calls RefreshState, which applies
 * state changes and reloads reference data when the stone id changes. Showing the item queues a
 * mono task that calls RefreshUnlockingCDAndAKeyOpenCost every frame until the item is hidden. A
 * click opens the stone, shows a tip or pushes the detail view, depending on the state.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIWndSummonStoneItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoSummonStoneItem>
{
    WCGGuiWndTexture _m_wIcon = null;
    SummonStoneStateInfo _m_trStateInfo = null;
    /// <summary>
    /// Starts as None at init. RefreshState only acts when the info reports a different state.
    /// </summary>
    EWCGSummonStoneState _m_curState;
    int _m_curStoneId = 0;
    int _m_remainSecond = 0;
    int _m_remainMinute = 0;
    int _m_remainAKeyOpenCostNum = 0;

    public WCGGGUIWndSummonStoneItem(WCGGGUIMonoSummonStoneItem _wnd) : base(_wnd)
    {
    }

    protected override void _onDiscard()
    {
        if (_m_wIcon!=null)
        {
            _m_wIcon.discard();
        }
        _m_wIcon = null;
    }

    protected override void _onReset()
    {
        if (_m_wIcon!=null)
        {
            _m_wIcon.discardTexture();
        }
    }

    protected override void _onHideWnd()
    {
        
    }

    protected override void _onShowWnd()
    {
        ALMonoTaskMgr.instance.addNextFrameTask(new WCGSummonStoneUnlockingMonoTask(this));
    }

    protected override void _onWndInitDone()
    {
        if (wnd==null)
        {
            return;
        }

        if (wnd.imgIcon!=null)
        {
            _m_wIcon = new WCGGuiWndTexture(wnd.imgIcon);
        }

        _m_trStateInfo = null;
        _m_curState = EWCGSummonStoneState.None;
        _m_curStoneId = 0;
        _m_remainSecond = 0;
        _m_remainMinute = 0;
        _m_remainAKeyOpenCostNum = 0;

        ALUGUICommon.combineBtnClick(wnd.btnClick, OnClickShowDetailWnd);
    }

    public void SetData(SummonStoneStateInfo _info)
    {
        if (wnd == null)
        {
            return;
        }

        // The state-to-object list must exist, because _refreshShow walks it on every state
        // change.
        if (wnd.stateToGoListInfoList==null)
        {
            return;
        }

        _m_trStateInfo = _info;
        RefreshState();
    }

    public void RefreshState()
    {
        if (_m_trStateInfo==null)
        {
            return;
        }

        EWCGSummonStoneState stat = _m_trStateInfo.GetState();
        if (_m_curState == stat)
        {
            return;
        }

        _m_curState = stat;
        _refreshShow(_m_curState);
        // The id is stored before the lookup, so if no reference exists this call returns before
        // the countdown refresh and the lookup is not repeated for this stone.
        if (_m_curStoneId!=_m_trStateInfo.SummonStoneId)
        {
            _m_curStoneId = _m_trStateInfo.SummonStoneId;
            WCGSummonRefObj refObj = WCGSingleton<WCGRefCoreMgr>.instance.summonInfoMap.getRef(_m_curStoneId);
            if (refObj==null)
            {
                return;
            }

            if (_m_wIcon!=null)
            {
                _m_wIcon.setTexture(refObj.icon);
            }
            ALUGUICommon.setLabelTxt(wnd.txtName, WCGSingleton<WCGTextTranslate>.instance.getLanguage(refObj.name));

            // Whole hours by integer division, so 7200 seconds shows 2.
            string totalTimeStr = string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*hour_word"), (refObj.unlock_times / 3600));
            ALUGUICommon.setLabelTxt(wnd.txtTotalUnlockTime, totalTimeStr);
        }

        RefreshUnlockingCDAndAKeyOpenCost();
    }

    void _refreshShow(EWCGSummonStoneState _state)
    {
        if (_m_trStateInfo==null)
        {
            return;
        }

        // Entries for other states are hidden inside the loop. Afterwards, the objects of the last
        // matching entry are enabled, and if no entry matches, none are.
        int onPos = -1;
        for (int i = 0; i < wnd.stateToGoListInfoList.Count; i++)
        {
            if (wnd.stateToGoListInfoList[i]==null)
            {
                continue;
            }

            if (wnd.stateToGoListInfoList[i].state==_state)
            {
                onPos = i;
            }
            else
            {
                ALUGUICommon.setGameObjEnable(wnd.stateToGoListInfoList[i].goShowList,false);
            }

        }

        if (onPos!=-1)
        {
            ALUGUICommon.setGameObjEnable(wnd.stateToGoListInfoList[onPos].goShowList, true);
        }

    }

    public void RefreshUnlockingCDAndAKeyOpenCost()
    {
        if (_m_trStateInfo==null)
        {
            return;
        }
        if (_m_curState!=EWCGSummonStoneState.UNLOCKING && _m_curState!=EWCGSummonStoneState.PAUSE)
        {
            return;
        }
        int cd = _m_trStateInfo.GetRemainUnlockingCD();
        // A negative countdown means unlocking has ended, so the state is read again instead.
        if (cd<0)
        {
            RefreshState();
            return;
        }

        if (_m_remainSecond!=cd)
        {
            _m_remainSecond = cd;
            // Above one hour the label is written only when the minute changes: 3661 to 3660
            // seconds stays at minute 61 and is skipped. At 3600 or less every change is written.
            if (_m_remainSecond>3600)
            {
                if ((_m_remainSecond/60)!=_m_remainMinute)
                {
                    _m_remainMinute = _m_remainSecond / 60;
                    ALUGUICommon.setLabelTxt(wnd.txtUnlockingCD, WCGTimeUtil.SecondsToTime_Two(_m_remainSecond));
                }
            }
            else
            {
                ALUGUICommon.setLabelTxt(wnd.txtUnlockingCD, WCGTimeUtil.SecondsToTime_Two(_m_remainSecond));
            }
        }

        int remainKeyOpenCostNum = _m_trStateInfo.GetAKeyOpenCostNum();
        if (remainKeyOpenCostNum == _m_remainAKeyOpenCostNum)
        {
            return;
        }
        _m_remainAKeyOpenCostNum = remainKeyOpenCostNum;
        // Unlike the detail panel, the cost is not coloured by gem balance. A cost of zero or less
        // re-reads the state.
        if (_m_remainAKeyOpenCostNum > 0)
        {
            ALUGUICommon.setLabelTxt(wnd.txtAKeyOpenCostNum, _m_remainAKeyOpenCostNum.ToString());
        }
        else
        {
            RefreshState();
        }

    }

    public void OnClickShowDetailWnd(GameObject go)
    {
        // A stone ready to open is opened directly and an empty slot shows a tip. Every other
        // state opens the detail view for this slot.
        if (_m_trStateInfo.GetState()==EWCGSummonStoneState.WAIT_OPEN)
        {
            WCGSingleton<SummonStoneMgr>.instance.ReqOpenSummon(_m_trStateInfo.Pos);
            return;
        }

        if (_m_trStateInfo.GetState() == EWCGSummonStoneState.EMPTY)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*summon_getway_tip"));
            return;
        }


        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueSummonStoneDetailNode(_m_trStateInfo));
    }
}

/// <summary>
/// Per-frame ticker that refreshes this item's countdown and cost on each deal and re-queues itself
/// until the item is hidden.
/// </summary>
public class WCGSummonStoneUnlockingMonoTask : _IALBaseMonoTask
{
    WCGGGUIWndSummonStoneItem _m_wItem = null;


    public WCGSummonStoneUnlockingMonoTask(WCGGGUIWndSummonStoneItem _item)
    {
        _m_wItem = _item;
    }

    public void deal()
    {
        if (_m_wItem == null || !_m_wItem.isShow)
        {
            return;
        }

        _m_wItem.RefreshUnlockingCDAndAKeyOpenCost();
        ALMonoTaskMgr.instance.addNextFrameTask(this);
    }
}
