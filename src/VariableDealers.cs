/*
 * Evaluates configured effect formulas to a single float by sending each variable to a handler
 * chosen by its variable type. The singleton keeps one VariableDealer per EWCGVariableType in an
 * array indexed by the enum's integer value, filled in the constructor. A formula is a tree of
 * WCGVariableGroupObj: a group with children is folded through the list overload, and a leaf
 * group's variable object goes to the private overload, which looks up the dealer and asks it for
 * the number. Each dealer casts the object to its own concrete type and reads a value from an
 * actor, a team, a camp, the battle manager or the caller's variable info, returning 0 when that
 * lookup finds nothing.
 */
using System;
using System.Diagnostics;
using UnityEngine;
using Debug = UnityEngine.Debug;
using System.Collections.Generic;



/// 变量处理管理器
public class WCGVariableDeal : WCGSingleton<WCGVariableDeal>
{
    /// 各种变量处理器列表
    VariableDealer[] dealerList;

    public WCGVariableDeal()
    {
        // The array has one slot per enum member, so RegDealer and the lookup only stay in range
        // while every EWCGVariableType value lies between 0 and count - 1.
        int count = System.Enum.GetValues(typeof(EWCGVariableType)).Length;
        dealerList = new VariableDealer[count];

        // Registration order does not matter, because each dealer writes only the slot of its own
        // VariableType. Any type left without a dealer stays null, and the lookup logs an error
        // for it.
        RegDealer(new NumVariableDealer());
        RegDealer(new ProVariableDealer());
        RegDealer(new ValueVariableDealer());
        RegDealer(new BuffLayerVariableDealer());
        RegDealer(new BuffTypeLayerVariableDealer());
        RegDealer(new SpecialVariableDealer());
        RegDealer(new TeamProVariableDealer());
        RegDealer(new TeamValueVariableDealer());
        RegDealer(new CostVariableDealer());
        RegDealer(new RndVariableDealer());
        RegDealer(new AIValueVariableDealer());
        RegDealer(new SpecialGroupPropertyVariableDealer());
        RegDealer(new SpecialGroupValueVariableDealer());
        RegDealer(new CampPropertyVariableDealer());
        RegDealer(new SpecialGroupResourceVariableDealer());
        RegDealer(new SpecialCampResourceVariableDealer());
        RegDealer(new VarValueVariableDealer());
        RegDealer(new ActorValueVariableDealer());
        RegDealer(new BattleValueVariableDealer());
        RegDealer(new OwnerValueVariableDealer());
        RegDealer(new SpActorValueVariableDealer());
    }

    /// 注册处理器
    /// <param name="_dealer">Dealer.</param>
    public void RegDealer(VariableDealer _dealer)
    {
        // A null dealer is ignored without any message.
        if (_dealer == null)
        {
            return;
        }
        // Registering a second dealer for a type that is already filled replaces the first one.
        dealerList[(int)_dealer.VariableType] = _dealer;
    }

    /// 计算一个变量的值
    /// <param name="_caster">Caster.</param>
    /// <param name="_target">Target.</param>
    /// <param name="_obj">Obj.</param>
    private float CalculateVariableResult(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicVariableObj _obj, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        // A null variable gives 0. Inside a list fold that adds or subtracts nothing, but under
        // MUL it sets the running total to 0.
        if (_obj == null)
        {
            return 0;
        }
        // This cast assumes variableType is a valid enum value. A value outside the array's range
        // throws instead of reaching the null check below.
        VariableDealer dealer = dealerList[(int)_obj.variableType];
        if (dealer == null)
        {
            // An unregistered type is only logged, and it counts as 0 in the result.
            Debug.LogError("处理器没有注册:" + _obj.variableType);
            return 0;
        }
        return dealer.VariableValue(_caster, _target, _obj, _variableInfo, _timeline);
    }

    /// 计算一个变量列表值
    public float CalculateVariableResult(WCGActorLogic _caster, WCGActorLogic _target, List<WCGVariableGroupObj> _groupList, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        // A null or empty list gives 0.
        if (_groupList == null || _groupList.Count <= 0)
        {
            return 0;
        }

        // The fold starts at 0 and applies each item strictly left to right, with no operator
        // precedence. For example [ADD 5, MUL 3, SUB 2] goes 0+5=5, 5*3=15, 15-2=13. A list whose
        // first item is MUL or DIV therefore starts from 0*x or 0/x.
        float retValue = 0;
        WCGVariableGroupObj obj = null;
        for (int i = 0; i < _groupList.Count; ++i)
        {
            obj = _groupList[i];
            // Null entries are skipped and leave the running total unchanged.
            if (obj == null)
            {
                continue;
            }
            // NONE is handled exactly like ADD. A calType other than these five contributes
            // nothing.
            if (obj.calType == EWCGVariableCalType.ADD || obj.calType == EWCGVariableCalType.NONE)
            {
                // obj is a WCGVariableGroupObj, so this call resolves to the public group overload
                // and not to the private one. Nested groups are evaluated recursively, so a child
                // list acts like a parenthesised sub-expression.
                retValue += CalculateVariableResult(_caster, _target, obj, _variableInfo, _timeline);
            }
            else if (obj.calType == EWCGVariableCalType.SUB)
            {
                retValue -= CalculateVariableResult(_caster, _target, obj, _variableInfo, _timeline);
            }
            else if (obj.calType == EWCGVariableCalType.MUL)
            {
                retValue *= CalculateVariableResult(_caster, _target, obj, _variableInfo, _timeline);
            }
            else if (obj.calType == EWCGVariableCalType.DIV)
            {
                // This is float division, so a divisor of 0 gives Infinity, or NaN when the total
                // is also 0, rather than throwing.
                retValue /= CalculateVariableResult(_caster, _target, obj, _variableInfo, _timeline);
            }
        }

        return retValue;
    }

    /// 计算一个变量组值
    public float CalculateVariableResult(WCGActorLogic _caster, WCGActorLogic _target, WCGVariableGroupObj _groupObj, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        // A group that reports no variable contributes 0.
        if (_groupObj == null || !_groupObj.hasVariable())
        {
            return 0;
        }
        // Children take precedence: when the child list is non-empty, the group's own variableObj
        // is not read at all.
        if (_groupObj.childGroupList.Count > 0)
        {
            return CalculateVariableResult(_caster, _target, _groupObj.childGroupList, _variableInfo, _timeline);
        }
        // Here variableObj.variableInfo is the leaf variable object sent to the private
        // dispatcher. It is a different thing from the _variableInfo parameter, which is passed
        // through to the dealer unchanged.
        return CalculateVariableResult(_caster, _target, _groupObj.variableObj.variableInfo, _variableInfo, _timeline);
    }
}






/// 变量处理器
public abstract class VariableDealer
{
    /// <summary>
    /// This value is the dealer's array slot, so it must differ from every other registered
    /// dealer's type.
    /// </summary>
    public abstract EWCGVariableType VariableType { get; }

    /// <summary>
    /// Implementations receive an _obj whose runtime type matches their VariableType. The `as` cast
    /// in each implementation yields null on a mismatch, and the member access that follows then
    /// throws NullReferenceException. Returning 0 is the convention when a looked-up actor, team or
    /// camp is absent.
    /// </summary>
    public abstract float VariableValue(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicVariableObj _obj, WCGEffectVariableInfo _variableInfo, long _timeline);
}




/// 数字型
public class NumVariableDealer : VariableDealer
{
    public override EWCGVariableType VariableType { get { return EWCGVariableType.NUM; } }

    public override float VariableValue(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicVariableObj _obj, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGVariableNum theObj = _obj as WCGVariableNum;
        // The configured constant is returned as is, with no target lookup.
        return theObj.Value;
    }
}

public class RndVariableDealer : VariableDealer
{
    public override EWCGVariableType VariableType { get { return EWCGVariableType.RND; } }

    public override float VariableValue(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicVariableObj _obj, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGVariableRnd theObj = _obj as WCGVariableRnd;
		// The random value comes from the battle manager reached through the caster's team, with
		// maxValue and the timeline passed along, so _caster and its BelongTeam must be set.
		return _caster.BelongTeam.BattleMgr.Random(theObj.maxValue, _timeline);
    }
}



/// 属性值类型
public class ProVariableDealer : VariableDealer
{
    public override EWCGVariableType VariableType { get { return EWCGVariableType.PRO; } }

    public override float VariableValue(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicVariableObj _obj, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGVariablePro pObj = _obj as WCGVariablePro;
        // GetTarget picks the actor named by TargetType from the caster and the target. When it
        // finds none, the variable counts as 0.
        WCGActorLogic theTarget = WCGBattleCommon.GetTarget(_caster, _target, pObj.TargetType);
        if (theTarget == null)
        {
            return 0;
        }
        // This reads an actor property; ValueVariableDealer below reads the separate GetValue
        // table instead.
        float value = theTarget.GetProperty(pObj.PropertyType);
        return value;
    }
}




/// 系数值类型
public class ValueVariableDealer : VariableDealer
{
    public override EWCGVariableType VariableType { get { return EWCGVariableType.VALUE; } }

    public override float VariableValue(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicVariableObj _obj, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGVariableValue pObj = _obj as WCGVariableValue;
        // The same target resolution as the property dealer, but the coefficient table is read by
        // ValueType.
        WCGActorLogic theTarget = WCGBattleCommon.GetTarget(_caster, _target, pObj.TargetType);
        if (theTarget == null)
        {
            return 0;
        }
        float value = theTarget.GetValue(pObj.ValueType);
        return value;
    }
}



/// buff叠加层数类型
public class BuffLayerVariableDealer : VariableDealer
{
    public override EWCGVariableType VariableType { get { return EWCGVariableType.BUF_STACK; } }

    public override float VariableValue(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicVariableObj _obj, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGVariableBuffStack pObj = _obj as WCGVariableBuffStack;
        // This counts stacks of one specific buff id on the resolved actor.
        WCGActorLogic theTarget = WCGBattleCommon.GetTarget(_caster, _target, pObj.TargetType);
        if (theTarget == null)
        {
            return 0;
        }
        return theTarget.GetBuffLayer(pObj.BuffID);
    }
}



/// buff类型叠加层数类型
public class BuffTypeLayerVariableDealer : VariableDealer
{
    public override EWCGVariableType VariableType { get { return EWCGVariableType.BUF_TYPE_STACK; } }

    public override float VariableValue(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicVariableObj _obj, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGVariableBuffTypeStack pObj = _obj as WCGVariableBuffTypeStack;
        // The target is resolved first; unlike the BUF_STACK dealer, stacks are then summed per
        // buff group and not per single buff.
        WCGActorLogic theTarget = WCGBattleCommon.GetTarget(_caster, _target, pObj.TargetType);
        if (theTarget == null)
        {
            return 0;
        }
        // The buff type id is the buff group id, as in the BUF_T_STK condition.
        return theTarget.GetBuffGroupStacks(pObj.BuffTypeId);
    }
}



public class SpecialVariableDealer : VariableDealer
{
    public override EWCGVariableType VariableType { get { return EWCGVariableType.SPECIAL; } }

    public override float VariableValue(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicVariableObj _obj, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGVariableSpecial pObj = _obj as WCGVariableSpecial;
        // DISTANCE uses _caster and _target directly without GetTarget, so both must be non-null
        // here.
        if (pObj.SpecialVariableType == EWCGSpecialVariableType.DISTANCE)
        {
            return DLMapPos.Distance(_caster.CenterPos, _target.CenterPos);
        }
        else if (pObj.SpecialVariableType == EWCGSpecialVariableType.TIME)
        {
            // The processed logic time is divided by 1000f, so a value of 2500 becomes 2.5.
            return _caster.BelongTeam.BattleMgr.calculateProcessTime(_caster.BelongTeam.BattleMgr._logicTimeMS)/1000f;
        }
        // Any other special type yields 0.
        return 0;
    }
}


/// 势力属性
public class TeamProVariableDealer : VariableDealer
{
    public override EWCGVariableType VariableType { get { return EWCGVariableType.TEAM_PRO; } }

    public override float VariableValue(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicVariableObj _obj, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGVariableTeamPro pObj = _obj as WCGVariableTeamPro;
        WCGActorLogic theTarget = WCGBattleCommon.GetTarget(_caster, _target, pObj.TargetType);
        if (theTarget == null)
        {
            return 0;
        }
        // This reads the property of the resolved actor's whole team, not of the actor itself.
        float value = theTarget.BelongTeam.GetProperty(pObj.PropertyType);
        return value;
    }
}


/// 势力系数类型
public class TeamValueVariableDealer : VariableDealer
{
    public override EWCGVariableType VariableType { get { return EWCGVariableType.TEAM_VALUE; } }

    public override float VariableValue(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicVariableObj _obj, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGVariableTeamValue pObj = _obj as WCGVariableTeamValue;
        WCGActorLogic theTarget = WCGBattleCommon.GetTarget(_caster, _target, pObj.TargetType);
        if (theTarget == null)
        {
            return 0;
        }

        // This reads the coefficient table of the resolved actor's team by ValueType.
        float value = theTarget.BelongTeam.GetValue(pObj.ValueType);
        return value;
    }
}

/// 阵营属性类型
public class CampPropertyVariableDealer : VariableDealer
{
    public override EWCGVariableType VariableType { get { return EWCGVariableType.CAMP_PRO; } }

    public override float VariableValue(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicVariableObj _obj, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGVariableCampValue pObj = _obj as WCGVariableCampValue;
        // A configured CampID (target type NONE) looks the camp up regardless of caster or target;
        // every other target type uses the camp of the resolved actor's team.
        if (pObj.TargetType == EWCGEffectTargetType.NONE)
        {
            //null check
            WCGBattleCampInfo _camp = _caster.BelongTeam.BattleMgr.getCampById(pObj.CampID);
            // An unknown CampID gives 0.
            if (_camp == null)
            {
                return 0;
            }
            // The camp property is read with the ValueType field of the camp variable object.
            return _camp.GetProperty(pObj.ValueType);
        }
        else
        {
            WCGActorLogic theTarget = WCGBattleCommon.GetTarget(_caster, _target, pObj.TargetType);
            if (theTarget == null)
            {
                return 0;
            }
            //null check
            if(theTarget.BelongTeam.campInfo == null)
            {
                return 0;
            }
            // This is the same property read as above, on the camp of the resolved actor's team.
            return theTarget.BelongTeam.campInfo.GetProperty(pObj.ValueType);
        }
    }
}





/// 消耗值
public class CostVariableDealer : VariableDealer
{
    public override EWCGVariableType VariableType { get { return EWCGVariableType.COST; } }

    public override float VariableValue(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicVariableObj _obj, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGVariableCost pObj = _obj as WCGVariableCost;
        // The cost is looked up on the resolved actor's level data.
        WCGActorLogic theTarget = WCGBattleCommon.GetTarget(_caster, _target, pObj.TargetType);
        if (theTarget == null)
        {
            return 0;
        }

        WCGActorCost actorCost = null;
        // This is a linear scan of produce_cost in which the first entry whose resource type
        // matches wins. For example, with entries of types [A, B] and ResourceType B, the B
        // entry's produce_cost is returned, and with no match the result is 0.
        for (int i = 0; i < theTarget.ActorLevel.produce_cost.Count; ++i)
        {
            actorCost = theTarget.ActorLevel.produce_cost[i];
            if (actorCost.cost_resource_type == pObj.ResourceType)
            {
                return actorCost.produce_cost;
            }
        }
        return 0;
    }
}





/// AI值
public class AIValueVariableDealer : VariableDealer
{
    public override EWCGVariableType VariableType { get { return EWCGVariableType.AI_VALUE; } }

    public override float VariableValue(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicVariableObj _obj, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGVariableAIValue pObj = _obj as WCGVariableAIValue;
        WCGActorLogic theTarget = WCGBattleCommon.GetTarget(_caster, _target, pObj.TargetType);
        if (theTarget == null)
        {
            return 0;
        }
        // pObj.index is used as is, with no range check in this method.
        return theTarget.AI[pObj.index];
    }
}




/// 特殊势力属性，由groupId来获取
public class SpecialGroupPropertyVariableDealer : VariableDealer
{
    public override EWCGVariableType VariableType { get { return EWCGVariableType.SPE_GROUP_PRO; } }

    public override float VariableValue(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicVariableObj _obj, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGVariableSpecialGroupPro pObj = _obj as WCGVariableSpecialGroupPro;
        // The team is found by groupId through the caster's battle manager, so neither _target nor
        // TargetType plays any part here.
        WCGBattleTeam theTarget = _caster.BelongTeam.BattleMgr.GetTeam(pObj.groupId);
        if (theTarget == null)
        {
            return 0;
        }
        return theTarget.GetProperty(pObj.propertyType);
    }
}






/// 特殊势力系数值，由groupId来获取
public class SpecialGroupValueVariableDealer : VariableDealer
{
    public override EWCGVariableType VariableType { get { return EWCGVariableType.SPE_GROUP_VALUE; } }

    public override float VariableValue(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicVariableObj _obj, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGVariableSpecialGroupValue pObj = _obj as WCGVariableSpecialGroupValue;
        // This uses the same groupId lookup as the property dealer, but reads the team's
        // coefficient table by valueType.
        WCGBattleTeam theTarget = _caster.BelongTeam.BattleMgr.GetTeam(pObj.groupId);
        if (theTarget == null)
        {
            return 0;
        }
        return theTarget.GetValue(pObj.valueType);
    }
}





/// 特殊势力资源值，由groupId来获取
public class SpecialGroupResourceVariableDealer : VariableDealer
{
    public override EWCGVariableType VariableType { get { return EWCGVariableType.SPE_GROUP_RES; } }

    public override float VariableValue(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicVariableObj _obj, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGVariableTeamRes pObj = _obj as WCGVariableTeamRes;
        // The team is found by groupId, and the value is read from its resource manager rather
        // than from its properties.
        WCGBattleTeam theTarget = _caster.BelongTeam.BattleMgr.GetTeam(pObj.groupId);
        if (theTarget == null)
        {
            return 0;
        }
        return theTarget.ResourceMgr.GetValue(pObj.valueType);
    }
}

/// 阵营资源值，由campId来获取
public class SpecialCampResourceVariableDealer : VariableDealer
{
    public override EWCGVariableType VariableType { get { return EWCGVariableType.CAMP_RES; } }

    public override float VariableValue(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicVariableObj _obj, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGVariableCampRes pObj = _obj as WCGVariableCampRes;
        // The camp is found directly by campId; an unknown id gives 0.
        WCGBattleCampInfo theTarget = _caster.BelongTeam.BattleMgr.getCampById(pObj.campId);
        if (theTarget == null)
        {
            return 0;
        }
        return theTarget.ResourceMgr.GetValue(pObj.valueType);
    }
}



/// 自定义变量值，在buff还有附加buff中会检测效果引用中的自定义变量
public class VarValueVariableDealer : VariableDealer
{
    public override EWCGVariableType VariableType { get { return EWCGVariableType.VAR_VALUE; } }

    public override float VariableValue(WCGActorLogic _caster, WCGActorLogic _target, _AWCGBasicVariableObj _obj, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        // Without effect variable info, for example when a formula is evaluated outside an effect
        // that carries custom variables, the result is 0.
        if (_variableInfo == null)
        {
            return 0;
        }
        WCGVariableVarValue pObj = _obj as WCGVariableVarValue;
        // The custom variable is read from the caller-supplied info by vType, so its value depends
        // on what the caller stored there.
        return _variableInfo.getValue(pObj.vType);
    }
}
