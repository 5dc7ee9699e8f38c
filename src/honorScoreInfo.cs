/// <summary>
/// A team's score for one settlement honor: the formula's score (truncated to whole points), whether
/// the team may compete for it (its limit condition held), and whether it won it (set by
/// WCGCampResult).
/// </summary>
public class honorScoreInfo
{
    private EWCGBattleSettlementHonor _m_eHonorType;
    private long _m_lHonorScore;
    private bool _m_bIsCandidate;
    private bool _m_bIsMvp;

    public honorScoreInfo(EWCGBattleSettlementHonor _honorType, float _score, bool _isCandidate)
    {
        _m_eHonorType = _honorType;
        _m_lHonorScore = (long)_score;
        _m_bIsCandidate = _isCandidate;
        _m_bIsMvp = false;
    }

    public EWCGBattleSettlementHonor HonorType { get { return _m_eHonorType; } }
    public long HonorScore { get { return _m_lHonorScore; } }
    public bool IsCandidate { get { return _m_bIsCandidate; } }
    public bool IsMvp { get { return _m_bIsMvp; } }

    public void setMvp(bool _isMvp)
    {
        _m_bIsMvp = _isMvp;
    }
}
