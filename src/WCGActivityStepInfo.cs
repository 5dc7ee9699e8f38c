/*
 * Models one step of an activity and works out its display state from config, server data and
 * player conditions. The owning WCGActivityInfo pushes server values in through setStepInfo and
 * setServerState, and both end in refreshState. refreshState picks the first matching state in a
 * fixed priority and reads the owner's show and join gates. Progress, reward items and localized
 * text come from the step config, and CompareTo orders steps for display.
 */
using Common;
using System;
using System.Collections.Generic;
using UnityEngine;

public class WCGActivityStepInfo : IComparable<WCGActivityStepInfo>
{
    /// <summary>
    /// Copied from the step config's id field.
    /// </summary>
    long _m_lActivityId;
    int _m_iStep;
    int _m_iDoneTimes;      //完成的次数
    /// <summary>
    /// Completion flag from the server; it alone decides REACH for steps without a complete
    /// condition.
    /// </summary>
    bool _m_bServerState;
    bool _m_bIsReceivedReward;//是否领取了奖励

    EWCGActivityState _m_eState;

    WCGActivityInfo _m_aiActivity;
    WCGActivityStep _m_rStepRefData;

    /// <summary>
    /// Reward items looked up once from the config's reward id when the step is built.
    /// </summary>
    public List<ItemShowData> itemShowList;
    public WCGActivityStepInfo(WCGActivityInfo _activity, WCGActivityStep _stepRef)
    {
        _m_aiActivity = _activity;

        _m_lActivityId = _stepRef.id;
        _m_iStep = _stepRef.step;
        _m_rStepRefData = _stepRef;

        _m_iDoneTimes = 0;
        _m_bServerState = false;
        _m_bIsReceivedReward = false;


        itemShowList = new List<ItemShowData>();
        ItemShowData.findItemList(_m_rStepRefData.reward_id, itemShowList);
        _m_eState = EWCGActivityState.UN_REACH;
    }

    public long activityId
    {
        get { return _m_lActivityId; }
    }
    public int step
    {
        get { return _m_iStep; }
    }
    public int doneTimes
    {
        get { return _m_iDoneTimes; }
    }

    /// <summary>
    /// Translates in place each argument starting with "*" or "#*", then formats the translated
    /// description with them. The config's own list is rewritten, so later calls and the name
    /// property see the already translated arguments.
    /// </summary>
    public string desc
    {
        get
        {
            List<string> args = _m_rStepRefData.args;
            if (args != null)
            {
                for (int i = 0; i < args.Count; i++)
                {
                    //由于现有的#*国际化接口与英文需求冲突，暂时先这么处理
                    if (args[i].StartsWith("*") || args[i].StartsWith("#*"))
                    {
                        args[i] = WCGSingleton<WCGTextTranslate>.instance.getLanguage(args[i]);
                    }
                }
            }
            return _m_rStepRefData != null ? WCGSingleton<WCGTextTranslate>.instance.getLanguage(_m_rStepRefData.desc, _m_rStepRefData.args.ToArray()) : string.Empty;
        }
    }

    public string name
    {
        get { return _m_rStepRefData != null ? WCGSingleton<WCGTextTranslate>.instance.getLanguage(_m_rStepRefData.name, _m_rStepRefData.args.ToArray()) : string.Empty; }
    }

    public EWCGActivityState state
    {
        get { return _m_eState; }
    }

    /// <summary>
    /// A non-zero activity counter wins over the config; otherwise the progress expression is
    /// evaluated against player info, and a missing expression gives 0.
    /// </summary>
    public long GetProcessCur()
    {
        if (_m_aiActivity.counter != 0)
        {
            return _m_aiActivity.counter;
        }
        if (_m_rStepRefData == null || _m_rStepRefData.process_cur_num == null)
        {
            return 0;
        }
        return WCGSingleton<WCGPlayerVariableDeal>.instance.CalculateVariableResult(WCGSingleton<WCGPlayerMgr>.instance.playerInfo, _m_rStepRefData.process_cur_num, null);
    }

    public long GetProcessMax()
    {
        if (_m_rStepRefData == null || _m_rStepRefData.process_cur_num == null)
        {
            return 0;
        }
        return WCGSingleton<WCGPlayerVariableDeal>.instance.CalculateVariableResult(WCGSingleton<WCGPlayerMgr>.instance.playerInfo, _m_rStepRefData.process_max_num, null);
    }

    public WCGActivityStep stepRef
    {
        get { return _m_rStepRefData; }
    }



    /// <summary>
    /// Non-received steps sort before received ones, REACH before other states, then by ascending
    /// step. Example: a REACH step 3 comes before an UN_REACH step 1, and a RECEIVE step 1 comes
    /// after both.
    /// </summary>
    public int CompareTo(WCGActivityStepInfo other)
    {
        int result = (this._m_eState == EWCGActivityState.RECEIVE).CompareTo(other.state == EWCGActivityState.RECEIVE);
        if (result == 0)
        {
            result = (other.state == EWCGActivityState.REACH).CompareTo(this._m_eState == EWCGActivityState.REACH);
            if (result == 0)
                result = this._m_rStepRefData.step.CompareTo(other._m_rStepRefData.step);
        }
        return result;
    }

    /// <summary>
    /// The server flag is stored before the done count so the refresh sees both new values.
    /// </summary>
    public void setStepInfo(int _doneTimes, bool _serverState)
    {
        _m_bServerState = _serverState;

        _setDoneTimes(_doneTimes);
        refreshState();
    }

    /// <summary>
    /// The received flag is recomputed only when the count changes. Example: with a cap of 3, a
    /// count of 3 sets it, and a later count of 2 clears it.
    /// </summary>
    void _setDoneTimes(int _newDoneTimes)
    {
        if (_m_iDoneTimes == _newDoneTimes)
        {
            return;
        }        

        _m_iDoneTimes = _newDoneTimes;

        _m_bIsReceivedReward = _m_iDoneTimes >= _m_rStepRefData.can_complete_times;

    }

    /// <summary>
    /// First match wins: RECEIVE, REACH, CAN_NOT_SHOW, CAN_NOT_JOIN, else UN_REACH. The REACH test
    /// checks only the step's own conditions; the activity's show and join gates are consulted only
    /// after it fails.
    /// </summary>
    public void refreshState()
    {
        if (_m_bIsReceivedReward)
        {
            _m_eState = EWCGActivityState.RECEIVE;
        }
        else if (_isCanStepDone())
        {
            _m_eState = EWCGActivityState.REACH;
        }
        else if (!_m_aiActivity.showBaseCondition() || !isCanShow())
        {
            _m_eState = EWCGActivityState.CAN_NOT_SHOW;
        }
        else if (!_m_aiActivity.joinBaseCondition() || !isCanJoin())
        {
            _m_eState = EWCGActivityState.CAN_NOT_JOIN;
        }
        else
        {
            _m_eState = EWCGActivityState.UN_REACH;
        }
    }

    /// <summary>
    /// Returns false and skips the refresh when the flag is unchanged.
    /// </summary>
    public bool setServerState(bool _state)
    {
        if (_m_bServerState == _state)
        {
            return false;
        }

        _m_bServerState = _state;

        refreshState();

        return true;
    }

    /// <summary>
    /// Only the activity's current step can be done. Without a complete condition, the server flag
    /// decides. Otherwise currency costs must be payable, the done count must be below the cap, and
    /// the condition must hold.
    /// </summary>
    bool _isCanStepDone()
    {
        if (!isCanJoin())
        {
            return false;
        }

        if (_m_aiActivity.step != _m_iStep)
        {
            return false;
        }

        if (!_m_rStepRefData.complete_condition.hasCondition())
        {
            return _m_bServerState;
        }
        if (!isCostResEnough())
        {
            return false;
        }

        if (_m_iDoneTimes >= _m_rStepRefData.can_complete_times)
        {
            return false;
        }

        return WCGSingleton<WCGTutorialConditionDeal>.instance.IsEnable(_m_rStepRefData.complete_condition);
    }

    /// <summary>
    /// Adds the join condition on top of the show check.
    /// </summary>
    public bool isCanJoin()
    {
        if (!isCanShow())
        {
            return false;
        }

        return WCGSingleton<WCGTutorialConditionDeal>.instance.IsEnable(_m_rStepRefData.can_join_condition);
    }

    /// <summary>
    /// Requires a step config that is enabled and whose show condition holds.
    /// </summary>
    public bool isCanShow()
    {
        if (_m_rStepRefData == null)
        {
            return false;
        }

        return WCGSingleton<WCGTutorialConditionDeal>.instance.IsEnable(_m_rStepRefData.show_condition) && _m_rStepRefData.is_enable;
    }

    /// <summary>
    /// Only currency costs are checked. Null entries, unknown item ids and non-currency items are
    /// skipped, and a null list passes.
    /// </summary>
    public bool isCostResEnough()
    {
        if (_m_rStepRefData.res_cost_list == null)
        {
            return true;
        }
        WCGResCostInfo resCostInfo = null;
        WCGSOUniformRefObj uniformRef = null;
        for (int i = 0; i < _m_rStepRefData.res_cost_list.Count; i++)
        {
            resCostInfo = _m_rStepRefData.res_cost_list[i];
            if (resCostInfo == null)
            {
                continue;
            }

            uniformRef = WCGSingleton<WCGRefCoreMgr>.instance.uniformMap.getRef(resCostInfo.uniform_item_id);
            if (uniformRef == null)
            {
                continue;
            }

            if (uniformRef.type == EWCGItemType.CURRENCY)
            {
                if (!WCGSingleton<WCGPlayerResourceMgr>.instance.isResourceEnough((EWCGCurrency)(int)uniformRef.sub_id, resCostInfo.num, true))
                {
                    return false;
                }
            }
        }
        return true;
    }
    /// <summary>
    /// Evaluates every check fresh instead of reading the stored state, so it can differ from state
    /// until the next refresh.
    /// </summary>
    public override string ToString()
    {
        string description = "activityId: " + _m_lActivityId + "\t_m_iStep: " + _m_iStep + "\t_m_iDoneTimes: "
              + _m_iDoneTimes + "\t_m_bServerState: " + _m_bServerState + "\tstate:  " + _m_eState + "\t_m_bIsReceivedReward: " + _m_bIsReceivedReward
              + "\tshowBaseCondition:  " + _m_aiActivity.showBaseCondition() + "\tIsCanShow:  " + isCanShow() + "\tJoinBaseCondition:  "
              + _m_aiActivity.joinBaseCondition() + "\tisCanJoin: " + isCanJoin() + "\tisCanStepDone:  " + _isCanStepDone()
              + "\t\tcomplete_condition.hasCondition():  " + _m_rStepRefData.complete_condition.hasCondition();
        return description;
    }
    /// <summary>
    /// True only in REACH, meaning the step can be completed now.
    /// </summary>
    public bool isNeedShowRedTip()
    {
        return _m_eState == EWCGActivityState.REACH;
    }
}
