/*
 * Selects a single AI target by filtering nearby actors and ranking them with a configured sort
 * order. Candidates must be alive, selectable, of the right relation and must pass a condition
 * group judged against both searcher and candidate. The previous target is reused when inheritance
 * applies and it still qualifies; otherwise the best sorted candidate is returned. Both paths
 * produce a WCGAITarInfoInstance, whose enable also checks CannotSelect. read parses the
 * colon-separated config.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

public class WCGAITarSortCondition : _AWCGBasicAITar
{
    private int _m_iRange;                       // 最近目标范围，如果为-1，则代表无限远
    private EWCGSortCondition _m_eSortCondition; // 排序条件
    private int _m_eRelationType;                // 目标关系种类
    private WCGBothConditionGroupObj _m_lConditionList; // 排序条件列表

    public override EWCGAITarType tarType
    {
        get
        {
            return EWCGAITarType.SORT_TAR_D_COND;
        }
    }

    // 查找目标
    public override _AWCGAIBasicTarInfo selectTar(WCGActorAI _ai, long _timeline)
    {
        WCGActorLogic tarActor = getTarActor(_ai);
        DLMapPos nowPos = tarActor.CenterPos;
        // Worked example: a range of 800 and a LOCK_RANGE of 200 give 1000 / 100 = 10.0.
        float drange = (_m_iRange + tarActor.GetProperty(EWCGPropertyType.LOCK_RANGE)) / 100.0f;
        // The previous target is accepted as soon as it passes _judgeActor, so the sort only runs
        // when it fails.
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
        // Removing in place shrinks the list, so i only grows after a kept element.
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
            // After the ascending sort, index 0 is the best match under the chosen condition.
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
        else if (!WCGSingleton<WCGBothConditionDealerMgr>.instance.IsEnable(_searchActor, _actor, _m_lConditionList, _timeline))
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
            // The square bound rejects early; the squared comparison then trims the corners. With
            // distance 10, dx 7 and dz 8 give 113, above 100, so the actor is dropped.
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
    public static WCGAITarSortCondition read(string _infoStr)
    {
        WCGAITarSortCondition res = new WCGAITarSortCondition();
        // The split stops at four pieces, so colons inside the condition group text survive. An
        // index past the end throws and is caught below.
        string[] conditionArray = _infoStr.Split(new char[] { ':' }, 4);

        try
        {
            res._m_iRange = int.Parse(conditionArray[0]);
            res._m_eSortCondition = (EWCGSortCondition)Enum.Parse(typeof(EWCGSortCondition), conditionArray[1], true);
            res._m_eRelationType = WCGResCommon.readRelationBitValue(conditionArray[2]);
            if (conditionArray.Length > 3)
            {
                res._m_lConditionList =
                    WCGBothConditionGroupObj.readConditionGroupList(conditionArray[3]);
            }

        }
        catch (Exception)
        {
            // Any parse failure logs the full string and returns null instead of a partly filled
            // object.
            UnityEngine.Debug.LogError("Error Format for AI Tar - SORT_TAR_D_COND Error Str: " + _infoStr);
            return null;
        }

        return res;
    }
}
