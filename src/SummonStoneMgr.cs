/*
 * Tracks client-side state for a fixed row of summon-stone slots and sends slot requests to the
 * game server. SummonStoneStateInfo holds one slot's server data and derives its state, remaining
 * cooldown and instant-open price from it. SummonStoneMgr owns one such object per configured
 * slot, rebuilds them all from a full summon list, updates single slots from per-slot info
 * messages and notifies an optional listener. The request methods only send messages; replies come
 * back through the Ret methods, where a failure code only shows a tip.
 */
using UnityEngine;
using Common;
using System.Collections.Generic;
using System;

public class SummonStoneStateInfo
{
    private int pos;
    private int summonStoneId;
    /// <summary>
    /// Server time in whole seconds, taken when SetData last ran; GetRemainUnlockingCD counts
    /// elapsed time from here.
    /// </summary>
    private int beginCDTimeSec;
    /// <summary>
    /// Seconds left at the moment of SetData: above 0 means unlocking, -1 means waiting to unlock,
    /// 0 with a stone means ready to open.
    /// </summary>
    private int leftSec;
    /// <summary>
    /// Above 0 means the countdown is frozen with this many seconds left.
    /// </summary>
    private int pauseLeftSec;

    public SummonStoneStateInfo(int _pos)
    {
        pos = _pos;
        summonStoneId = 0;
        beginCDTimeSec = 0;
        leftSec = 0;
        pauseLeftSec = 0;
    }

    public int Pos
    {
        get { return pos; }
    }

    public int SummonStoneId
    {
        get { return summonStoneId; }
    }

    /// <summary>
    /// The checks run in order and each later match overwrites the earlier one, so EMPTY beats
    /// everything, then PAUSE, then the leftSec cases. For example, id 5 with leftSec 300 and
    /// pauseLeftSec 120 gives PAUSE, and id 0 gives EMPTY whatever the timers are.
    /// </summary>
    public EWCGSummonStoneState GetState()
    {
        EWCGSummonStoneState _eState = EWCGSummonStoneState.WAIT_OPEN;
        if (leftSec > 0)
        {
            _eState = EWCGSummonStoneState.UNLOCKING;
        }
        if (leftSec == -1)
        {
            _eState = EWCGSummonStoneState.WAIT_UNLOCK;
        }
        if (pauseLeftSec > 0)
        {
            _eState = EWCGSummonStoneState.PAUSE;
        }
        if (summonStoneId == 0)
        {
            _eState = EWCGSummonStoneState.EMPTY;
        }
        return _eState;
    }

    /// <summary>
    /// A paused slot reports its frozen seconds unchanged. Otherwise the seconds elapsed since
    /// SetData are subtracted: leftSec 600 set at server second 1000 and read at second 1250 gives
    /// 350. The result is clamped at 0 once time has run out.
    /// </summary>
    public int GetRemainUnlockingCD()
    {
        if (pauseLeftSec > 0)
        {
            return pauseLeftSec;
        }
        int _leftTime = leftSec - ((int)(WCGFpsAndPingMgr.instance.serverTimeTag / 1000) - beginCDTimeSec);
        if (_leftTime < 0)
        {
            _leftTime = 0;
        }
        return _leftTime;
    }

    /// <summary>
    /// Returns -1 when the slot cannot be opened, 0 when it can be opened for free, otherwise a
    /// price. Remaining seconds are rounded up to whole minutes, then multiplied by the per-minute
    /// price and rounded up again. For example, 350 seconds gives 6 minutes, and at 2.5 per minute
    /// the price is 15.
    /// </summary>
    public int GetAKeyOpenCostNum()
    {
        EWCGSummonStoneState _eState = GetState();
        if (_eState == EWCGSummonStoneState.EMPTY || _eState == EWCGSummonStoneState.LOCK)
        {
            return -1;
        }
        if (_eState == EWCGSummonStoneState.WAIT_OPEN)
        {
            return 0;
        }
        int _iCost = 0;
        if (_eState == EWCGSummonStoneState.WAIT_UNLOCK)
        {
            WCGSummonRefObj _sumRef = WCGSingleton<WCGRefCoreMgr>.instance.summonInfoMap.getRef(summonStoneId);
            if (_sumRef == null)
            {
                return -1;
            }
            // A slot that has not started unlocking is priced on the full unlock_times from the
            // summon config, converted the same way as remaining seconds.
            _iCost = Mathf.CeilToInt(_sumRef.unlock_times / 60.0f);
        }
        else if (_eState == EWCGSummonStoneState.UNLOCKING || _eState == EWCGSummonStoneState.PAUSE)
        {
            _iCost = Mathf.CeilToInt(GetRemainUnlockingCD() / 60.0f);
            if (_iCost < 0)
            {
                _iCost = 0;
            }
        }

        int _finalCost = Mathf.CeilToInt(_iCost * WCGSingleton<SummonStoneMgr>.instance.PerMinuteUnlcokCost);
        return _finalCost;
    }

    public void SetData(ZALSALIO_SummonInfo _info)
    {
        if (_info == null)
        {
            return;
        }
        summonStoneId = (int)_info.getSummonId();
        leftSec = _info.getLeftSec();
        pauseLeftSec = _info.getPauseLeftSec();
        // Marks the moment the server values were received, so later cooldown reads subtract only
        // the time since then.
        beginCDTimeSec = (int)(WCGFpsAndPingMgr.instance.serverTimeTag / 1000);
    }
}

public class SummonStoneMgr : WCGSingleton<SummonStoneMgr>
{
    private List<SummonStoneStateInfo> _m_stoneStateInfos;
    /// <summary>
    /// Price per minute of remaining unlock time, read from the general config in _init.
    /// </summary>
    private float _m_iPerMinuteUnlockCost;
    private Action<int> _m_acStoneStateChg;		//有孵化灵石刷新消息通知

    public SummonStoneMgr()
    {
    }

    public List<SummonStoneStateInfo> SummonStoneStateInfos
    {
        get { return _m_stoneStateInfos; }
    }

    public float PerMinuteUnlcokCost
    {
        get { return _m_iPerMinuteUnlockCost; }
    }

    public Action<int> AcStoneStateChg
    {
        get { return _m_acStoneStateChg; }
        set { _m_acStoneStateChg = value; }
    }

    /// <summary>
    /// Builds one empty slot per configured slot count, with slot i at Pos i. RetSummonInfo relies
    /// on this when it indexes the list by position.
    /// </summary>
    void _init()
    {
        _m_stoneStateInfos = new List<SummonStoneStateInfo>();
        int _stoneCount = WCGSingleton<WCGRefCoreMgr>.instance.general.summon_poz_num;
        _m_iPerMinuteUnlockCost = WCGSingleton<WCGRefCoreMgr>.instance.general.summon_time_price;
        SummonStoneStateInfo _info = null;
        for (int i = 0; i < _stoneCount; ++i)
        {
            _info = new SummonStoneStateInfo(i);
            _m_stoneStateInfos.Add(_info);
        }
        // Clears the state-change listener, so anything subscribed before a full summon list
        // arrives has to subscribe again afterwards.
        _m_acStoneStateChg = null;
    }

    public void ReqUnlockSummon(int _pos)
    {
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_018_SummonOp.make_002_ReqUnlockSummon(_pos));
    }

    /// <summary>
    /// Only the upper bound of _pos is checked. A price of -1 sends nothing, 0 sends a plain open
    /// request, and any other price is sent along with the one-key open request.
    /// </summary>
    public void ReqAkeyOpenSummon(int _pos)
    {
        if (_m_stoneStateInfos.Count > _pos && _m_stoneStateInfos[_pos] != null)
        {
            int _cost = _m_stoneStateInfos[_pos].GetAKeyOpenCostNum();
            if (_cost == -1)
            {
                return;
            }
            if (_cost == 0)
            {
                ReqOpenSummon(_pos);
            }
            else
            {
                WCGGSClientListener.sendMsgByLog(WCGGSWriter_018_SummonOp.make_003_ReqAkeyOpenSummon(_pos, _cost));
            }
        }
    }

    public void ReqOpenSummon(int _pos)
    {
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_018_SummonOp.make_004_ReqOpenSummon(_pos));
    }

    public void ReqSpeedSummon(int _pos, long _itemId)
    {
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_018_SummonOp.make_006_ReqSpeedUpSummon(_pos, _itemId));
    }

    public void ReqChgUnlock(int _pos)
    {
        // Sends the target slot together with the slot that is currently unlocking, or -1 when no
        // slot is unlocking.
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_018_SummonOp.make_007_ReqChgUnlock(_pos,GetUnlockingPos()));
    }

    /// <summary>
    /// Resets every slot to empty and then fills slots from the list. An entry is skipped when its
    /// position matches no slot or its summon id has no config entry, so that slot stays EMPTY. No
    /// listener is notified here.
    /// </summary>
    public void RetSummonList(ZALSALIO.p018_SummonOp.ZALSALIO_018_001_RetSummonList _msg)
    {
        _init();
        List<ZALSALIO_SummonInfo> _listInfo = _msg.getSummonInfoList();
        for (int i = 0; i < _listInfo.Count; ++i)
        {
            ZALSALIO_SummonInfo _info = _listInfo[i];
            if (_info == null)
            {
                continue;
            }

            for (int j = 0; j < _m_stoneStateInfos.Count; ++j)
            {
                SummonStoneStateInfo _stoneInfo = _m_stoneStateInfos[j];
                if (_stoneInfo == null || _stoneInfo.Pos != _info.getPos() || WCGSingleton<WCGRefCoreMgr>.instance.summonInfoMap.getRef(_info.getSummonId()) == null)
                {
                    continue;
                }
                _stoneInfo.SetData(_info);
                break;
            }
        }
    }

    public void RetUnlockSummon(ZALSALIO.p018_SummonOp.ZALSALIO_018_002_RetUnlockSummon _msg)
    {
        // Only a failure is handled here, by showing a data-changed tip; a success does nothing in
        // this method. The other Ret handlers below follow the same pattern.
        if (_msg.getErrCode() != (int)EWCGErrorType.SUCCESS)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*summon_data_chg"));
        }
    }

    public void RetAkeyOpenSummon(ZALSALIO.p018_SummonOp.ZALSALIO_018_003_RetAkeyOpenSummon _msg)
    {
        if (_msg.getErrCode() != (int)EWCGErrorType.SUCCESS)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*summon_data_chg"));
        }
    }

    public void RetOpenSummon(ZALSALIO.p018_SummonOp.ZALSALIO_018_004_RetOpenSummon _msg)
    {
        if (_msg.getErrCode() != (int)EWCGErrorType.SUCCESS)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*summon_data_chg"));
        }
    }

    public void RetSpeedSummon(ZALSALIO.p018_SummonOp.ZALSALIO_018_006_RetSpeedUpSummon _msg)
    {
        if (_msg.getErrCode() != (int)EWCGErrorType.SUCCESS)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*summon_data_chg"));
        }
    }

    public void RetChgUnlockSummon(ZALSALIO.p018_SummonOp.ZALSALIO_018_007_RetChgUnlockSummon _msg)
    {
        if (_msg.getErrCode() != (int)EWCGErrorType.SUCCESS)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*summon_data_chg"));
        }
    }

    public void RetSummonInfo(ZALSALIO.p018_SummonOp.ZALSALIO_018_005_RetSummonInfo _msg)
    {
        ZALSALIO_SummonInfo _info = _msg.getSummonInfo();
        // Positions at or beyond the slot count, and null slots, are ignored. Otherwise the slot
        // is updated and the listener gets the position.
        if (_info.getPos() >= _m_stoneStateInfos.Count || _m_stoneStateInfos[_info.getPos()] == null)
        {
            return;
        }
        _m_stoneStateInfos[_info.getPos()].SetData(_info);
        if (_m_acStoneStateChg != null)
        {
            _m_acStoneStateChg(_info.getPos());
        }
    }

    /// <summary>
    /// Counts the slots that hold a stone; returns 0 before any list has been built.
    /// </summary>
    public int StoneCount()
    {
        int _count = 0;
        if (_m_stoneStateInfos == null)
        {
            return _count;
        }
        for (int i = 0; i < _m_stoneStateInfos.Count; ++i)
        {
            SummonStoneStateInfo _stoneInfo = _m_stoneStateInfos[i];
            if (_stoneInfo == null)
            {
                continue;
            }
            if (_stoneInfo.GetState() != EWCGSummonStoneState.EMPTY)
            {
                ++_count;
            }
        }
        return _count;
    }

    /// <summary>
    /// Returns the Pos of the first UNLOCKING slot, or -1 when there is none or the list is not
    /// built.
    /// </summary>
    public int GetUnlockingPos()
    {
        if (_m_stoneStateInfos == null)
        {
            return -1;
        }
        for (int i = 0; i < _m_stoneStateInfos.Count; ++i)
        {
            if (_m_stoneStateInfos[i] == null)
            {
                continue;
            }
            if (_m_stoneStateInfos[i].GetState() == EWCGSummonStoneState.UNLOCKING)
            {
                return _m_stoneStateInfos[i].Pos;
            }
        }
        return -1;
    }

    /// <summary>
    /// Returns true when the list is not built or general config entry 1000 is missing. Otherwise
    /// it returns false as soon as any slot reports EMPTY or LOCK.
    /// </summary>
    public bool HasFull()
    {
        if (_m_stoneStateInfos == null)
        {
            return true;
        }
        WCGGeneralRefObj _genRef = WCGSingleton<WCGRefCoreMgr>.instance.generalMap.getRef(1000);
        if (_genRef == null)
        {
            return true;
        }

        for (int i = 0; i < _m_stoneStateInfos.Count; ++i)
        {
            if (_m_stoneStateInfos[i].GetState() == EWCGSummonStoneState.EMPTY || _m_stoneStateInfos[i].GetState() == EWCGSummonStoneState.LOCK)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Does nothing while any slot is unlocking. Otherwise it requests opening the first WAIT_OPEN
    /// slot, so each call sends at most one request.
    /// </summary>
    public void openSummon()
    {
        if (!isAllSummonStoneNotOnUnlockingState())
        {
            return;
        }

        for (int i = 0; i < _m_stoneStateInfos.Count; ++i)
        {
            if (_m_stoneStateInfos[i] == null)
            {
                continue;
            }
            if (_m_stoneStateInfos[i].GetState() == EWCGSummonStoneState.WAIT_OPEN)
            {
                ReqOpenSummon(_m_stoneStateInfos[i].Pos);
                return;
            }
        }
    }

    public bool isAllSummonStoneNotOnUnlockingState()
    {
        bool _retValue = true;
        if (_m_stoneStateInfos == null)
        {
            return _retValue;
        }

        for (int i = 0; i < _m_stoneStateInfos.Count; ++i)
        {
            if (_m_stoneStateInfos[i] == null)
            {
                continue;
            }
            if (_m_stoneStateInfos[i].GetState() == EWCGSummonStoneState.UNLOCKING)
            {
                return false;
            }
        }

        return _retValue;
    }

    public SummonStoneStateInfo getSummonStoneStateInfo(long _summonId)
    {
        // Empty slots carry id 0, so without this early return a lookup of 0 would match the first
        // empty slot.
        if (_summonId == 0)
        {
            return null;
        }

        for (int i = 0; i < _m_stoneStateInfos.Count; ++i)
        {
            SummonStoneStateInfo _stoneInfo = _m_stoneStateInfos[i];
            if (_stoneInfo == null)
            {
                continue;
            }
            if (_stoneInfo.SummonStoneId == _summonId)
            {
                return _stoneInfo;
            }
        }
        return null;
    }
}
