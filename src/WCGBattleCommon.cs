/*
 * Static battle helpers read the shared singletons (the config table, game camera settings and the
 * current battle stage) and otherwise work only on their arguments. GetDamageFactor reads the
 * config factor table, and CalcDamage applies it after the armor, resistance and flat-reduction
 * steps. The circle, rect and sector queries clear a caller-supplied output list and refill it
 * from an input list. The range checks, relationship and view tests, and the sort comparisons
 * answer single yes/no or ordering questions. The editor-only drawing routines build LineRenderer
 * outlines from point lists made by the Get*Draw helpers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Debug = UnityEngine.Debug;

/// <summary>
/// 战斗通用函数
/// </summary>
public static class WCGBattleCommon
{
    /// <summary>
    /// 获取攻击防御系数
    /// </summary>
    /// <param name="_atkType">攻击的类型</param>
    /// <param name="_defType">防御的类型</param>
    public static float GetDamageFactor(EWCGAttackType _atkType, EWCGDefenseType _defType)
    {
        try
        {
            // The factor table is stored row-major, one row per attack type, so with 3 defense
            // types, attack 2 and defense 1 give index 2*3+1 = 7; this holds only while defense
            // enum values run 0..count-1.
            int _index = (int)_atkType * Enum.GetValues(typeof(EWCGDefenseType)).Length + (int)_defType;

            float val = WCGSingleton<WCGRefCoreMgr>.instance.general.damage_factor[_index];

            return val;
        }
        catch (Exception e)
        {
            Debug.LogException(e);
            Debug.LogError("攻击防御系数配置数据不足");

            // 10000 is the neutral value: CalcDamage divides the factor by 10000, so a short table
            // yields a multiplier of 1 instead of failing.
            return 10000f;
        }
    }

    /// <summary>
    /// 获取圆形范围角色列表
    /// </summary>
    /// <param name="_actorList">需要判定的列表</param>
    /// <param name="_center">圆心位置</param>
    /// <param name="_radius">半径</param>
    /// <param name="_actorListOut">返回在范围内的列表</param>
    public static void GetCircleActorList(List<WCGActorLogic> _actorList, DLMapPos _center, float _radius, List<WCGActorLogic> _actorListOut)
    {
        // Results replace whatever the output list held, so the input and output lists must be
        // different objects or the input is emptied before the loop.
        _actorListOut.Clear();

        WCGActorLogic _logic = null;
        for (int i = 0; i < _actorList.Count; i++)
        {
            _logic = _actorList[i];
            DLMapPos _pos = _logic.CenterPos;
            // The actor's own radius is added, so an actor whose edge touches the circle counts.
            // Example: radius 3, actor radius 1 gives 4.
            float _dis = _radius + _logic.radius;
            float _dx = Mathf.Abs(_center.x - _pos.x);
            float _dz = Mathf.Abs(_center.z - _pos.z);
            // A cheap bounding-square reject comes before the squared test. With reach 4, dx=3 and
            // dz=3 pass here but fail below, since 18 > 16.
            if (_dx > _dis || _dz > _dis)
            {
                continue;
            }
            if ((_dx * _dx + _dz * _dz) <= _dis * _dis)
            {
                _actorListOut.Add(_logic);
            }
        }
    }

    /// <summary>
    /// 获取单位角色是否在方形范围内
    /// </summary>
    /// <param name="_constActorList">需要判定的列表</param>
    /// <param name="_beginPos">方形开始位置</param>
    /// <param name="_forward">方形朝向</param>
    /// <param name="_width">方形宽度</param>
    /// <param name="_length">方形长度</param>
    /// <param name="actorListOut">方形内的角色</param>
    public static void GetRectActorList(List<WCGActorLogic> _constActorList, WCGVector _beginPos, WCGVector _forward
    , float _width, float _length, List<WCGActorLogic> actorListOut)
    {
        actorListOut.Clear();

        // Far end of the rectangle's centre axis; the length checks below assume _forward is unit
        // length.
        WCGVector _endPos = _beginPos + _forward * _length;

        // Halved so each side of the axis is tested against half the width; only the actor's
        // centre point is tested, and its radius is not added.
        _width /= 2;

        WCGActorLogic _logic = null;
        for (int i = 0; i < _constActorList.Count; i++)
        {
            _logic = _constActorList[i];

            DLMapPos _pos = _logic.CenterPos;
            float _dot = WCGVector.Dot(_forward, _pos - _beginPos);
            // Actors behind the start point are skipped before any distance work.
            if (_dot < 0) continue;
            // The returned point on the begin-end line is used as the foot of the perpendicular
            // from the actor's centre.
            WCGVector _crossPoint = WCGVector.CrossPoint(_beginPos, _endPos, _pos);
            float _crossToXDis = WCGVector.SqrDistance(_pos, _crossPoint);

            //角色中点到方形中轴线的垂足距离大于 方形宽度
            if (_crossToXDis - _width * _width >= 0.0001f)
                continue;

            // The -0.0001 margin drops a foot lying exactly at the far end, for example length 10
            // with foot at distance 10. The DLMapPos overload keeps that case. Example inside:
            // length 10, foot at 6 gives 36-100 < 0, so the actor is kept.
            float _crossToBeginDis = WCGVector.SqrDistance(_beginPos, _crossPoint);
            if (_crossToBeginDis - _length * _length >= -0.0001f)
                continue;

            actorListOut.Add(_logic);
        }
    }

    /// <summary>
    /// 获取单位角色是否在方形范围内
    /// </summary>
    /// <param name="_actorList">需要判定的列表</param>
    /// <param name="_beginPos">方形开始位置</param>
    /// <param name="_forward">方形朝向</param>
    /// <param name="_width">方形宽度</param>
    /// <param name="_length">方形长度</param>
    /// <param name="_actorListOut">方形内的角色</param>
    public static void GetRectActorList(List<WCGActorLogic> _actorList, DLMapPos _beginPos, WCGVector _forward
    , float _width, float _length, List<WCGActorLogic> _actorListOut)
    {
        // Same test as the WCGVector overload, but the start is a map position and the far-end
        // check below uses a +0.0001 tolerance.
        _actorListOut.Clear();

        WCGVector _endPos = _beginPos + _forward * _length;

        // Example: width 4 becomes 2, so an actor 1.5 off the axis passes, since 2.25 - 4 < 0.
        _width /= 2;

        WCGActorLogic _logic = null;
        for (int i = 0; i < _actorList.Count; i++)
        {
            _logic = _actorList[i];

            DLMapPos _pos = _logic.CenterPos;
            float _dot = WCGVector.Dot(_forward, _pos - _beginPos);
            if (_dot < 0) continue;
            WCGVector _crossPoint = WCGVector.CrossPoint(_beginPos, _endPos, _pos);
            float _crossToXDis = WCGVector.SqrDistance(_pos, _crossPoint);

            //角色中点到方形中轴线的垂足距离大于 方形宽度
            if (_crossToXDis - _width * _width >= 0.0001f)
                continue;

            float _crossToBeginDis = WCGVector.SqrDistance(_beginPos, _crossPoint);
            //垂足距离大于 方形长度
            if (_crossToBeginDis - _length * _length >= 0.0001f)
                continue;

            _actorListOut.Add(_logic);
        }
    }

    /// <summary>
    /// Editor debug aid: draws a path as a polyline, and only when the camera's game setting
    /// enables debug drawing.
    /// </summary>
    internal static void _drawPath(List<DLAstarPos> pathPointList)
    {
        if (!WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.drawDebug)
            return;

        GameObject _go = new GameObject("path");
        LineRenderer _renderer = _go.gameObject.AddComponent<LineRenderer>();
        _renderer.startWidth = 0.1f;
        _renderer.endWidth = 0.1f;
        int i = 0;
        _renderer.positionCount = pathPointList.Count;
        foreach (DLAstarPos pos in pathPointList)
        {
            // The y coordinate is the battle map height at that x/z divided by 100.
            _renderer.SetPosition(i, new Vector3(pos.x, _AWCGGStageBattle.instance.BattleMgr.Map.getPointHeight(pos.x, pos.z) / 100f, pos.z));
            i++;
        }
        GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new GarvaFen.ALCommonActionMonoTask(() =>
        {
        }), 0.5f);
    }

    /// <summary>
    /// 获取扇形范围内的角色列表
    /// </summary>
    /// <param name="_center">中心位置</param>
    /// <param name="_forward">方向</param>
    /// <param name="_cos">余弦角度</param>
    /// <param name="_radius">半径</param>
    public static void GetSectorActorList(List<WCGActorLogic> _actorList, DLMapPos _center, WCGVector _forward, float _cos, float _radius, List<WCGActorLogic> _actorListOut)
    {
        _actorListOut.Clear();

        WCGActorLogic _logic = null;
        for (int i = 0; i < _actorList.Count; i++)
        {
            _logic = _actorList[i];
            DLMapPos _pos = _logic.CenterPos;
            // The actor's radius extends the reach, as in the circle query.
            float r = _radius + _logic.radius;
            // The squared comparison rejects far actors without a square root.
            if (DLMapPos.SqrDistance(_pos, _center) > r * r)
                continue;
            // The dot product divided by the distance is the cosine of the angle from _forward
            // when _forward is unit length. _cos is the cosine of half the opening, so 0.5 accepts
            // actors within 60 degrees on either side.
            float cos = WCGVector.Dot(_forward, _pos - _center) / DLMapPos.Distance(_pos, _center);
            if (cos >= _cos) _actorListOut.Add(_logic);

        }
    }

    /// <summary>
    /// 按场上条件排序内(升序)
    /// </summary>
    /// <param name="_condition">排序条件</param>
    /// <param name="_center">场上条件中心</param>
    public static Comparison<WCGActorLogic> SortActor(EWCGSortCondition _condition, WCGVector _center)
    {
        // Distances are compared squared, which keeps the same order as real distances without a
        // square root.
        switch (_condition)
        {
            //返回单体距中心距离从近到远排序
            case EWCGSortCondition.DIS_NEAR:
                return new Comparison<WCGActorLogic>((x1, x2) =>
                {
                    float dis1 = WCGVector.SqrDistance(x1.CenterPos, _center);
                    float dis2 = WCGVector.SqrDistance(x2.CenterPos, _center);
                    return dis1.CompareTo(dis2);
                });
            //返回单体距中心距离从远到近排序
            case EWCGSortCondition.DIS_FAR:
                return new Comparison<WCGActorLogic>((x1, x2) =>
                {
                    float dis1 = WCGVector.SqrDistance(x1.CenterPos, _center);
                    float dis2 = WCGVector.SqrDistance(x2.CenterPos, _center);
                    return dis2.CompareTo(dis1);
                });
        }
        // Any other condition falls back to nearest-first, the same as DIS_NEAR.
        return new Comparison<WCGActorLogic>((x1, x2) =>
        {
            float dis1 = WCGVector.SqrDistance(x1.CenterPos, _center);
            float dis2 = WCGVector.SqrDistance(x2.CenterPos, _center);
            return dis1.CompareTo(dis2);
        });
    }

    /// <summary>
    /// Integer map coordinates: a bounding-square reject comes first, then the circle test on
    /// squared distance. _distance squared stays within int only for values up to 46340.
    /// </summary>
    public static bool IsInRange(WCGActorLogic _a1, WCGActorLogic _a2, int _distance)
    {
        DLMapPos _pos1 = _a1.CenterPos;
        DLMapPos _pos2 = _a2.CenterPos;
        int _dx = Mathf.Abs(_pos1.x - _pos2.x);
        int _dz = Mathf.Abs(_pos1.z - _pos2.z);
        if (_dx > _distance || _dz > _distance)
        {
            return false;
        }
        if ((_dx * _dx + _dz * _dz) <= _distance * _distance)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The caller passes the squared distance precomputed. It must equal _distance squared, or the
    /// square and circle tests use different radii.
    /// </summary>
    public static bool IsInSqrRange(WCGActorLogic _a1, WCGActorLogic _a2, int _distance, int _sqrDistance)
    {
        DLMapPos _pos1 = _a1.CenterPos;
        DLMapPos _pos2 = _a2.CenterPos;
        int _dx = Mathf.Abs(_pos1.x - _pos2.x);
        int _dz = Mathf.Abs(_pos1.z - _pos2.z);
        if (_dx > _distance || _dz > _distance)
        {
            return false;
        }
        if ((_dx * _dx + _dz * _dz) <= _sqrDistance)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Same box-then-circle test as the actor overload, applied to raw map positions.
    /// </summary>
    public static bool IsInRange(DLMapPos _a1, DLMapPos _a2, int _distance)
    {
        int _dx = Mathf.Abs(_a1.x - _a2.x);
        int _dz = Mathf.Abs(_a1.z - _a2.z);
        if (_dx > _distance || _dz > _distance)
        {
            return false;
        }
        if ((_dx * _dx + _dz * _dz) <= _distance * _distance)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Position form of IsInSqrRange, with the same precomputed-square precondition.
    /// </summary>
    public static bool IsInSqrRange(DLMapPos _a1, DLMapPos _a2, int _distance, int _sqrDistance)
    {
        int _dx = Mathf.Abs(_a1.x - _a2.x);
        int _dz = Mathf.Abs(_a1.z - _a2.z);
        if (_dx > _distance || _dz > _distance)
        {
            return false;
        }
        if ((_dx * _dx + _dz * _dz) <= _sqrDistance)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 判定角色与目标角色关系满足类型
    /// </summary>
    /// <param name="_actor">角色</param>
    /// <param name="_target">目标角色</param>
    /// <param name="_type">类型</param>
    public static bool IsRelationship(WCGActorLogic _actor, WCGActorLogic _target, int _type)
    {
        // _type is a bit mask. The ALL value matches anything, and every other value keeps only
        // the bits of the relation found below.
        if (_type == WCGResCommon.WCG_C_RELATION_ALL)
        {
            return true;
        }
        // Exactly one relation is chosen, checked in order: the same actor is SELF before the
        // same-group ALLY test, and FRIEND comes from the group's isFriend check. Anything else
        // stays ENEMY.
        int relationship = WCGResCommon.WCG_C_RELATION_ENEMY;
        if (_actor == _target)
        {
            relationship = WCGResCommon.WCG_C_RELATION_SELF;
        }
        else if (_actor.RelationTeam.GroupObj.id == _target.RelationTeam.GroupObj.id)
        {
            relationship = WCGResCommon.WCG_C_RELATION_ALLY;
        }
        else if (_actor.RelationTeam.GroupObj.isFriend(_target.RelationTeam.GroupObj.id))
        {
            relationship = WCGResCommon.WCG_C_RELATION_FRIEND;
        }
        return (relationship & _type) > 0;
    }

    public static bool IsRelationship(WCGBattleTeam _t1, WCGBattleTeam _t2, int _type)
    {
        if (_type == WCGResCommon.WCG_C_RELATION_ALL)
        {
            return true;
        }
        // Null teams match nothing except the ALL type checked above.
        if (_t1 == null || _t2 == null)
        {
            return false;
        }
        int relationship = WCGResCommon.WCG_C_RELATION_ENEMY;
        if (_t1.GroupObj.id == _t2.GroupObj.id)
        {
            // 6 is binary 110, two bits at once, so a same-group pair matches a type containing
            // either bit; 16 below is a single bit for friend groups.
            relationship = 6;
        }
        else if (_t1.GroupObj.friend.Contains(_t2.GroupObj.id))
        {
            relationship = 16;
        }
        return (relationship & _type) > 0;
    }

    /// <summary>
    /// 判定敌方关系是否开了视野
    /// </summary>
    public static bool IsShareView(WCGBattleTeam _t1, WCGBattleTeam _t2)
    {
        // Not symmetric: only _t1's share list is searched for _t2. _ret is never set true, so the
        // last line returns false.
        bool _ret = false;
        if (_t1.GroupObj.id == _t2.GroupObj.id)
        {
            return true;
        }
        if (_t1.GroupObj.share_view_group.Contains(_t2.GroupObj.id))
        {
            return true;
        }
        // A replay or audience viewer also sees through the teams picked on the camp info.
        WCGGStageBattleReplay _replay = _AWCGGStageBattle.instance as WCGGStageBattleReplay;
        if (_replay != null && _replay.isCanSeeTeam(_t2))
        {
            return true;
        }
        return _ret;
    }

    /// <summary>
    /// 计算伤害值公式
    /// </summary>
    /// <param name="_caster">施法者</param>
    /// <param name="_target">目标</param>
    /// <param name="_value">技能数据伤害值</param>
    /// <param name="_dmgType">伤害类型</param>
    /// <param name="_attackType">技能作用类型</param>
    /// <returns>结算伤害值</returns>
    public static float CalcDamage(WCGActorLogic _caster, WCGActorLogic _target, float _value
    , EWCGDmgType _dmgType, EWCGAttackType _attackType, bool isSholdShow)
    {
        float pow = 0f; //压制百分数
        float dmg = 0f; //伤害吸收百分数
        float absolute = 0f; //绝对伤害吸收值
        //护盾吸收已经在之前判定过
        float lastDmg = 0f; //最终伤害 
        // The attack/defense factor in ten-thousandths is read first. The CHAOS branch overrides
        // it with 10000.
        lastDmg = WCGBattleCommon.GetDamageFactor(_caster.ActorRef.attack_type, _target.ActorRef.defense_type);

		if (_dmgType == EWCGDmgType.PHYS)
		{
			// Every value in this formula is in ten-thousandths. Active immunity of the matching
			// kind returns 0 before any other step; any damage type outside the three branches
			// keeps pow at 0 and also ends at 0.
			if (_target.BuffMgr.physicImmunityCount > 0)
				{
					return 0f;
				} 
			float armor = _target.armor;
			// Armor is cut by the caster's percent ignore, then its flat ignore, and may go
			// negative. Example: armor 100, 5000 percent ignore and 20 flat gives 100*0.5-20 = 30.
			armor = armor * (10000f - _caster.GetProperty(EWCGPropertyType.ARMOR_IGNORE_PER)) / 10000f - _caster.GetProperty(EWCGPropertyType.ARMOR_IGNORE);
			float attack = _caster.attack;

			//计算压制百分比
			if (attack <= 0)
			{
				// A non-positive attack skips the ratio, which avoids dividing by zero, and
				// applies no suppression.
				pow = 10000f;
			}
			else
			{
				// Example: armor 50 and attack 100 give 0.99^50 ≈ 0.605, so pow ≈ 6050. Negative
				// armor pushes pow above 10000.
				pow = 10000f * Mathf.Pow(0.99f, armor / attack * 100);
			}

			//计算物理抗性 百分比
			float drrRate = _target.GetProperty(EWCGPropertyType.DMG_REDUCE_RATE);
			float prrRate = _target.GetProperty(EWCGPropertyType.PHYS_REDUCE_RATE);
			float countRate = drrRate + prrRate;
			if (countRate >= 0)
			{
				// Positive resistance has diminishing returns: 10000 gives 5000 (half the damage
				// cut), and 30000 gives 7500. A negative total is used unchanged and raises
				// damage.
				dmg = 10000 * countRate / (10000 + countRate);
			}
			else
			{
				dmg = countRate;
			}

			//计算绝对吸收
			absolute = _target.GetProperty(EWCGPropertyType.DMG_REDUCE) + _target.GetProperty(EWCGPropertyType.PHYS_REDUCE);
		}
		else if (_dmgType == EWCGDmgType.MAGIC)
		{
			if (_target.BuffMgr.magicImmunityCount > 0)
			{
				return 0f;
			}
			float magicArmor = _target.magic_armor;
			// Same steps as the physical branch, using magic armor, its ignore properties and the
			// caster's pow stat.
			magicArmor = magicArmor * (10000f - _caster.GetProperty(EWCGPropertyType.MAGIC_ARMOR_IGNORE_PER)) / 10000f - _caster.GetProperty(EWCGPropertyType.MAGIC_ARMOR_IGNORE);
			float pow2 = _caster.pow;

			//计算压制百分比
			if (pow2 <= 0)
			{
				pow = 10000f;
			}
			else
			{
				pow = 10000f * Mathf.Pow(0.99f, magicArmor / pow2 * 100);
			}

			//计算魔法抗性 百分比
			float drrRate = _target.GetProperty(EWCGPropertyType.DMG_REDUCE_RATE);
			float mrrRate = _target.GetProperty(EWCGPropertyType.MAGIC_REDUCE_RATE);
			float countRate = drrRate + mrrRate;
			if (countRate >= 0)
			{
				dmg = 10000 * countRate / (10000 + countRate);
			}
			else
			{
				dmg = countRate;
			}

			//计算绝对吸收
			absolute = _target.GetProperty(EWCGPropertyType.DMG_REDUCE) + _target.GetProperty(EWCGPropertyType.MAGIC_REDUCE);
		}
		else if (_dmgType == EWCGDmgType.CHAOS)
		{
			if (_target.BuffMgr.immunityChaosCount > 0)
			{
				return 0f;
			}
			// Chaos damage skips armor, resistance, flat reduction and the type factor.
			pow = 10000;
			dmg = 0;
			absolute = 0;
			lastDmg = 10000f;
		}
		// Example: value 1000, pow 6050, dmg 5000, absolute 100 and factor 12000 give 302.5, then
		// (302.5-100)*1.2 = 243. A result at or below the flat reduction becomes 0.
		float result = _value * (pow / 10000f) * (1f - dmg / 10000f);
		if (result <= absolute)
		{
			result = 0f;
		}
		else
		{
			result = (result - absolute) * (lastDmg / 10000f);
		}
		return result;
    }

    /// <summary>
    /// 按效果目标类型获取角色
    /// </summary>
    public static WCGActorLogic GetTarget(WCGActorLogic _caster, WCGActorLogic _target, EWCGEffectTargetType _type)
    {
        // Effect target types other than the four handled here return null, and so do the owner
        // cases when no owner is set.
        if (_type == EWCGEffectTargetType.INS)
        {
            return _caster;
        }
        else if (_type == EWCGEffectTargetType.TAR)
        {
            return _target;
        }
        else if (_type == EWCGEffectTargetType.INS_OWNER)
        {
            return _caster.Owner;
        }
        else if (_type == EWCGEffectTargetType.TAR_OWNER)
        {
            return _target.Owner;
        }
        return null;
    }

    /// <summary>
    /// Extension copies only x and z into the common message type; no height is carried over.
    /// </summary>
    public static Common.Common_FloatVec toFloatVec(this WCGVector vector)
    {
        Common.Common_FloatVec fV = new Common.Common_FloatVec();
        fV.setX(vector.x);
        fV.setZ(vector.z);
        return fV;
    }

    public static Common.Common_MapPos toMapPos(this DLMapPos vector)
    {
        Common.Common_MapPos fV = new Common.Common_MapPos();
        fV.setX(vector.x);
        fV.setZ(vector.z);
        return fV;
    }

    #region 辅助功能
    /// <summary>
    /// Calls compile only where UNITY_EDITOR is defined, and drawing also requires the debug
    /// setting. Point-like range types have no outline.
    /// </summary>
    [System.Diagnostics.Conditional("UNITY_EDITOR")]
    public static void OnDrawSkillRange(Vector3 _pos, Vector3 _forward, EWCGEffectRangeType _type, float _width, float _length)
    {
        if (!WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.drawDebug)
            return;
        if (_type == EWCGEffectRangeType.SINGLE || _type == EWCGEffectRangeType.ALL || _type == EWCGEffectRangeType.NONE)
            return;

        GameObject _go = new GameObject(_type.ToString());
        LineRenderer _renderer = _go.gameObject.AddComponent<LineRenderer>();
        _renderer.startWidth = 0.1f;
        _renderer.endWidth = 0.1f;
        List<Vector3> _pos_li;
        switch (_type)
        {
            case EWCGEffectRangeType.CIRCLE:
                _pos_li = GetCircleDraw(_pos, _length);
                break;
            case EWCGEffectRangeType.RECT:
            case EWCGEffectRangeType.LIMIT_RECT:
                _pos_li = GetLineDraw(_pos, Quaternion.LookRotation(_forward), _width, _length);
                break;
            case EWCGEffectRangeType.SECTOR:
            case EWCGEffectRangeType.LIMIT_SECTOR:
                // For sectors, _width carries the cosine of the half-angle. Acos turns it into
                // radians, so 0.5 becomes about 1.047, which is 60 degrees.
                _pos_li = GetSectorDraw(_pos, Quaternion.LookRotation(_forward), _length, Mathf.Acos(_width));
                break;
            default:
                _pos_li = new List<Vector3>();
                break;
        }
        _renderer.positionCount = _pos_li.Count;
        int i = 0;
        foreach (Vector3 pos in _pos_li)
        {
            _renderer.SetPosition(i, _pos_li[i]);
            i++;
        }

        GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new GarvaFen.ALCommonActionMonoTask(() =>
        {
        }), 0.5f);
    }

    /// <summary>
    /// Conditional like OnDrawSkillRange, so calls to it exist only in editor builds.
    /// </summary>
    [System.Diagnostics.Conditional("UNITY_EDITOR")]
    static void HideDrawRange(GameObject _go)
    {
        GameObject.Destroy(_go);
    }

    /// <summary>
    /// Eight points at 45-degree steps plus the first point repeated, giving a closed octagon. _v
    /// is the radius times √2/2, so radius 2 gives about 1.414.
    /// </summary>
    static List<Vector3> GetCircleDraw(Vector3 _rangeBeginPos, float _radius)
    {
        List<Vector3> _pos_li = new List<Vector3>();

        float _v = Mathf.Sqrt(2) / 2 * _radius;
        _pos_li.Add(new Vector3(_rangeBeginPos.x + _radius, _rangeBeginPos.y, _rangeBeginPos.z));
        _pos_li.Add(new Vector3(_rangeBeginPos.x + _v, _rangeBeginPos.y, _rangeBeginPos.z + _v));
        _pos_li.Add(new Vector3(_rangeBeginPos.x, _rangeBeginPos.y, _rangeBeginPos.z + _radius));
        _pos_li.Add(new Vector3(_rangeBeginPos.x - _v, _rangeBeginPos.y, _rangeBeginPos.z + _v));
        _pos_li.Add(new Vector3(_rangeBeginPos.x - _radius, _rangeBeginPos.y, _rangeBeginPos.z));
        _pos_li.Add(new Vector3(_rangeBeginPos.x - _v, _rangeBeginPos.y, _rangeBeginPos.z - _v));
        _pos_li.Add(new Vector3(_rangeBeginPos.x, _rangeBeginPos.y, _rangeBeginPos.z - _radius));
        _pos_li.Add(new Vector3(_rangeBeginPos.x + _v, _rangeBeginPos.y, _rangeBeginPos.z - _v));
        _pos_li.Add(new Vector3(_rangeBeginPos.x + _radius, _rangeBeginPos.y, _rangeBeginPos.z));

        return _pos_li;
    }

    static List<Vector3> GetLineDraw(Vector3 _startPos, Quaternion _rotation, float _width, float _height)
    {
        // The rectangle is centred on the start across its width and extends forward by _height.
        // Points are ordered 1,3,4,2,1 to close the outline.
        float _v = _width / 2;
        Vector3 _pos1 = _startPos + _rotation * Vector3.left * _v;
        Vector3 _pos2 = _startPos + _rotation * Vector3.right * _v;
        Vector3 _pos3 = _pos1 + _rotation * Vector3.forward * _height;
        Vector3 _pos4 = _pos2 + _rotation * Vector3.forward * _height;

        List<Vector3> _pos_li = new List<Vector3>();
        _pos_li.Add(_pos1);
        _pos_li.Add(_pos3);
        _pos_li.Add(_pos4);
        _pos_li.Add(_pos2);
        _pos_li.Add(_pos1);
        return _pos_li;
    }

    /// <summary>
    /// _angle is the half-angle from forward to each edge. The outline runs start, left edge, left
    /// midpoint, tip, right midpoint, right edge, start. Example: 60 degrees gives edge offsets
    /// r·0.866 sideways and r·0.5 forward.
    /// </summary>
    static List<Vector3> GetSectorDraw(Vector3 _startPos, Quaternion _rotation, float _radius, float _angle)
    {
        //半径长度三角计算值
        float x1 = _radius * Mathf.Sin(_angle);
        float z1 = _radius * Mathf.Cos(_angle);
        //角度长度三角计算值
        float _modifyAngle = _angle / 2;
        float x2 = _radius * Mathf.Sin(_modifyAngle);
        float z2 = _radius * Mathf.Cos(_modifyAngle);
        //列出顶点坐标
        Vector3 p1 = _startPos + _rotation * Vector3.left * x1 + _rotation * Vector3.forward * z1;
        Vector3 p2 = _startPos + _rotation * Vector3.left * x2 + _rotation * Vector3.forward * z2;
        Vector3 p3 = _startPos + _rotation * Vector3.right * x1 + _rotation * Vector3.forward * z1;
        Vector3 p4 = _startPos + _rotation * Vector3.right * x2 + _rotation * Vector3.forward * z2;
        Vector3 p5 = _startPos + _rotation * Vector3.forward * _radius;

        List<Vector3> _pos_li = new List<Vector3>();

        _pos_li.Add(_startPos);
        _pos_li.Add(p1);
        _pos_li.Add(p2);
        _pos_li.Add(p5);
        _pos_li.Add(p4);
        _pos_li.Add(p3);
        _pos_li.Add(_startPos);
        return _pos_li;
    }
    #endregion

}

/// <summary>
/// 带时间的临时显示点信息
/// </summary>
public class WCGBattleTmpShowPointInfo
{
    /// <summary>
    /// Timestamp in milliseconds; it is not read anywhere here, and reset sets it to 0.
    /// </summary>
    public long showTimeMS;
    public EWCGMoveType moveType;
    public WCGPointInfo pointInfo;

    public WCGBattleTmpShowPointInfo()
    {

    }

    /// <summary>
    /// Forwards to pointInfo with the stored move type. pointInfo must be assigned first: after
    /// reset it is null and this call throws.
    /// </summary>
    public void tmpShow(WCGBattleMapMgr _map)
    {
        pointInfo.tmpShow(_map, moveType);
    }

    public void clearTmpShow(WCGBattleMapMgr _map)
    {
        pointInfo.clearTmpShow(_map, moveType);
    }

    /// <summary>
    /// Returns the object to its empty state so it can be reused.
    /// </summary>
    public void reset()
    {
        showTimeMS = 0;
        moveType = EWCGMoveType.NONE;
        pointInfo = null;
    }
}
