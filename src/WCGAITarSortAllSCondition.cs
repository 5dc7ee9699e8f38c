/*
 * Chooses one AI target by sorting filtered nearby actors, with a per-candidate condition group
 * that does not take the searcher into account. selectTar reuses the previous target when
 * inheritance applies and it still qualifies. Otherwise it asks the area manager for actors around
 * the searcher, removes rejects in place, sorts ascending and wraps the first as an all-info
 * target. read parses range, sort order, relation bits and an optional condition group from a
 * colon-separated string.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

class WCGAITarSortAllSCondition : _AWCGBasicAITar
{
    private int _m_iRange;                              // 最近目标范围，如果为-1，则代表无限远
    private EWCGSortCondition _m_eSortCondition;        // 排序条件
    private int _m_eRelationType;                       // 目标关系种类
    private WCGSingleConditionGroupObj _m_lConditionList; // 排序条件列表

    public override EWCGAITarType tarType
    {
        get
        {
            return EWCGAITarType.SORT_ALL_S_COND;
        }
    }

    // 查找目标
    public override _AWCGAIBasicTarInfo selectTar(WCGActorAI _ai, long _timeline)
    {
        WCGActorLogic tarActor = getTarActor(_ai);
        DLMapPos nowPos = tarActor.CenterPos;
        // The config range plus LOCK_RANGE is scaled down by 100; for example, 300 + 0 gives 3.0.
        // That float is truncated to an int for the area query.
        float drange = (_m_iRange + tarActor.GetProperty(EWCGPropertyType.LOCK_RANGE)) / 100.0f;
        // Either the inherit flag or having been the last condition used lets the old target win
        // over the sorted result.
        if (_m_bInheritA || _ai.lastTarCond == this)
        {
            // 上次查询的条件是itself，则判断上次选中的目标
            if (_judgeActor(tarActor, nowPos, drange, _ai.lastTarTarget, _timeline))
            {
                // 上次的目标可取
                return new WCGAITarAllInfoInstance(_ai.lastTarTarget);
            }
        }

        // 目标不合法（可能死亡了，也可能距离超了）；选择新的目标
        List<WCGActorLogic> tarList =
            tarActor.BelongTeam.BattleMgr.areaMgr.getActorList(nowPos, (int)drange);
        WCGActorLogic tmp = null;
        // No increment in the header: a removal leaves i on the element that slid down into place.
        for (int i = 0; i < tarList.Count; )
        {
            tmp = tarList[i];
            if (!_judgeActor(tarActor, nowPos, drange, tmp, _timeline))
            {
                tarList.RemoveAt(i);
                continue;
            }
            ++i;
        }
        // 排序
        if (tarList.Count == 0)
        {
            return null;
        }
        else
        {
            WCGCommon.sortAscList(tarList, WCGSingleton<WCGSortConditionDealMgr>.instance.GetComparison(_m_eSortCondition, nowPos), 1);
            return new WCGAITarAllInfoInstance(tarList[0]);
        }
    }

    // 判断目标是否可选择
    private bool _judgeActor(WCGActorLogic _searchActor, DLMapPos _searchActorPos, float _distance, WCGActorLogic _actor, long _timeline)
    {
        if (null == _actor)
        {
            return false;
        }
        if (_actor.IsDeath())
        {
            return false;
        }
        else if (!WCGBattleCommon.IsRelationship(_searchActor, _actor, _m_eRelationType))
        {
            return false;
        }
        else if (!WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(_m_lConditionList, _actor, null, _timeline))
        {
            return false;
        }
        else
        {
            // 判断距离
            if (_distance <= 0)
            {
                return true;
            }
            DLMapPos actorPos = _actor.CenterPos;
            float dx = UnityEngine.Mathf.Abs(_searchActorPos.x - actorPos.x);
            float dz = UnityEngine.Mathf.Abs(_searchActorPos.z - actorPos.z);
            // The cheap per-axis test runs before squaring. For example, with distance 3, dx 2 and
            // dz 2 pass both tests because 8 is at most 9.
            if (dx > _distance || dz > _distance)
            {
                return false;
            }
            float d = dx * dx + dz * dz;
            if (d <= _distance * _distance)
            {
                return true;
            }
            return false;
        }
    }

    // 根据字符串构建对象
    public static WCGAITarSortAllSCondition read(string _infoStr)
    {
        WCGAITarSortAllSCondition res = new WCGAITarSortAllSCondition();
        string[] conditionArray = _infoStr.Split(new char[] { ':' }, 4);

        try
        {
            res._m_iRange = int.Parse(conditionArray[0]);
            res._m_eSortCondition = (EWCGSortCondition)Enum.Parse(typeof(EWCGSortCondition), conditionArray[1], true);
            res._m_eRelationType = WCGResCommon.readRelationBitValue(conditionArray[2]);
            // The condition group is optional. When present, the label built from its text goes to
            // the group reader for its error reporting.
            if (conditionArray.Length > 3)
            {
                string info = "选择最近目标条件错误:" + conditionArray[3];
                res._m_lConditionList =
                    WCGSingleConditionGroupObj.readConditionGroupList(conditionArray[3], info);
            }
        }
        catch (Exception)
        {
            // A missing piece, a bad int or an unknown enum name all end here, returning null
            // after logging.
            UnityEngine.Debug.LogError("Error Format for AI Tar - SORT_ALL_S_COND Error Str: " + _infoStr);
            return null;
        }

        return res;
    }
}
