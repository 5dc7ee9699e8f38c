/*
 * Computes float values for auto-battle variable expressions. A WCGABVariableGroupObj is either a
 * leaf holding one variable or a node whose children form a list. A list is folded left to right,
 * with each entry combined into a running total by its calType. Leaves go to the ABVariableDealer
 * registered for their variable type. The dealers below return a constant, a random value, an
 * indexed auto-battle value, a count of actors around a position or a team skill cost, and the
 * position dealer calls back into this class for its coordinates.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WCGABVariableDeal : WCGSingleton<WCGABVariableDeal>
{
    private ABVariableDealer[] dealerList;
    public WCGABVariableDeal()
    {
        int count = Enum.GetValues(typeof(EWCGABVariableType)).Length;
        // The array is indexed by the variable type's integer value, and a later registration for
        // the same type overwrites the earlier one.
        dealerList = new ABVariableDealer[count];

        RegDealer(new ABNumVariableDealer());
        RegDealer(new ABValueVariableDealer());
        RegDealer(new ABRndVariableDealer());
        RegDealer(new ABCSCountVariableDealer());
        RegDealer(new ABVariableTeamSkillCostDealer());
    }

    public void RegDealer(ABVariableDealer _dealer)
    {
        if (_dealer == null)
        {
            return;
        }
        dealerList[(int)_dealer.VariableType] = _dealer;
    }
    private float CalculateVariableResult(WCGAutoBattle _ab, _AWCGBasicABVariableObj _obj)
    {
        // A null variable, or an unregistered type (which is also logged), counts as 0.
        if (_obj == null)
        {
            return 0;
        }

        ABVariableDealer dealer = dealerList[(int)_obj.variableType];
        if (dealer == null)
        {
            Debug.LogError("处理器没有注册:" + _obj.variableType);
            return 0;
        }
        return dealer.VariableValue(_ab, _obj);
    }

    public float CalculateVariableResult(WCGAutoBattle _ab, List<WCGABVariableGroupObj> _groupList)
    {
        if (_groupList == null || _groupList.Count <= 0)
        {
            return 0;
        }

        // The total starts at 0 and operators have no precedence. [ADD 3, MUL 4, SUB 2] gives
        // 0+3=3, 3*4=12, 12-2=10. A MUL or DIV as the first entry leaves 0, or NaN when dividing 0
        // by 0.
        float result = 0;
        WCGABVariableGroupObj groupObj = null;
        for (int i = 0; i < _groupList.Count; i++)
        {
            groupObj = _groupList[i];
            if (groupObj == null)
            {
                continue;
            }
            if (groupObj.calType == EWCGABVariableCalType.ADD || groupObj.calType == EWCGABVariableCalType.NONE)
            {
                result += CalculateVariableResult(_ab, groupObj);
            }
            else if (groupObj.calType == EWCGABVariableCalType.SUB)
            {
                result -= CalculateVariableResult(_ab, groupObj);
            }
            else if (groupObj.calType == EWCGABVariableCalType.MUL)
            {
                result *= CalculateVariableResult(_ab, groupObj);
            }
            else if (groupObj.calType == EWCGABVariableCalType.DIV)
            {
                // This is float division, so a divisor of 0 gives infinity or NaN rather than
                // throwing. An entry with any other calType is skipped.
                result /= CalculateVariableResult(_ab, groupObj);
            }
        }
        return result;
    }

    public float CalculateVariableResult(WCGAutoBattle _ab, WCGABVariableGroupObj _groupObj)
    {
        if (_groupObj == null || !_groupObj.hasVariable())
        {
            return 0;
        }
        // Children take precedence, so when any exist the group's own variableObj is ignored.
        if (_groupObj.childGroupList.Count > 0)
        {
            return CalculateVariableResult(_ab, _groupObj.childGroupList);
        }
        else
        {
            return CalculateVariableResult(_ab, _groupObj.variableObj.variableInfo);
        }
    }
}


// ---------------------- 需处理变量 添加在此行以下
public class ABNumVariableDealer : ABVariableDealer
{
    public override EWCGABVariableType VariableType
    {
        get
        {
            return EWCGABVariableType.NUM;
        }
    }

    public override float VariableValue(WCGAutoBattle _ab, _AWCGBasicABVariableObj _obj)
    {
        return (_obj as WCGABVariableNum).Value;
    }
}
public class ABRndVariableDealer : ABVariableDealer
{
    public override EWCGABVariableType VariableType
    {
        get
        {
            return EWCGABVariableType.RND;
        }
    }

    public override float VariableValue(WCGAutoBattle _ab, _AWCGBasicABVariableObj _obj)
    {
        // Returns a random value from 0 up to the configured maxValue, so repeated evaluations of
        // the same expression can differ.
        return UnityEngine.Random.Range(0, (_obj as WCGABVariableRnd).maxValue);
    }
}
public class ABValueVariableDealer : ABVariableDealer
{

    public override EWCGABVariableType VariableType
    {
        get
        {
            return EWCGABVariableType.AB_VALUE;
        }
    }

    public override float VariableValue(WCGAutoBattle _ab, _AWCGBasicABVariableObj _obj)
    {
        var _info = _obj as WCGABVariableABValue;
        return _ab[_info.index];
    }

}
public class ABCSCountVariableDealer : ABVariableDealer
{
    public override EWCGABVariableType VariableType
    {
        get
        {
            return EWCGABVariableType.POS_CS_C;
        }
    }

    public override float VariableValue(WCGAutoBattle _ab, _AWCGBasicABVariableObj _obj)
    {
        var _info = _obj as WCGABVariablePosCSCount;
        // The coordinates are expressions themselves, rounded to the nearest integer.
        // Mathf.RoundToInt sends .5 to the even neighbour, so 2.5 becomes 2.
        int _posX = Mathf.RoundToInt(WCGSingleton<WCGABVariableDeal>.instance.CalculateVariableResult(_ab, _info.PosX));
        int _posZ = Mathf.RoundToInt(WCGSingleton<WCGABVariableDeal>.instance.CalculateVariableResult(_ab, _info.PosZ));
        DLMapPos _pos = new DLMapPos(_posX, _posZ);
        int _num = 0;
        
        // popActorList supplies candidates near the position, which are then filtered. Dead actors
        // are skipped, as are actors whose team lacks the configured relation to the auto battle's
        // team. Actors outside Distance are also skipped; its square is passed too, for example 3
        // and 9. The rest count only if the single-actor condition holds.
        List<WCGActorLogic> _actorList = _ab.Team.BattleMgr.areaMgr.popActorList(_pos, _info.Distance);

        for (int i = 0; i < _actorList.Count; i++)
        {
            WCGActorLogic _actor = _actorList[i];
            if (_actor.IsDeath())
            {
                continue;
            }
            if (!WCGBattleCommon.IsRelationship(_ab.Team, _actor.BelongTeam, _info.RelationType))
            {
                continue;
            }
            if (!WCGBattleCommon.IsInSqrRange(_pos, _actor.CenterPos, _info.Distance, _info.Distance * _info.Distance))
            {
                continue;
            }
            if (WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(_info.Condition, _actor, null, 0))
            {
                _num++;
            }
        }
        return _num;
    }
}
public class ABVariableTeamSkillCostDealer : ABVariableDealer
{
    public override EWCGABVariableType VariableType
    {
        get
        {
            return EWCGABVariableType.TS_COST;
        }
    }
    public override float VariableValue(WCGAutoBattle _ab, _AWCGBasicABVariableObj _obj)
    {
        var info = _obj as WCGABVariableTeamSkillCost;
        TeamSkillObj skill = _ab.Team.SkillMgr.GetSkill(info.TeamSkillID);
        if (skill == null)
        {
            // A missing skill throws instead of returning a value, so the whole expression
            // evaluation stops.
            throw new Exception(string.Format("can not get team skill object of team skill id {0}", info.TeamSkillID));
        }
        if (skill.CanFreeUse())
        {
            return 0;
        }
        if (!skill.isCdEnable())
        {
            // While the cooldown check fails, the cost is float.MaxValue, so an SMA or SMA_E
            // comparison against any finite value in ABSeniorCompareDealer is false.
            return float.MaxValue;
        }
        if (skill.costType == info.ResouceType)
        {
            return skill.reset_cost;
        }
        // A skill whose costType differs from the requested resource costs 0 for that resource.
        return 0;
    }
}
// ---------------------- 需处理变量 添加在此行以上
