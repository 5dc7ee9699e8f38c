/*
 * Holds one team's end-of-battle figures inside a WCGCampResult. The constructor evaluates every
 * configured honor for the team at the current logic time, keeping a score and a candidate flag
 * per honor, and sums the scores into MVPScore. The owning camp later sets the per-honor MVP
 * flags, calls caluHonorCount and cacluHonorInfo, and may set IsMvp. The percent getters forward
 * to that camp, passing this team.
 */
using System.Collections.Generic;
/// <summary>
/// 比赛结果中的队伍
/// </summary>
public class WCGTeamResult
{
    //团队结果构造
    public WCGTeamResult(WCGBattleTeam _team, WCGCampResult _camp)
    {
        _m_dCampResult = _camp;
        _m_bTeam = _team;
        _m_lHonorScoreInfoList = new List<honorScoreInfo>();
        _m_fMvpScore = 0f;
        _m_bIsMvp = false;
        _m_lHonorNum = 0;
        // Scoring runs here, so every team's honor list is full before the camp result starts
        // comparing teams.
        cacluAllHonor();
    }


    //团队
    private WCGBattleTeam _m_bTeam;
    public WCGBattleTeam Team
    {
        get { return _m_bTeam; }
    }

    /// <summary>
    /// 团队荣誉的数量
    /// </summary>
    private long _m_lHonorNum;
    public long HonorNum
    {
        get { return _m_lHonorNum; }
    }

    /// <summary>
    /// 当前荣誉分数列表
    /// </summary>
    private List<honorScoreInfo> _m_lHonorScoreInfoList;


    /// <summary>
    /// 团队MVP分数
    /// </summary>
    private float _m_fMvpScore;
    public float MVPScore
    {
        get { return _m_fMvpScore; }
    }

    /// <summary>
    /// 是否为团队MVP
    /// </summary>
    private bool _m_bIsMvp;
    public bool IsMvp
    {
        get { return _m_bIsMvp; }
        set { _m_bIsMvp = value; }
    }

    /// <summary>
    /// 阵营
    /// </summary>
    private WCGCampResult _m_dCampResult;
    public WCGCampResult CampResult
    {
        get { return _m_dCampResult; }
    }

    /// <summary>
    /// 获得团队中某项数据的百分比[0.0f~1.0f之间]
    /// </summary>
    /// <param name="_type"></param>
    /// <returns></returns>
    public float getPlayerDataWithTypeByPercent(EWCGBattlePlayerDataAnalysisType _type)
    {
        if (_m_dCampResult == null)
        {
            return 0;
        }
        // Returns 0 when the team has no camp; otherwise the share is taken against all teams of
        // that camp. The three getters below work the same way.
        return _m_dCampResult.getPlayerDataWithTypeByPercent(this, _type);
    }

    /// <summary>
    /// This is a bit mask of held honors: bit n is set when the honor of type n is held. Holding
    /// types 0 and 3 gives 1 | 8 = 9.
    /// </summary>
    private long _m_lHonorInfo;
    public void cacluHonorInfo()
    {
        for (var i = 0; i < _m_lHonorScoreInfoList.Count; i++)
        {
            if (_m_lHonorScoreInfoList[i].IsMvp == false) continue;
            // Bits are only ORed in, never cleared, so repeated calls keep earlier bits. A long
            // shift count wraps at 64, so the mask covers types 0 to 63.
            _m_lHonorInfo |= (1L << (int) _m_lHonorScoreInfoList[i].HonorType);
        }
    }
    /// <summary>
    /// 获得单位的所有单位某项数据的百分比[0.0f~1.0f之间]
    /// </summary>
    /// <param name="_dataType"></param>
    /// <returns></returns>
    public float getAllActorDataByPercent(EWCGActorDataAnalysisType _dataType)
    {
        if (_m_dCampResult == null)
        {
            return 0;
        }
        return _m_dCampResult.getAllActorDataByPercent(this, _dataType);
    }

    /// <summary>
    /// 获得单个单位的某项数据的百分比[0.0f~1.0f之间]
    /// </summary>
    /// <param name="_Actortype"></param>
    /// <param name="_dataType"></param>
    /// <returns></returns>
    public float getActorDataByPrecent(EWCGActorType _Actortype, EWCGActorDataAnalysisType _dataType)
    {
        if (_m_dCampResult == null)
        {
            return 0;
        }
        return _m_dCampResult.getActorDataByPrecent(this, _Actortype, _dataType);
    }

    /// <summary>
    /// 获得团队中的城市的资源数据百分比[0.0f~1.0f之间]
    /// </summary>
    /// <param name="_resourceType"></param>
    /// <returns></returns>
    public float getResDataByPercent(EWCGResouceType _resourceType)
    {
        if (_m_dCampResult == null)
        {
            return 0;
        }
        return _m_dCampResult.getResDataByPercent(this, _resourceType);
    }


    /// <summary>
    /// 预统计所有荣誉
    /// </summary>
    public void cacluAllHonor()
    {
        if(_m_lHonorScoreInfoList == null)
        {
            return;
        }

        // Entries are appended without clearing the list first. Calling this again adds a second
        // set, and lookups by type return the first.
        for (int i = 0; i < WCGSingleton<WCGRefCoreMgr>.instance.battleHonorInfoMap.refList.Count; i++)
        {
            WCGBattleHonorRefObj _honorRef = WCGSingleton<WCGRefCoreMgr>.instance.battleHonorInfoMap.refList[i];
            
            // Each honor reference row gets one entry, typed by the row's index. The score comes
            // from the row's formula and the candidate flag from its limit condition, both
            // evaluated for this team at the battle's current logic time.
            _m_lHonorScoreInfoList.Add(new honorScoreInfo((EWCGBattleSettlementHonor)i, WCGSingleton<WCGTeamVariableDeal>.instance.CalculateVariableResult(_m_bTeam, _honorRef.score_formula, _AWCGGStageBattle.instance.BattleMgr._logicTimeMS), WCGSingleton<WCGTeamConditionDealerMgr>.instance.IsEnable(_honorRef.limit_condition, _m_bTeam, _AWCGGStageBattle.instance.BattleMgr._logicTimeMS)));
        }

        _m_fMvpScore = 0;
        for (int i = 0; i < _m_lHonorScoreInfoList.Count; i++)
        {
            // Each honor adds a tenth of its score, so scores of 20, 35 and 0 give an MVPScore of
            // 5.5.
            _m_fMvpScore = _m_fMvpScore + _m_lHonorScoreInfoList[i].HonorScore / 10f;
        }
    }

    /// <summary>
    /// 统计当前获得荣誉的数量
    /// </summary>
    public void caluHonorCount()
    {
        if (_m_lHonorScoreInfoList == null)
        {
            return;
        }


        // The count restarts from zero so that it reflects only the flags left after every honor
        // contest.
        _m_lHonorNum = 0;
        for (int i = 0; i < _m_lHonorScoreInfoList.Count; i++)
        {
            if (_m_lHonorScoreInfoList[i] != null)
            {
                _m_lHonorNum = _m_lHonorNum + ((_m_lHonorScoreInfoList[i].IsMvp) ? 1 : 0);
            }
        }
    }


    /// <summary>
    /// 通过荣誉类型获取荣誉信息
    /// </summary>
    /// <param name="_type"></param>
    /// <returns></returns>
    public honorScoreInfo getHonorInfoWithType(EWCGBattleSettlementHonor _type)
    {
        if(_m_lHonorScoreInfoList == null)
        {
            return null;
        }
        for(var i = 0; i < _m_lHonorScoreInfoList.Count; i++)
        {
            var _honorScoreInfo = _m_lHonorScoreInfoList[i];
            if(_honorScoreInfo == null)
            {
                continue;
            }
            // The first entry of the requested type wins, and the result is null when the type has
            // no entry.
            if(_honorScoreInfo.HonorType == _type)
            {
                return _honorScoreInfo;
            }
        }
        return null;
    }

    /// <summary>
    /// 查询该队是否为某类型荣誉的MVP 
    /// </summary>
    public bool isHonorMvpForType(EWCGBattleSettlementHonor _type)
    {
        if(_m_lHonorScoreInfoList == null)
        {
            return false;
        }
        for(var i=0; i<_m_lHonorScoreInfoList.Count; i++)
        {
            var _honorScoreInfo = _m_lHonorScoreInfoList[i];
            if(_honorScoreInfo == null)
            {
                continue;
            }
            if(_honorScoreInfo.HonorType == _type)
            {
                // Reports false both when the honor was not won and when the type has no entry.
                return _honorScoreInfo.IsMvp;
            }
        }
        return false;
    }

}
