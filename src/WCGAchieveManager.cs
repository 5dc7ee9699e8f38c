/*
 * Client-side achievement state. WCGAchieveMgr builds one WCGAchieveInfo for each enabled
 * achievement definition in the reference tables, keeps them in a flat list and in lists by type,
 * and applies server updates to them. RetAchieveList rebuilds everything through _initData before
 * applying each server entry, so onCounterChg and onStepChg can only find achievements after it
 * has run. Each WCGAchieveInfo holds its steps in order, tracks the current step and a counter,
 * and reports points. The manager adds up red-tip counts and points across achievements and fires
 * listener actions on changes.
 */
using System.Collections.Generic;
using UnityEngine;
using Common;

public class WCGAchieveInfo
{
    private long _m_lId;
    private int _m_iCurStepId;
    private WCGAchieveStepInfo _m_curStepInfo;
    private long _m_lCurCounter;
    private WCGAchieveRefObj _m_ref;
    private List<WCGAchieveStepInfo> _m_lStepList;

    public WCGAchieveInfo(WCGAchieveRefObj _activityRef)
    {
        _m_lId = _activityRef.id;
        _m_ref = _activityRef;
        _m_lCurCounter = 0;

        _m_lStepList = new List<WCGAchieveStepInfo>();
        WCGAchieveStepRefObj _stepRef = null;
        // The loop stops at the first null or disabled step rather than skipping it. Steps [on,
        // on, off, on] produce only two step infos.
        for (int i = 0; i < _m_ref.step_list.Count; i++)
        {
            _stepRef = _m_ref.step_list[i];
            if (_stepRef == null || !_stepRef.is_enable)
            {
                break;
            }
            _m_lStepList.Add(new WCGAchieveStepInfo(this, _stepRef));
        }

        // With no usable steps, the current step stays null and CurStepId stays 0, so
        // getAchievePoint returns 0 and isNeedShowRedTip returns false.
        if (_m_lStepList.Count == 0)
        {
            return;
        }

        _m_curStepInfo = _m_lStepList[0];
        _m_iCurStepId = _m_curStepInfo.StepId;
    }

    public long Id
    {
        get { return _m_lId; }
    }

    public int CurStepId
    {
        get { return _m_iCurStepId; }
    }

    public WCGAchieveStepInfo CurStepInfo
    { 
        get { return _m_curStepInfo; }
    }

    public long Counter
    {
        get { return _m_lCurCounter; }
    }

    public WCGAchieveRefObj AchieveRef
    {
        get { return _m_ref; }
    }

    public List<WCGAchieveStepInfo> StepInfoList
    {
        get { return _m_lStepList; }
    }

    /// <summary>
    /// 获得指定的stepInfo
    /// </summary>
    private WCGAchieveStepInfo _getStepInfo(int _step)
    {
        WCGAchieveStepInfo _info = null;
        // Linear search by StepId that returns the first match, or null if none matches.
        for (int i = 0; i < _m_lStepList.Count; i++)
        {
            _info = _m_lStepList[i];
            if (_info.StepId == _step)
            {
                return _info;
            }
        }
        return null;
    }

    /// <summary>
    /// 设置活动信息
    /// </summary>
    /// <param name="_data"></param>
    public void SetData(Common_AchieveInfo _data)
    {
        // Walks the steps in list order, gives every step whose StepId is not above the server
        // step the server done state, and leaves the last such step as current. With steps 1, 2, 3
        // and server step 2, steps 1 and 2 get the state and step 2 becomes current. If the server
        // step is below the first StepId, nothing changes except the step id and counter.
        _m_iCurStepId = _data.getCurStep();
        _m_lCurCounter = _data.getCurCounter();
        WCGAchieveStepInfo _info = null;
        for (int i = 0; i < _m_lStepList.Count; i++)
        {
            _info = _m_lStepList[i];
            if (_info.StepId > _m_iCurStepId)
            {
                break;
            }

            _info.setReceive(_data.getCurServerDoneState());
            _m_curStepInfo = _info;
        }
    }

    public void SetCounter(long _counter)
    {
        _m_lCurCounter = _counter;
    }

    public void SetReceive(int _stepId, bool _isReceive)
    {
        WCGAchieveStepInfo _info = _getStepInfo(_stepId);
        // An unknown step id is ignored.
        if (_info == null)
        {
            return;
        }

        _info.setReceive(_isReceive);
    }

    /// <summary>
    /// Returns true for an empty step list. Each step must be in RECEIVE state, which also needs
    /// its completion condition to hold.
    /// </summary>
    public bool IsAllReceiveReward()
    {
        WCGAchieveStepInfo _info = null;
        for (int i = 0; i < _m_lStepList.Count; i++)
        {

            _info = _m_lStepList[i];
            if (_info.GetState() != EWCGActivityState.RECEIVE)
            {
                return false;
            }
        }
        return true;
    }

    public bool isNeedShowRedTip()
    {
        return _m_curStepInfo != null && _m_curStepInfo.isNeedShowRedTip();
    }

    /// <summary>
    /// Example: a received current step with total_point 30 and cur_point 10 yields 40; the same
    /// step not yet received yields 30.
    /// </summary>
    public int getAchievePoint()
    {
        if ((null == _m_lStepList) || (null == _m_curStepInfo))
        {
            return 0;
        }

        if (_m_curStepInfo.GetState() == EWCGActivityState.RECEIVE)
        {
            return (_m_curStepInfo.stepRef.total_point + _m_curStepInfo.stepRef.cur_point);
        }

        return _m_curStepInfo.stepRef.total_point;
    }
}

/*
 * 此类负责管理所有的成就
 */
public class WCGAchieveMgr : WCGSingleton<WCGAchieveMgr>
{

    private List<WCGAchieveInfo> _m_allAchieveList;
    /// <summary>
    /// The lists in this map hold the same instances as _m_allAchieveList.
    /// </summary>
    private Dictionary<EWCGAchieveType, List<WCGAchieveInfo>> _m_mapTypeToInfos;
    public WCGAchieveMgr()
    {
        _m_allAchieveList = new List<WCGAchieveInfo>();
        _m_mapTypeToInfos = new Dictionary<EWCGAchieveType, List<WCGAchieveInfo>>();
        _m_acStateChg = null;
        _m_acCounterChg = null;
        _m_acReceiveChg = null;
    }

    public List<WCGAchieveInfo> getInfosByType(EWCGAchieveType _type)
    {
        // Returns the live list, not a copy, or null when no achievement of that type exists.
        if (_m_mapTypeToInfos == null || !_m_mapTypeToInfos.ContainsKey(_type))
        {
            return null;
        }
        return _m_mapTypeToInfos[_type];
    }

    /// <summary>
    /// 状态变化通知刷新活动大厅的监听
    /// </summary>
    private System.Action _m_acStateChg;
    public System.Action AcStateChg
    {
        get { return _m_acStateChg; }
        set { _m_acStateChg = value; }
    }

    /// <summary>
    /// 计数器变化通知刷新的监听
    /// </summary>
    private System.Action<long> _m_acCounterChg;
    public System.Action<long> AcCounterChg
    {
        get { return _m_acCounterChg; }
        set { _m_acCounterChg = value; }
    }

    /// <summary>
    /// 领取状态变化需要刷新的监听
    /// </summary>
    private System.Action _m_acReceiveChg;
    public System.Action AcReceiveChg
    {
        get { return _m_acReceiveChg; }
        set { _m_acReceiveChg = value; }
    }

    /// <summary>
    /// 初始化成就数据
    /// </summary>
    private void _initData()
    {
        // Both collections are cleared before the rebuild, so every previous WCGAchieveInfo and
        // its received state is dropped.
        if (_m_allAchieveList == null)
        {
            _m_allAchieveList = new List<WCGAchieveInfo>();
        }
        else
        {
            _m_allAchieveList.Clear();
        }

        if (_m_mapTypeToInfos == null)
        {
            _m_mapTypeToInfos = new Dictionary<EWCGAchieveType, List<WCGAchieveInfo>>();
        }
        else
        {
            _m_mapTypeToInfos.Clear();
        }
      
        WCGAchieveRefObj _refInfo = null;
        WCGAchieveInfo _info = null;

        for (int i = 0; i < WCGSingleton<WCGRefCoreMgr>.instance.achieveMap.refList.Count; i++)
        {
            _refInfo = WCGSingleton<WCGRefCoreMgr>.instance.achieveMap.refList[i];

            if (_refInfo == null || !_refInfo.is_enable)
            {
                continue;
            }

            _info = new WCGAchieveInfo(_refInfo);
            _m_allAchieveList.Add(_info);
            if (!_m_mapTypeToInfos.ContainsKey(_refInfo.type))
            {
                _m_mapTypeToInfos.Add(_refInfo.type, new List<WCGAchieveInfo>());
            }

            _m_mapTypeToInfos[_refInfo.type].Add(_info);
        }
        // Registers for player parameter changes, which fire AcStateChg; clear removes this
        // handler.
        WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_PARAM_CHANGE, _onPlayerInfoChg);
    }


    /// <summary>
    /// 发送请求角色活动信息
    /// </summary>
    public void ReqAchieveData()
    {
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_016_ActivityOp.make_011_ReqAchieveData());
    }

    /// <summary>
    /// 返回角色活动信息
    /// </summary>
    /// <param name="_list"></param>
    public void RetAchieveList(List<Common_AchieveInfo> _list)
    {
        // The rebuild runs even when _list is null, leaving every achievement in its initial
        // state.
        _initData();
        if (_list == null)
        {
            return;
        }

        for (int i = 0; i < _list.Count; i++)
        {
            onStepChg(_list[i]);
        }
    }

    /// <summary>
    /// 当某活动计数器变化时响应
    /// </summary>
    /// <param name="_achieveId"></param>
    /// <param name="_counter"></param>
    public void onCounterChg(long _achieveId, long _counter)
    {
        // Only AcStateChg is fired here; AcReceiveChg is not.
        WCGAchieveInfo _info = getAchimentInfo(_achieveId);

        if (_info == null)
        {
            Debug.LogError("error！ 找不到对应的活动及成就数据, activityId: " + _achieveId );
            return;
        }

        _info.SetCounter(_counter);

        if (_m_acStateChg != null)
        {
            _m_acStateChg();
        }
    }

    /// <summary>
    /// 当活动信息改变时响应
    /// </summary>
    /// <param name="_info"></param>
    public void onStepChg(Common_AchieveInfo _info)
    {
        // Both the state and the receive listeners are fired after the data is applied.
        WCGAchieveInfo _activityInfo = getAchimentInfo(_info.getAchieveId());
        if (_activityInfo == null)
        {
            Debug.LogError("error！ 找不到对应的活动及成就数据, activityId: " + _info.getAchieveId());
            return;
        }

        _activityInfo.SetData(_info);

        if (_m_acStateChg != null)
        {
            _m_acStateChg();
        }

        if (_m_acReceiveChg != null)
        {
            _m_acReceiveChg();
        }
    }

    /// <summary>
    /// 发送请求领取成就奖励
    /// </summary>
    /// <param name="_achieveId"></param>
    /// <param name="_stepId"></param>
    public void ReqFetchReward(long _achieveId, int _stepId)
    {
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_016_ActivityOp.make_013_ReqAchieveDone(_achieveId, _stepId));
    }


    /// <summary>
    /// 根据活动ID，查找活动数据
    /// </summary>
    /// <param name="_achieveId"></param>
    /// <returns></returns>
    public WCGAchieveInfo getAchimentInfo(long _achieveId)
    {
         WCGAchieveInfo _info = null;
         // Linear scan that skips null entries and returns the first matching id.
         for (int i = 0; i < _m_allAchieveList.Count; i++)
         {
             _info = _m_allAchieveList[i];

             if (_info == null)
             {
                 continue;
             }

             if (_info.Id == _achieveId)
             {
                 return _info;
             }
         }
        return null;
    }


    private void _onPlayerInfoChg(params object[] _objs)
    {
        if (_m_acStateChg != null)
        {
            _m_acStateChg();
        }
    }

    public int getAchievementRedTipNum()
    {
        var _achieveNum = 0;
        var _achieveInfo = null as WCGAchieveInfo;

        // Counts achievements whose current step is in REACH state.
        for (int i = 0; i < _m_allAchieveList.Count; ++i)
        {
            _achieveInfo = _m_allAchieveList[i];

            if (_achieveInfo.isNeedShowRedTip())
            {
                ++_achieveNum;
            }
        }

        return _achieveNum;
    }

    public int getAchievementRedTipNum(EWCGAchieveType _type)
    {
        if ((null == _m_allAchieveList))
        {
            return 0;
        }

        var _num = 0;

        for (int i = 0; i < _m_allAchieveList.Count; ++i)
        {
            if (_m_allAchieveList[i] == null)
            {
                continue;
            }

            // The type comes from the reference object of each achievement.
            if (( _m_allAchieveList[i].AchieveRef.type == _type) && ( _m_allAchieveList[i].isNeedShowRedTip()))
            {
                ++_num;
            }
        }

        return _num;
    }

    public int getAchievePoint(EWCGAchieveType _type)
    {
        if ((null == _m_allAchieveList))
        {
            return 0;
        }

        var _num = 0;

        for (int i = 0; i < _m_allAchieveList.Count; ++i)
        {
            if (_m_allAchieveList[i] == null)
            {
                continue;
            }

            if (_m_allAchieveList[i].AchieveRef.type == _type)
            {
                _num += _m_allAchieveList[i].getAchievePoint();
            }
        }

        return _num;
    }

    public int getAllAchievePoint()
    {
        if ((null == _m_allAchieveList))
        {
            return 0;
        }

        var _num = 0;

        for (int i = 0; i < _m_allAchieveList.Count; ++i)
        {
            if (_m_allAchieveList[i] == null)
            {
                continue;
            }

            // Adds up the points of each achievement's current step across all types.
            _num += _m_allAchieveList[i].getAchievePoint();
        }

        return _num;
    }

    public void clear()
    {
        WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_PARAM_CHANGE, _onPlayerInfoChg);
    }
}
