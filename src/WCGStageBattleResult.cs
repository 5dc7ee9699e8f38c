/*
 * Collects per-camp result objects for a finished battle. addCamp builds one WCGCampResult per
 * camp, and all honor and MVP figures are computed at that point, inside that constructor. Lookups
 * scan the camps in insertion order. They look either for the first camp whose self flag matches,
 * or for the team result whose group id equals that of a given team.
 */
using System.Collections.Generic;
/// <summary>
/// 对战结果统计
/// </summary>
public class WCGStageBattleResult
{
    //构造
    public WCGStageBattleResult()
    {
        _m_lCampResultList = new List<WCGCampResult>();
    }


    //阵营统计
    private List<WCGCampResult> _m_lCampResultList;
    /// <summary>
    /// 获取是否是己方阵营
    /// </summary>
    /// <param name="_self"></param>
    /// <returns></returns>
    public WCGCampResult getCampResultWithInSelf(bool _self)
    {
        if(_m_lCampResultList == null)
        {
            return null;
        }
        for(var i=0; i< _m_lCampResultList.Count; i++)
        {
            var _curCampResult = _m_lCampResultList[i];
            if(_curCampResult == null)
            {
                continue;
            }

            // The first match is returned, so with self false and several opposing camps only the
            // earliest added camp is found.
            if(_curCampResult.IsSelfCamp == _self)
            {
                return _curCampResult;
            }
        }
        return null;
    }

    /// <summary>
    /// 射阵营数据信息统计
    /// </summary>
    /// <param name="_campInfo"></param>
    public void addCamp(WCGBattleCampInfo _campInfo)
    {
        if(_m_lCampResultList==null)
        {
            return;
        }
        // A null camp info still adds an empty result whose Count is 0.
        _m_lCampResultList.Add(new WCGCampResult(_campInfo));
    }

    /// <summary>
    /// 从统计信息中获取团队统计信息
    /// </summary>
    /// <param name="_team"></param>
    public WCGTeamResult getTeamResult(WCGBattleTeam _team)
    {
        if(_m_lCampResultList == null)
        {
            return null;
        }

        WCGTeamResult _teamResult;
        for(var i=0; i<_m_lCampResultList.Count; i++)
        {
            var _campResult = _m_lCampResultList[i];
            if(_campResult == null)
            {
                continue;
            }
            // This expects a non-null team that has a GroupObj. Its id is matched across all
            // camps, and the first camp holding it answers.
            _teamResult = _campResult.getTeamResultByGroupID(_team.GroupObj.id);
            if(_teamResult!=null)
            {
                return _teamResult;
            }
        }
        return null;
    }
}
