/*
 * One step of an achievement. It wraps its reference row and a received flag and works out its
 * state on demand from that flag and its completion condition. The reward items are collected
 * once, in the constructor, through ItemShowData.findItemList.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 成就的步骤信息
/// </summary>
public class WCGAchieveStepInfo
{
    private long _m_lAchieveId;
    private int _m_iStep;
    private bool _m_bIsReceived;

    private WCGAchieveInfo _m_achieveInfo;
    private WCGAchieveStepRefObj _m_ref;

    public  List<ItemShowData> ItemShowList;

    public WCGAchieveStepInfo(WCGAchieveInfo _activity, WCGAchieveStepRefObj _stepRef)
    {
        _m_achieveInfo = _activity;
        _m_lAchieveId = _stepRef.id;
        _m_iStep = _stepRef.step;
        _m_ref = _stepRef;

        _m_bIsReceived = false;

        ItemShowList = new List<ItemShowData>();
        ItemShowData.findItemList(_m_ref.reward_id, ItemShowList);
    }

    public string name
    {
        get
        {
            return _m_ref == null ? string.Empty : _m_ref.name;
        }
    }

    public string desc
    {
        get
        {
            return _m_ref == null ? string.Empty : _m_ref.desc;
        }
    }

    public WCGAchieveStepRefObj stepRef
    {
        get { return _m_ref; }
    }

    public long AchieveId
    {
        get { return _m_lAchieveId; }
    }

    public int StepId
    {
        get { return _m_iStep; }
    }

    public List<string> args
    {
        get
        {
            if (_m_ref == null)
            {
                return null;
            }

            // Entries are translated in place in the reference row's own list, so later calls and
            // other readers of that row see the translated text.
            List<string> _args = _m_ref.args;


            if (_args == null)
            {
                return null;
            }


            for (int i = 0; i < _args.Count; i++)
            {
                // Only entries that start with "*" or "#*" go through getLanguage; all others are
                // returned unchanged.
                if (_args[i].StartsWith("*") || _args[i].StartsWith("#*"))
                {
                    _args[i] = WCGSingleton<WCGTextTranslate>.instance.getLanguage(_args[i]);
                }
            }
            return _args;
        }
    }

    public EWCGActivityState GetState()
    {
        // The completion condition overrides the flag: UN_REACH when it fails, even if received;
        // otherwise RECEIVE if received, else REACH.
        EWCGActivityState _state = EWCGActivityState.RECEIVE;
        if (!_m_bIsReceived)
        {
            _state = EWCGActivityState.REACH;
        }
        if (!WCGTutorialConditionDeal.instance.IsEnable(_m_ref.complete_condition, null))
        {
            _state = EWCGActivityState.UN_REACH;
        }
        return _state;
    }

    public long GetProcessCur()
    {
        // A nonzero counter from the achievement wins. A counter of 0 falls back to evaluating
        // process_cur_num against the player info.
        if (_m_achieveInfo.Counter != 0)
        {
            return _m_achieveInfo.Counter;
        }

        if ((_m_ref == null) || (_m_ref.process_cur_num == null))
        {
            return 0;
        }
        return WCGPlayerVariableDeal.instance.CalculateVariableResult(WCGPlayerMgr.instance.playerInfo, _m_ref.process_cur_num, null);
    }

    public long GetProcessMax()
    {
        if ((_m_ref == null)||(_m_ref.process_max_num == null))
        {
            return 0;
        }
        return WCGPlayerVariableDeal.instance.CalculateVariableResult(WCGPlayerMgr.instance.playerInfo, _m_ref.process_max_num, null);
    }

    public void setReceive(bool _isReceived)
    {
        _m_bIsReceived = _isReceived;
    }

    public bool isNeedShowRedTip()
    {
        // A red tip shows only when the condition is met and the step is not yet received.
        return GetState() == EWCGActivityState.REACH;
    }

}
