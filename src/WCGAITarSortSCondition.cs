/*
 * Selects a single AI target from nearby actors, rejecting dead, unselectable or wrongly related
 * ones. Remaining candidates must pass a condition group applied to the candidate alone. The
 * survivors are sorted ascending by the configured comparison, and the first is returned as a
 * WCGAITarInfoInstance. When inheritance applies, a still-valid previous target is returned first.
 * read parses range, sort condition, relation bits and an optional condition group, separated by
 * colons, and checks the piece count before parsing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

class WCGAITarSortSCondition : _AWCGBasicAITar
{
    private int _m_iRange;                              // 最近目标范围，如果为-1，则代表无限远
    private EWCGSortCondition _m_eSortCondition;        // 排序条件
    private int _m_eRelationType;                       // 目标关系种类
    private WCGSingleConditionGroupObj _m_lConditionList; // 排序条件列表



    public override EWCGAITarType tarType
    {
        get
        {
            return EWCGAITarType.SORT_TAR_S_COND;
        }
    }

    // 查找目标
    public override _AWCGAIBasicTarInfo selectTar(WCGActorAI _ai, long _timeline)
    {
        WCGActorLogic tarActor = getTarActor(_ai);
        DLMapPos nowPos = tarActor.CenterPos;
        // Range and LOCK_RANGE are added before the divide by 100; for example, 150 + 50 gives
        // 2.0.
        float drange = (_m_iRange + tarActor.GetProperty(EWCGPropertyType.LOCK_RANGE)) / 100.0f;
        // Keeping a valid previous target avoids switching targets each time selectTar runs.
        if (_m_bInheritA || _ai.lastTarCond == this)
        {
            // 上次查询的条件是itself，则判断上次选中的目标
            if (_judgeActor(tarActor, nowPos, drange, _ai.lastTarTarget, _timeline))
            {
                // 上次的目标可取
                return new WCGAITarInfoInstance(_ai.lastTarTarget);
            }
        }

        // 目标不合法（可能死亡了，也可能距离超了）；选择新的目标
        List<WCGActorLogic> tarList =
            tarActor.BelongTeam.BattleMgr.areaMgr.getActorList(nowPos, (int)drange);
        WCGActorLogic tmp = null;
        // i stays put after RemoveAt because the next element has moved into slot i.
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
            // Only the head of the sorted list is used.
            WCGCommon.sortAscList(tarList, WCGSingleton<WCGSortConditionDealMgr>.instance.GetComparison(_m_eSortCondition, nowPos), 1);
            return new WCGAITarInfoInstance(tarList[0]);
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
        else if (_actor.CannotSelect())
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
            // Worked example: distance 5 with dx 3 and dz 4 passes the square bound, and 9 + 16 =
            // 25 equals 25, so the actor is kept because the comparison includes equality.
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
    public static WCGAITarSortSCondition read(string _infoStr)
    {
        WCGAITarSortSCondition res = new WCGAITarSortSCondition();
        string[] conditionArray = _infoStr.Split(new char[] { ':' }, 4);
        // Fewer than three pieces is rejected before any parsing, with the same log text as the
        // catch block below.
        if (conditionArray.Length < 3)
        {
            UnityEngine.Debug.LogError("Error Format for AI Tar - SORT_TAR_S_COND Error Str: " + _infoStr);
            return null;
        }

        try
        {
            res._m_iRange = int.Parse(conditionArray[0]);
            res._m_eSortCondition = (EWCGSortCondition)Enum.Parse(typeof(EWCGSortCondition), conditionArray[1], true);
            res._m_eRelationType = WCGResCommon.readRelationBitValue(conditionArray[2]);
            if (conditionArray.Length > 3)
            {
                // This label is handed to the condition reader and prefixes the raw condition text
                // for its error output.
                string info = "选择最近目标条件错误:" + conditionArray[3];
                res._m_lConditionList =
                    WCGSingleConditionGroupObj.readConditionGroupList(conditionArray[3], info);
            }
        }
        catch (Exception)
        {
            UnityEngine.Debug.LogError("Error Format for AI Tar - SORT_TAR_S_COND Error Str: " + _infoStr);
            return null;
        }

        return res;
    }
}
