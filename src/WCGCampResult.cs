/*
 * Builds the end-of-battle statistics for one camp. The constructor wraps each qualifying team of
 * the camp in a WCGTeamResult, whose own constructor scores every honor for that team. It then
 * runs three passes over those results: it picks the winners of each honor and counts each team's
 * honors, it picks a single camp MVP, and it builds a bit mask of each team's honors. The percent
 * queries, reached through WCGTeamResult, divide one team's figure by the sum over all teams held
 * in this camp.
 */
using System.Collections.Generic;

/// <summary>
/// 比赛数据统计，包括双方队伍
/// </summary>
public class WCGCampResult
{
    //政策数据结果构造
    public WCGCampResult(WCGBattleCampInfo _campInfo)
    {
        // A null camp leaves the team list null and the camp ID at zero. Count then reports 0 and
        // getTeamResultByIndex returns null.
        if (_campInfo == null)
        {
            return;
        }

        _m_lCampID = _campInfo.CampID;
        _m_lTeamResultList = new List<WCGTeamResult>();

        //判断己方阵营 
        if (_AWCGGStageBattle.instance.BattleMgr.SelfTeam == null)
        {
            _m_bIsSelfCamp = false;
        }
        else
        {
            // Without a self team, a result built at that moment never counts as the player's own
            // camp.
            _m_bIsSelfCamp = _AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.CampID ==_campInfo.CampID;
        }
        

        //添加阵营下所有团队
        for (var i = 0; i < _campInfo.teamCount; i++)
        {
            var _team = _campInfo.getTeamWithIndex(i);
            // Teams without a player, and shared teams, get no result entry. They never take
            // honors or MVP and are left out of every percent total.
            if(_team == null || _team.Player==null|| _team.IsShareTeam)
            {
                continue;
            }
            _m_lTeamResultList.Add(new WCGTeamResult(_team, this));

        }

        //其他初始化
        _calcuHonorTeam();
        // _calcuMvpTeam reads HonorNum, which only _calcuHonorTeam fills, so these two must stay
        // in this order.
        _calcuMvpTeam();
        _calcuHonorMvpInfo();
    }


    /// <summary>
    /// 是否是己方
    /// </summary>
    private bool _m_bIsSelfCamp;
    public bool IsSelfCamp
    {
        get { return _m_bIsSelfCamp; }
    }


    /// <summary>
    /// 阵营ID
    /// </summary>
    private long _m_lCampID;
    public long CampID
    {
        get { return _m_lCampID; }
    }


    /// <summary>
    /// 阵营对战结果
    /// </summary>
    private EWCGCampBattleResults _m_eCampBattleResult;


    /// <summary>
    /// 阵营下团队统计数据
    /// </summary>
    private List<WCGTeamResult> _m_lTeamResultList;

    /// <summary>
    /// 阵营下面的团队数量
    /// </summary>
    public int Count
    {
        get
        {
            return _m_lTeamResultList == null ? 0 : _m_lTeamResultList.Count;
        }
    }


    /// <summary>
    /// 预统计荣誉队伍信息
    /// </summary>
    private void _calcuHonorMvpInfo()
    {
        // Each team's mask is built from the per-honor flags set by _calcuHonorTeam, so this pass
        // comes last.
        for (var i = 0; i < _m_lTeamResultList.Count; i++)
        {
            var _team = _m_lTeamResultList[i];
            if(_team == null)
            {
                continue;
            }
            _team.cacluHonorInfo();
        }
    }
    
    /// <summary>
    /// 通过索引获取队伍信息
    /// </summary>
    /// <param name="_index"></param>
    /// <returns></returns>
    public WCGTeamResult getTeamResultByIndex(int _index)
    {
        if(_m_lTeamResultList == null)
        {
            return null;
        }
        // An index outside 0 to Count-1 makes the list throw ArgumentOutOfRangeException.
        return _m_lTeamResultList[_index];
    }

    /// <summary>
    /// 通过队伍ID获取队伍信息
    /// </summary>
    /// <param name="_groupID"></param>
    /// <returns></returns>
    public WCGTeamResult getTeamResultByGroupID(long _groupID)
    {
        if(_m_lTeamResultList == null)
        {
            return null;
        }
        for(var i=0; i<_m_lTeamResultList.Count; i++)
        {
            var _curTeamResult = _m_lTeamResultList[i];
            // Teams are matched on their group object's id. Entries lacking a team or group are
            // skipped, and the first match wins.
            if(_curTeamResult==null || _curTeamResult.Team==null || _curTeamResult.Team.GroupObj == null)
            {
                continue;
            }
            if(_curTeamResult.Team.GroupObj.id == _groupID)
            {
                return _curTeamResult;
            }
        }
        return null;
    }


    /// <summary>
    /// 预统计阵营下所有团队的荣誉
    /// </summary>
    private void _calcuHonorTeam()
    {
        long maxScore;
        List<honorScoreInfo> _tempList = new List<honorScoreInfo>();
        
        //遍历每一种荣誉
        for (var i = 0; i < WCGSingleton<WCGRefCoreMgr>.instance.battleHonorInfoMap.refList.Count; i++)
        {
            // Each honor type starts a fresh contest: the leader list is emptied and the bar is
            // reset to zero. A candidate scoring 0 therefore still ties and takes the honor, while
            // a negative score never does.
            maxScore = 0;
            _tempList.Clear();
            var _honorRef = WCGSingleton<WCGRefCoreMgr>.instance.battleHonorInfoMap.refList[i];
            if (_honorRef == null)
            {
                continue;
            }

            //遍历当前阵营中的团队，获取当前荣誉的评分
            for (var j=0; j<_m_lTeamResultList.Count; j++)
            {
                var _curTeamResult = _m_lTeamResultList[j];    
                if(_curTeamResult==null)
                    continue;
                var _curTeamScoreInfo = _curTeamResult.getHonorInfoWithType(_honorRef.honor_type);
                //不满足MVP荣耀评比条件
                if (_curTeamScoreInfo == null || _curTeamScoreInfo.IsCandidate == false)
                {
                    // Teams whose limit condition failed are not candidates, so they can neither
                    // win nor displace a leader.
                    continue;
                }
                
                //比当前最大的高，清空原来队列，添加新的队伍信息
                if (maxScore < _curTeamScoreInfo.HonorScore)
                {
                    //1.把以前加入的都设置为false
                    for (var k = 0; k < _tempList.Count; k++)
                    {
                        // A strictly higher score clears the flag on every earlier leader. With
                        // scores 5, 8, 8 in that order, the 5 is flagged and then cleared, and
                        // both 8s end up holding the honor.
                        var _curTempTeamInfo = _tempList[k];
                        _curTempTeamInfo.setMvp(false);
                    }

                    _tempList.Clear();
                    
                    _curTeamScoreInfo.setMvp(true);
                    maxScore = _curTeamScoreInfo.HonorScore;
                    _tempList.Add(_curTeamScoreInfo);
                }
                //和最大的一样，添加
                else if (maxScore == _curTeamScoreInfo.HonorScore)
                {
                    // Equal scores share the honor and nothing is cleared, so a tie produces
                    // several holders.
                    maxScore = _curTeamScoreInfo.HonorScore;
                    _curTeamScoreInfo.setMvp(true);
                    _tempList.Add(_curTeamScoreInfo);
                }
            }
        }

        // 统计获得各队的荣耀数量
        for (var j = 0; j < _m_lTeamResultList.Count; j++)
        {
            var _curTeam = _m_lTeamResultList[j];
            if(_curTeam==null)
            {
                continue;
            }
            // Counting waits until every honor is decided, because a team's flag can be cleared
            // when a later team outscores it.
            _curTeam.caluHonorCount();
        }
    }

    /// <summary>
    /// 预统计阵营中的MVP，MAC规则为MVP积分，荣誉获得数，玩家ID最小的队伍
    /// </summary>
    private void _calcuMvpTeam()
    {
        if(_m_lTeamResultList == null)
        {
            return;
        }

        WCGTeamResult cur_teamResult = null;
        WCGTeamResult maxTeamResult = null;
        for (int i=0; i<_m_lTeamResultList.Count; i++)
        {
            cur_teamResult = _m_lTeamResultList[i];
            if(cur_teamResult == null)
            {
                continue;
            }
            
            // Teams are compared by MVPScore first, then by HonorNum, then by lowest player uid.
            // Only the final winner is flagged.
            if(maxTeamResult == null || cur_teamResult.MVPScore > maxTeamResult.MVPScore)
            {
                maxTeamResult = cur_teamResult;
            }
            else if(cur_teamResult.MVPScore == maxTeamResult.MVPScore)
            {
                if(cur_teamResult.HonorNum > maxTeamResult.HonorNum){
                    maxTeamResult = cur_teamResult;
                }
                else if(cur_teamResult.HonorNum == maxTeamResult.HonorNum)
                {
                    // On equal score and honors the smaller uid wins, and with equal uids the
                    // later team replaces the leader. Player is non-null here because the
                    // constructor dropped teams without one. For example, A (score 12, 2 honors,
                    // uid 50) against B (12, 2 honors, uid 30) gives B.
                    maxTeamResult = cur_teamResult.Team.Player.uid > maxTeamResult.Team.Player.uid ? maxTeamResult : cur_teamResult;
                }
            }
        }
        // With no teams in the list, no team is flagged.
        if (maxTeamResult != null)
        {
            maxTeamResult.IsMvp = true;
        }
    }

    /// <summary>
    /// 获取队伍在阵营下面的某项单位数据的百分比[0.0f~1.0f之间]
    /// </summary>
    /// <param name="_teamResult"></param>
    /// <param name="_actorType"></param>
    /// <param name="_actorDataAnalysisType"></param>
    /// <returns></returns>
    public float getActorDataByPrecent(WCGTeamResult _teamResult, EWCGActorType _actorType, EWCGActorDataAnalysisType _actorDataAnalysisType)
    {
        // A team from another camp, or one missing its team or camp data, gets 0 rather than a
        // share of this camp's total.
        if(_teamResult==null || 
            _teamResult.Team==null || 
            _teamResult.Team.campInfo==null ||
            _teamResult.Team.campInfo.CampID != _m_lCampID)
        {
            return 0;
        }

        WCGTeamResult _curTeamResult;
        float _total = 0;
        for(var i=0; i<_m_lTeamResultList.Count; i++)
        {
            _curTeamResult = _m_lTeamResultList[i];
            if(_curTeamResult == null)
            {
                continue;
            }
            // The denominator sums every team result held by this camp.
            _total += _curTeamResult.Team.DataAnalysisMgr.getActorDateSumWithType(_actorType, _actorDataAnalysisType);
        }
        // A zero total yields 0 instead of a division. Otherwise the result is a share: a team
        // holding 30 of the camp's 120 gets 0.25.
        return _total==0 ? 0 : _teamResult.Team.DataAnalysisMgr.getActorDateSumWithType(_actorType, _actorDataAnalysisType) / (float)_total;

    }
    
    /// <summary>
    /// 获取城市在阵营下面的资源数据的百分比[0.0f~1.0f之间]
    /// </summary>
    /// <returns></returns>
    public float getResDataByPercent(WCGTeamResult _teamResult, EWCGResouceType _resourceType)
    {
        if (_teamResult == null ||
            _teamResult.Team == null ||
            _teamResult.Team.campInfo == null ||
            _teamResult.Team.campInfo.CampID != _m_lCampID)
        {
            return 0;
        }

        WCGTeamResult _curTeamResult;
        long _total = 0;
        for (var i = 0; i < _m_lTeamResultList.Count; i++)
        {
            _curTeamResult = _m_lTeamResultList[i];
            if (_curTeamResult == null)
            {
                continue;
            }
            _total += _curTeamResult.Team.DataAnalysisMgr.getResDataSumWithDataType(_resourceType);
        }
        // This is the same share computation over city resource sums, totalled as a long. It gives
        // 0 when the camp has none of that resource.
        return _total == 0 ? 0 : _teamResult.Team.DataAnalysisMgr.getResDataSumWithDataType(_resourceType) / (float)_total;
    }
    
    /// <summary>
    /// 获取队伍在阵营下面的所有单位某项数据的百分比[0.0f~1.0f之间]
    /// </summary>
    /// <returns></returns>
    public float getAllActorDataByPercent(WCGTeamResult _teamResult, EWCGActorDataAnalysisType _actorDataAnalysisType)
    {
        if (_teamResult == null ||
            _teamResult.Team == null ||
            _teamResult.Team.campInfo == null ||
            _teamResult.Team.campInfo.CampID != _m_lCampID)
        {
            return 0;
        }

        WCGTeamResult _curTeamResult;
        float _total = 0;
        for (var i = 0; i < _m_lTeamResultList.Count; i++)
        {
            _curTeamResult = _m_lTeamResultList[i];
            if (_curTeamResult == null)
            {
                continue;
            }
            _total += _curTeamResult.Team.DataAnalysisMgr.getAllActorSumDataWithType(_actorDataAnalysisType);
        }
        // This is the team's all-unit sum for the data type divided by the camp total, or 0 when
        // that total is 0.
        return _total == 0 ? 0 : _teamResult.Team.DataAnalysisMgr.getAllActorSumDataWithType(_actorDataAnalysisType) / (float)_total;
    }

    
    /// <summary>
    /// 获取队伍在阵营下面的玩家某项数据的百分比[0.0f~1.0f之间]
    /// </summary>
    /// <returns></returns>
    public float getPlayerDataWithTypeByPercent(WCGTeamResult _teamResult,EWCGBattlePlayerDataAnalysisType _type)
    {
        if (_teamResult == null ||
            _teamResult.Team == null ||
            _teamResult.Team.campInfo == null ||
            _teamResult.Team.campInfo.CampID != _m_lCampID)
            return 0f;

        WCGTeamResult _curTeamResult;
        long _total = 0;
        for (var i = 0; i < _m_lTeamResultList.Count; i++)
        {
            _curTeamResult = _m_lTeamResultList[i];
            if (_curTeamResult == null)
            {
                continue;
            }
            _total += _curTeamResult.Team.DataAnalysisMgr.getPlayerDataWithType(_type);
        }
        // The total is a long, and the cast to float makes the division fractional instead of
        // truncating to 0 or 1.
        return _total == 0 ? 0 : _teamResult.Team.DataAnalysisMgr.getPlayerDataWithType(_type) / (float)_total;
    }


}
