/*
 * Tracks one battle team's resource counts as floats in two parallel lists indexed by the resource
 * enum: a confirmed count, changed through addValue, and a separate operation offset, changed only
 * by the Operation methods. The cost-list overloads loop their entries, optionally scaled by a
 * count, and forward each one to a single-type overload. Each single-type Add/Remove skips zero,
 * updates the confirmed count, may show a floating tip, then reports the displayed value
 * (confirmed plus offset) through WCGResourceCountChgMonoTask. Enough checks confirmed counts
 * only, while OperationEnough and notEnoughResouceType check the displayed sum.
 */
using UnityEngine;
using System.Collections.Generic;

public class WCGActorResourceMgr
{
    /// <summary>
    /// Both count lists are sized to this, and every access indexes them with the enum value cast
    /// to int, so the enum's values must run contiguously from zero or an index falls outside the
    /// lists.
    /// </summary>
    public static readonly int g_ResourceTypeCount = System.Enum.GetValues(typeof(EWCGResouceType)).Length; //资源类型的数量值

    #region 属性-数据
    /// <summary>
    /// 队伍对象
    /// </summary>
    WCGBattleTeam _m_btTeam;

    /// <summary>
    /// 队伍资源数量数组
    /// </summary>
    List<float> _m_lResourceCountList = new List<float>(new float[g_ResourceTypeCount]);

    /// <summary>
    /// 队伍资源数量的操作数组
    /// </summary>
    List<float> _m_lOperationResourceCountList = new List<float>(new float[g_ResourceTypeCount]);
    #endregion

    #region 属性-事件
    /// <summary>
    /// 资源变化事件(最终值)
    /// 用于刷新显示
    /// </summary>
    public System.Action<EWCGResouceType, EWCGResourceTipType, float, float> onResourceCountChg;

    /// <summary>
    /// 缺少金币资源的时候
    /// </summary>
    public System.Action onLackGold;
    #endregion

    /// <summary>
    /// Scratch list reused by notEnoughResouceType and handed back to its caller instead of a new
    /// list per call.
    /// </summary>
    List<EWCGResouceType> _m_tempResType = new List<EWCGResouceType>();

    /// <summary>
    /// The team is kept for the SelfTeam comparison that gates floating tips and for the group id
    /// written into the debug log.
    /// </summary>
    public WCGActorResourceMgr(WCGBattleTeam _team)
    {
        _m_btTeam = _team;

        for ( int i = 0; i < g_ResourceTypeCount; ++i )
        {
            _m_lResourceCountList[i] = 0f;
            _m_lOperationResourceCountList[i] = 0f;
        }
    }

    /// <summary>
    /// Only the two event delegates are cleared; both count lists keep their values.
    /// </summary>
    public void discard()
    {
        onResourceCountChg = null;
        onLackGold = null;
    }

    /// <summary>
    /// 获取资源数量
    /// </summary>
    /// <param name="_type"></param>
    /// <returns></returns>
    public float GetValue(EWCGResouceType _type)
    {
        // Returns the confirmed count only; the operation offset is not included, unlike
        // GetViewValue.
        return _m_lResourceCountList[(int)_type];
    }

    /// <summary>
    /// 设置资源值
    /// </summary>
    /// <param name="_type"></param>
    /// <param name="_value"></param>
    public void SetValue(EWCGResouceType _type, float _value)
    {
        // Overwrites the confirmed count directly, with no debug log and no change notification.
        _m_lResourceCountList[(int)_type] = _value;
    }

    #region 扣除资源
    /// <summary>
    /// 扣除资源
    /// </summary>
    /// <param name="_costList"></param>
    public void RemoveResources(List<WCGActorCost> _costList, long _timeline)
    {
        // Each entry is forwarded on its own, so every nonzero entry raises its own change
        // notification; an empty list changes nothing.
        WCGActorCost cost = null;
        for (int i = 0, iMax = _costList.Count; i < iMax; ++i)
        {
            cost = _costList[i];

            this.RemoveResources(cost.cost_resource_type, cost.produce_cost, _timeline);
        }
    }

    /// <summary>
    /// 扣除资源
    /// </summary>
    /// <param name="_costList"></param>
    public void RemoveResources(List<WCGActorCost> _costList, int _num, long _timeline)
    {
        WCGActorCost cost = null;
        for (int i = 0, iMax = _costList.Count; i < iMax; ++i)
        {
            cost = _costList[i];

            // The per-entry cost is scaled by _num, e.g. produce_cost 30 with _num 3 removes 90 of
            // that type.
            this.RemoveResources(cost.cost_resource_type, cost.produce_cost * _num, _timeline);
        }
    }

    public void RemoveResources(EWCGResouceType _type, float _value, long _timeline)
    {
        // A zero amount returns before logging or notifying. A negative amount is not rejected
        // and, being negated below, raises the count.
        if (_value == 0)
            return;

        // There is no sufficiency check or floor here: removing 50 from a confirmed 30 leaves -20.
        this.addValue(_type,-_value, _timeline );

        // The notification carries the displayed int value after the change and the positive
        // amount removed, with REDUCE as the direction.
        WCGResourceCountChgMonoTask.dealAction(this, _type, EWCGResourceTipType.REDUCE,this.GetViewValue(_type), _value);
    }

    /// <summary>
    /// 扣除资源
    /// </summary>
    /// <param name="_costList"></param>
    public void RemoveResources(List<WCGActorCost> _costList, DLMapPos _pos, WCGActorRefObj _actorRef, long _timeline)
    {
        WCGActorCost cost = null;
        for (int i = 0, iMax = _costList.Count; i < iMax; ++i)
        {
            cost = _costList[i];

            this.RemoveResources(cost.cost_resource_type, cost.produce_cost, _pos, _actorRef, _timeline);
        }
    }

    public void RemoveResources(EWCGResouceType _type, float _value, DLMapPos _pos, WCGActorRefObj _actorRef, long _timeline)
    {
        if (_value == 0)
            return;

        this.addValue(_type, -_value, _timeline);

        // The floating tip is shown only when this manager's team is the battle manager's
        // SelfTeam; its height comes from _actorRef.head_height, and the amount is cast to int and
        // negated, e.g. 12.8 becomes -12.
        if (this._m_btTeam == this._m_btTeam.BattleMgr.SelfTeam)
        {
            WCGStageShowResourceInfoMonoTask.dealAction(EWCGResourceTipType.ADD, _type, -(int)_value, _pos.x, _actorRef.head_height, _pos.z, _timeline);
        }

        WCGResourceCountChgMonoTask.dealAction(this, _type, EWCGResourceTipType.REDUCE, this.GetViewValue(_type), _value);
    }

    /// <summary>
    /// 扣除资源
    /// </summary>
    /// <param name="_costList"></param>
    public void RemoveResources(List<WCGActorCost> _costList, Vector3 _pos, long _timeline)
    {
        WCGActorCost cost = null;
        for (int i = 0, iMax = _costList.Count; i < iMax; ++i)
        {
            cost = _costList[i];

            this.RemoveResources(cost.cost_resource_type, cost.produce_cost, _pos, _timeline);
        }
    }

    public void RemoveResources(EWCGResouceType _type, float _value, Vector3 _pos, long _timeline)
    {
        if (_value == 0)
            return;

        this.addValue(_type, -_value, _timeline);

        // Same SelfTeam gate as the map-position overload, but the tip is placed at the given
        // world position, using its y as the height.
        if (this._m_btTeam == this._m_btTeam.BattleMgr.SelfTeam)
        {
            WCGStageShowResourceInfoMonoTask.dealAction(EWCGResourceTipType.REDUCE, _type, -(int)_value, _pos.x, _pos.y, _pos.z, _timeline);
        }

        WCGResourceCountChgMonoTask.dealAction(this, _type, EWCGResourceTipType.REDUCE, this.GetViewValue(_type), _value);
    }

    /// <summary>
    /// 扣除资源
    /// </summary>
    /// <param name="_costList"></param>
    public void RemoveResources(List<WCGActorCost> _costList, WCGActorView _target, long _timeline)
    {
        WCGActorCost cost = null;
        for (int i = 0, iMax = _costList.Count; i < iMax; ++i)
        {
            cost = _costList[i];

            this.RemoveResources(cost.cost_resource_type, cost.produce_cost, _target, _timeline);
        }
    }

    public void RemoveResources(EWCGResouceType _type, float _value, WCGActorView _target, long _timeline)
    {
        if (_value == 0)
            return;

        this.addValue(_type, -_value, _timeline);

        // A null view only skips the tip; the count is still changed and the change still
        // reported.
        if (_target != null)
        {
            _target.showResourceInfo(EWCGResourceTipType.REDUCE, _type, -(int)_value, _timeline);
        }

        WCGResourceCountChgMonoTask.dealAction(this, _type, EWCGResourceTipType.REDUCE, this.GetViewValue(_type), _value);
    }
    #endregion

    #region 增加资源
    /// <summary>
    /// 增加资源
    /// </summary>
    /// <param name="_costList"></param>
    public void AddResources(List<WCGActorCost> _costList, long _timeline)
    {
        WCGActorCost cost = null;
        for (int i = 0, iMax = _costList.Count; i < iMax; ++i)
        {
            cost = _costList[i];

            this.AddResources(cost.cost_resource_type, cost.produce_cost, _timeline);
        }
    }

    /// <summary>
    /// 增加资源
    /// </summary>
    /// <param name="_costList"></param>
    public void AddResources(List<WCGActorCost> _costList, int _num, long _timeline)
    {
        WCGActorCost cost = null;
        for (int i = 0, iMax = _costList.Count; i < iMax; ++i)
        {
            cost = _costList[i];

            this.AddResources(cost.cost_resource_type, cost.produce_cost * _num, _timeline);
        }
    }

    public void AddResources(EWCGResouceType _type, float _value, long _timeline)
    {
        if (_value == 0)
            return;

        // Mirrors the plain removal overload with a positive delta and ADD as the direction.
        this.addValue(_type, _value, _timeline );

        WCGResourceCountChgMonoTask.dealAction(this, _type, EWCGResourceTipType.ADD, this.GetViewValue(_type), _value);
    }

    /// <summary>
    /// 增加资源
    /// </summary>
    /// <param name="_costList"></param>
    public void AddResources(List<WCGActorCost> _costList, DLMapPos _pos, WCGActorRefObj _actorRef, long _timeline)
    {
        WCGActorCost cost = null;
        for (int i = 0, iMax = _costList.Count; i < iMax; ++i)
        {
            cost = _costList[i];

            this.AddResources(cost.cost_resource_type, cost.produce_cost, _pos, _actorRef, _timeline);
        }
    }

    /// <summary>
    /// Every Add/Remove overload changes the confirmed count only through here; the Operation
    /// methods bypass it and never log.
    /// </summary>
    private void addValue( EWCGResouceType _type, float _value , long _timeline)
    {
        this._m_lResourceCountList[(int)_type] += _value;

        // Logging depends on the debug flag of the game setting reached through the WCGGame
        // singleton's main camera.
        if (WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.showDebug)
        {
            // The logged final value is the confirmed count after the change, formatted to two
            // decimals, so it excludes the operation offset.
            string log = string.Format("队伍资源变化 ,队伍ID:{0},资源类型:{1},变化值:{2:F2},最终值:{3:F2}", _m_btTeam.GroupObj.id, _type.ToString(), _value, GetValue(_type));
            StringLog.AddLog(_timeline, log);
        }
    }

    public void AddResources(EWCGResouceType _type, float _value, DLMapPos _pos, WCGActorRefObj _actorRef, long _timeline)
    {
        if (_value == 0)
            return;

        this.addValue(_type, _value, _timeline);

        // Tip amount is truncated to int, e.g. an added 7.9 shows as 7.
        if ( this._m_btTeam == this._m_btTeam.BattleMgr.SelfTeam )
        {
            WCGStageShowResourceInfoMonoTask.dealAction(EWCGResourceTipType.ADD, _type, (int)_value, _pos.x, _actorRef.head_height, _pos.z, _timeline);
        }

        WCGResourceCountChgMonoTask.dealAction(this, _type, EWCGResourceTipType.ADD, this.GetViewValue(_type), _value);
    }

    /// <summary>
    /// 增加资源
    /// </summary>
    /// <param name="_costList"></param>
    public void AddResources(List<WCGActorCost> _costList, Vector3 _pos, long _timeline)
    {
        WCGActorCost cost = null;
        for (int i = 0, iMax = _costList.Count; i < iMax; ++i)
        {
            cost = _costList[i];

            this.AddResources(cost.cost_resource_type, cost.produce_cost, _pos, _timeline);
        }
    }

    public void AddResources(EWCGResouceType _type, float _value, Vector3 _pos, long _timeline)
    {
        if (_value == 0)
            return;

        this.addValue(_type, _value, _timeline);

        if (this._m_btTeam == this._m_btTeam.BattleMgr.SelfTeam)
        {
            WCGStageShowResourceInfoMonoTask.dealAction(EWCGResourceTipType.ADD, _type, (int)_value, _pos.x, _pos.y, _pos.z, _timeline);
        }

        WCGResourceCountChgMonoTask.dealAction(this, _type, EWCGResourceTipType.ADD, this.GetViewValue(_type), _value);
    }

    /// <summary>
    /// 增加资源
    /// </summary>
    /// <param name="_costList"></param>
    public void AddResources(List<WCGActorCost> _costList, WCGActorView _target, long _timeline)
    {
        WCGActorCost cost = null;
        for (int i = 0, iMax = _costList.Count; i < iMax; ++i)
        {
            cost = _costList[i];

            // Entries go through the time-only overload, so no SelfTeam floating tip is shown; the
            // view's tip is shown here per entry with the raw float cost, and, because the zero
            // check lives in AddResources, also for zero-cost entries.
            this.AddResources(cost.cost_resource_type, cost.produce_cost, _timeline);

            if (_target != null)
            {
                _target.showResourceInfo(EWCGResourceTipType.ADD, cost.cost_resource_type, cost.produce_cost, _timeline);
            }
        }
    }
    #endregion

    #region 判断资源是否足够
    /// <summary>
    /// 资源是否足够
    /// </summary>
    /// <param name="_costList"></param>
    /// <returns></returns>
    public bool Enough(List<WCGActorCost> _costList)
    {
        // Checks confirmed counts only and stops at the first shortfall; an empty list returns
        // true. Entries are checked one by one, not summed per type, so two gold entries of 30
        // pass with 40 gold.
        for (int i = 0; i < _costList.Count; ++i)
        {
            WCGActorCost cost = _costList[i];

            if (this.GetValue(cost.cost_resource_type) < cost.produce_cost)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// 资源是否足够
    /// </summary>
    /// <param name="_costList"></param>
    /// <returns></returns>
    public bool Enough(List<WCGActorCost> _costList, int _count)
    {
        for (int i = 0; i < _costList.Count; ++i)
        {
            WCGActorCost cost = _costList[i];

            // Each cost is multiplied by _count before comparing, e.g. cost 20 with _count 3 needs
            // 60.
            if (this.GetValue(cost.cost_resource_type) < cost.produce_cost * _count)
            {
                return false;
            }
        }

        return true;
    }
    #endregion

    #region 操作临时资源-扣除资源
    /// <summary>
    /// 显示资源
    /// </summary>
    /// <returns></returns>
    private int GetViewValue(EWCGResouceType _type)
    {
        // Sums confirmed count and operation offset and truncates toward zero: confirmed 10.7 with
        // offset -3 gives 7.7, shown as 7.
        return (int)( this._m_lResourceCountList[(int)_type] + this._m_lOperationResourceCountList[(int)_type]);
    }

    /// <summary>
    /// 扣除资源
    /// </summary>
    /// <param name="_costList"></param>
    public void RemoveOperationResources(List<WCGActorCost> _costList)
    {
        WCGActorCost cost = null;
        for (int i = 0, iMax = _costList.Count; i < iMax; ++i)
        {
            cost = _costList[i];

            this.RemoveOperationResources(cost.cost_resource_type, cost.produce_cost);
        }
    }

    /// <summary>
    /// 扣除资源
    /// </summary>
    /// <param name="_costList"></param>
    public void RemoveOperationResources(List<WCGActorCost> _costList, int _num)
    {
        WCGActorCost cost = null;
        for (int i = 0, iMax = _costList.Count; i < iMax; ++i)
        {
            cost = _costList[i];

            this.RemoveOperationResources(cost.cost_resource_type, cost.produce_cost * _num);
        }
    }

    public void RemoveOperationResources(EWCGResouceType _type, float _value)
    {
        if (_value == 0)
            return;

        // Only the offset changes, so GetValue and Enough are unaffected while the displayed value
        // and OperationEnough drop by the amount.
        this._m_lOperationResourceCountList[(int)_type] -= _value;

        WCGResourceCountChgMonoTask.dealAction(this, _type, EWCGResourceTipType.REDUCE, this.GetViewValue(_type), _value);
    }
    #endregion

    #region 操作临时资源-增加资源
    /// <summary>
    /// 增加资源
    /// </summary>
    /// <param name="_costList"></param>
    public void AddOperationResources(List<WCGActorCost> _costList)
    {
        WCGActorCost cost = null;
        for (int i = 0, iMax = _costList.Count; i < iMax; ++i)
        {
            cost = _costList[i];

            this.AddOperationResources(cost.cost_resource_type, cost.produce_cost);
        }
    }

    /// <summary>
    /// 增加资源
    /// </summary>
    /// <param name="_costList"></param>
    public void AddOperationResources(List<WCGActorCost> _costList, int _num)
    {
        WCGActorCost cost = null;
        for (int i = 0, iMax = _costList.Count; i < iMax; ++i)
        {
            cost = _costList[i];

            this.AddOperationResources(cost.cost_resource_type, cost.produce_cost * _num);
        }
    }

    public void AddOperationResources(EWCGResouceType _type, float _value)
    {
        if (_value == 0)
            return;

        // Raises the offset, and with it the displayed value, leaving the confirmed count as it
        // is.
        this._m_lOperationResourceCountList[(int)_type] += _value;

        WCGResourceCountChgMonoTask.dealAction(this, _type, EWCGResourceTipType.ADD, this.GetViewValue(_type), _value);
    }
    #endregion

    #region 操作临时资源-判断资源是否足够
    /// <summary>
    /// 清空资源数据(包括临时数据)
    /// </summary>
    public void resetResourceInfo()
    {
        // Zeroes both the confirmed counts and the offsets without raising any change
        // notification.
        for ( int i = 0; i < g_ResourceTypeCount;++i)
        {
            _m_lResourceCountList[i] = 0;
            _m_lOperationResourceCountList[i] = 0;
        }
    }

    public List<EWCGResouceType> notEnoughResouceType(List<WCGActorCost> _costList)
    {
        // The shared list is cleared on every call, so a list returned earlier is emptied and
        // refilled by the next call.
        _m_tempResType.Clear();
        for (int i = 0; i < _costList.Count; ++i)
        {
            WCGActorCost cost = _costList[i];

            // Compares the truncated displayed value, so confirmed 5.9 against cost 5.5 counts as
            // short because 5 is less than 5.5.
            if (this.GetViewValue(cost.cost_resource_type) < cost.produce_cost)
            {
                _m_tempResType.Add(cost.cost_resource_type);
            }
        }

        return _m_tempResType;
    }

    /// <summary>
    /// 资源是否足够
    /// </summary>
    /// <param name="_costList"></param>
    /// <returns></returns>
    public bool OperationEnough(List<WCGActorCost> _costList)
    {
        for (int i = 0; i < _costList.Count; ++i)
        {
            WCGActorCost cost = _costList[i];

            // Unlike Enough, the displayed value including the offset is used, and it is truncated
            // to int before comparing.
            if (this.GetViewValue(cost.cost_resource_type) < cost.produce_cost)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// 资源是否足够
    /// </summary>
    /// <param name="_costList"></param>
    /// <returns></returns>
    public bool OperationEnough(List<WCGActorCost> _costList, int _count)
    {
        for (int i = 0; i < _costList.Count; ++i)
        {
            WCGActorCost cost = _costList[i];

            if (this.GetViewValue(cost.cost_resource_type) < cost.produce_cost * _count)
            {
                return false;
            }
        }

        return true;
    }

    public bool OperationEnough(EWCGResouceType _type, float _value)
    {
        // The int displayed value is compared with a float, e.g. displayed 4 against 4.5 returns
        // false.
        if (GetViewValue(_type) >= _value)
            return true;

        return false;
    }
    #endregion
}
