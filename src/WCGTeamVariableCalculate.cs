/*
 * Computes float values for team variables, as used by the senior-compare team condition. A
 * variable group either holds child groups, which are evaluated as a list, or a single variable,
 * whose type selects a dealer from an array indexed by the type's int value. A list is folded from
 * left to right starting at zero, with each entry applying its own operator. Dealers return a
 * constant, a random draw, or a property, value or resource of the team, its camp, another team or
 * a camp looked up by id.
 */
using UnityEngine;
using System.Collections.Generic;

public class WCGTeamVariableDeal : WCGSingleton<WCGTeamVariableDeal>
{
    #region Constructor

    private _TeamVariableDealer[] dealerList;
    public WCGTeamVariableDeal()
    {
        int _typeCnt = System.Enum.GetValues(typeof(EWCGTeamVariableType)).Length;
        // The array needs one slot per enum member and enum values running from zero without gaps.
        dealerList = new _TeamVariableDealer[_typeCnt];

        RegDealer(new _TeamNumVariableDealer());
        RegDealer(new _TeamValueVariableDealer());
        RegDealer(new _TeamProVariableDealer());
        RegDealer(new _TeamRndVariableDealer());
        RegDealer(new _SpecialGroupPropertyVariableDealer());
        RegDealer(new _SpecialGroupValueVariableDealer());
        RegDealer(new _CampPropertyVariableDealer());

        RegDealer(new _SpecialGroupResourceVariableDealer());
        RegDealer(new _SpecialCampResourceVariableDealer());
        RegDealer(new _AllTeamValueVariableDealer());
        RegDealer(new _AvgTeamValueVariableDealer());
    }

    #endregion

    /// <summary>
    /// Public, unlike the other managers' RegDealer, so code elsewhere can add or replace a dealer;
    /// a later registration for the same VariableType wins.
    /// </summary>
    public void RegDealer(_TeamVariableDealer _dealer)
    {
        if (_dealer == null)
        {
            return;
        }

        dealerList[(int)_dealer.VariableType] = _dealer;
    }

    #region 计算过程

    /// <summary>
    /// A null variable or an unregistered type yields 0, so bad data shows up as zero in arithmetic
    /// rather than as a failure; the missing dealer is also logged.
    /// </summary>
    private float CalculateVariableResult(WCGBattleTeam _team,_AWCGBasicTeamVariableObj _obj,long _timeline)
    {
        if (_obj == null)
        {
            return 0;
        }

        _TeamVariableDealer _dealer = dealerList[(int)_obj.variableType];
        if (_dealer == null)
        {
            Debug.LogError("处理器没有注册:" + _obj.variableType);
            return 0;
        }

        return _dealer.VariableValue(_team,_obj,_timeline);
    }

    /// <summary>
    /// There is no operator precedence: [ADD 2, ADD 3, MUL 4] gives ((0+2)+3)*4 = 20, not 14. A
    /// list that starts with MUL or DIV gives 0 for its first step, since the fold starts at 0.
    /// Entries with any other calType are skipped, and a null or empty list gives 0.
    /// </summary>
    public float CalculateVariableResult(WCGBattleTeam _team, List<WCGTeamVariableGroupObj> _groupList, long _timeline)
    {
        if(_groupList == null || _groupList.Count <= 0)
        {
            return 0;
        }

        float _result = 0.0f;
        WCGTeamVariableGroupObj _obj = null;
        for(int i = 0; i < _groupList.Count; ++i)
        {
            _obj = _groupList[i];
            if (_obj == null)
            {
                continue;
            }

            if (_obj.calType == EWCGTeamVariableCalType.ADD || _obj.calType == EWCGTeamVariableCalType.NONE)
            {
                _result += CalculateVariableResult(_team, _obj,_timeline);
            }
            else if (_obj.calType == EWCGTeamVariableCalType.SUB)
            {
                _result -= CalculateVariableResult(_team, _obj, _timeline);
            }
            else if (_obj.calType == EWCGTeamVariableCalType.MUL)
            {
                _result *= CalculateVariableResult(_team, _obj,_timeline);
            }
            else if (_obj.calType == EWCGTeamVariableCalType.DIV)
            {
                // This is float division, so a zero divisor gives infinity or NaN instead of
                // throwing.
                _result /= CalculateVariableResult(_team, _obj,_timeline);
            }
        }

        return _result;
    }

    public float CalculateVariableResult(WCGBattleTeam _team, WCGTeamVariableGroupObj _groupObj, long _timeline)
    {
        if (_groupObj == null || !_groupObj.hasVariable())
        {
            return 0;
        }

        // Child groups take precedence over the group's own variableObj.
        if (_groupObj.childGroupList.Count > 0)
        {
            return CalculateVariableResult(_team,_groupObj.childGroupList,_timeline);
        }

        return CalculateVariableResult(_team, _groupObj.variableObj.variableInfo,_timeline);
    }
    #endregion
}

public abstract class _TeamVariableDealer
{
    #region 属性

    /// <summary>
    /// 当前处理的条件类型
    /// </summary>
    public abstract EWCGTeamVariableType VariableType { get; }
    #endregion

    #region 方法

    /// <summary>
    /// 得到数值
    /// </summary>
    public abstract float VariableValue(WCGBattleTeam _team,_AWCGBasicTeamVariableObj _obj,long _timeline);
    #endregion
}

public class _TeamNumVariableDealer : _TeamVariableDealer
{
    #region 属性

    public override EWCGTeamVariableType VariableType
    {
        get
        {
            return EWCGTeamVariableType.NUM;
        }
    }
    #endregion

    #region 处理过程

    public override float VariableValue(WCGBattleTeam _team, _AWCGBasicTeamVariableObj _obj, long _timeline)
    {
        WCGTeamVariableNum _num = _obj as WCGTeamVariableNum;
        // Returns the configured constant unchanged.
        return _num.Value;
    }
    #endregion
}

public class _TeamRndVariableDealer : _TeamVariableDealer
{
    #region 属性

    public override EWCGTeamVariableType VariableType
    {
        get
        {
            return EWCGTeamVariableType.RND;
        }
    }
    #endregion

    #region 处理过程

    public override float VariableValue(WCGBattleTeam _team, _AWCGBasicTeamVariableObj _obj, long _timeline)
    {
        WCGTeamVariableRnd _rnd = _obj as WCGTeamVariableRnd;
        // The draw goes through BattleMgr with the timeline, and each evaluation draws again, so
        // two reads of the same variable can differ.
        return _team.BattleMgr.Random(_rnd.maxValue,_timeline);
    }
    #endregion
}

public class _TeamProVariableDealer : _TeamVariableDealer
{
    #region TeamConditionDealer

    public override EWCGTeamVariableType VariableType
    {
        get
        {
            return EWCGTeamVariableType.TEAM_PRO;
        }
    }

    public override float VariableValue(WCGBattleTeam _team, _AWCGBasicTeamVariableObj _obj, long _timeline)
    {
        WCGTeamVariableTeamPro _pro = _obj as WCGTeamVariableTeamPro;
        // Reads a property of the evaluating team itself.
        return _team.GetProperty(_pro.PropertyType);
    }
    #endregion
}

public class _CampPropertyVariableDealer : _TeamVariableDealer
{
    public override EWCGTeamVariableType VariableType
    {
        get
        {
            return EWCGTeamVariableType.CAMP_PRO;
        }
    }

    public override float VariableValue(WCGBattleTeam _team, _AWCGBasicTeamVariableObj _obj, long _timeline)
    {
        WCGTeamVariableCampValue _num = _obj as WCGTeamVariableCampValue;

        // With TargetType NONE the camp is looked up by CampID, and an unknown id gives 0. Any
        // other TargetType reads the evaluating team's own camp and ignores CampID.
        if (_num.TargetType == EWCGEffectTargetType.NONE)
        {
            WCGBattleCampInfo _camp = _team.BattleMgr.getCampById(_num.CampID);
            if (_camp != null)
            {
                return _camp.GetProperty(_num.ValueType);
            }
            else
            {
                return 0;
            }
        }

        return _team.campInfo.GetProperty(_num.ValueType);
    }
}

public class _TeamValueVariableDealer : _TeamVariableDealer
{
    #region TeamConditionDealer

    public override EWCGTeamVariableType VariableType
    {
        get
        {
            return EWCGTeamVariableType.TEAM_VALUE;
        }
    }

    public override float VariableValue(WCGBattleTeam _team, _AWCGBasicTeamVariableObj _obj, long _timeline)
    {
        WCGTeamVariableTeamValue _tvalue = _obj as WCGTeamVariableTeamValue;
        // Reads a value of the evaluating team, as distinct from its properties.
        return _team.GetValue(_tvalue.ValueType);
    }
    #endregion
}

public class _SpecialGroupPropertyVariableDealer : _TeamVariableDealer
{
    public override EWCGTeamVariableType VariableType
    {
        get
        {
            return EWCGTeamVariableType.SPE_GROUP_PRO;
        }
    }

    public override float VariableValue(WCGBattleTeam _team, _AWCGBasicTeamVariableObj _obj, long _timeline)
    {
        var _condition = _obj as WCGTeamVariableSpecialGroupPro;
        // groupId names another team in the same battle; if no such team exists the variable is 0.
        var _speTeam =  _team.BattleMgr.GetTeam(_condition.groupId);
        if (_speTeam == null)
        {
            return 0;
        }

        return _speTeam.GetProperty(_condition.propertyType);
    }
}

public class _SpecialGroupValueVariableDealer : _TeamVariableDealer
{
    public override EWCGTeamVariableType VariableType
    {
        get
        {
            return EWCGTeamVariableType.SPE_GROUP_VALUE;
        }
    }

    public override float VariableValue(WCGBattleTeam _team, _AWCGBasicTeamVariableObj _obj, long _timeline)
    {
        var _condition = _obj as WCGTeamVariableSpecialGroupValue;
        var _speTeam = _team.BattleMgr.GetTeam(_condition.groupId);
        if (_speTeam == null)
        {
            return 0;
        }

        // Reads a value of the team named by groupId, not of the evaluating team.
        return _speTeam.GetValue(_condition.valueType);
    }
}

public class _SpecialGroupResourceVariableDealer : _TeamVariableDealer
{
    public override EWCGTeamVariableType VariableType
    {
        get
        {
            return EWCGTeamVariableType.SPE_GROUP_RES;
        }
    }

    public override float VariableValue(WCGBattleTeam _team, _AWCGBasicTeamVariableObj _obj, long _timeline)
    {
        var _condition = _obj as WCGTeamVariableTeamRes;
        var _speTeam = _team.BattleMgr.GetTeam(_condition.groupId);
        if (_speTeam == null)
        {
            return 0;
        }

        // Reads from the other team's ResourceMgr rather than from its values or properties.
        return _speTeam.ResourceMgr.GetValue(_condition.valueType);
    }
}

public class _SpecialCampResourceVariableDealer : _TeamVariableDealer
{
    public override EWCGTeamVariableType VariableType
    {
        get
        {
            return EWCGTeamVariableType.CAMP_RES;
        }
    }

    public override float VariableValue(WCGBattleTeam _team, _AWCGBasicTeamVariableObj _obj, long _timeline)
    {
        var _condition = _obj as WCGTeamVariableCampRes;

        // The camp is always found by campId, whatever the evaluating team's own camp is; an
        // unknown id gives 0.
        WCGBattleCampInfo _camp = _team.BattleMgr.getCampById(_condition.campId);
        if (_camp != null)
        {
            return _camp.ResourceMgr.GetValue(_condition.valueType);
        }
        else
        {
            return 0;
        }
    }
}
