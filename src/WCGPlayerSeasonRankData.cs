/*
 * Holds one season's ranking result (season id, rank, grade, star and legend score), copied from a
 * ZALSALIO_SeasonRankInfo and read-only after construction.
 */
using Common;

public class WCGPlayerSeasonRankData
{
    /// <summary>
    /// seasonId sorts and keys the manager's season list, and the row widget shows rank as
    /// not-on-list when it is outside 1 to 100.
    /// </summary>
    private int _m_iSeasonId;
    private int _m_iRank;
    private int _m_iGrade;
    private int _m_iStar;
    private int _m_iLegendScore;

    public WCGPlayerSeasonRankData(ZALSALIO_SeasonRankInfo _info)
    {
        _m_iSeasonId        = _info.getSeaonId();
        _m_iRank            = _info.getRank();
        _m_iGrade           = _info.getGrade();
        _m_iStar            = _info.getStar();
        _m_iLegendScore     = _info.getLegendScore();
    }

    public int seasonId
    {
        get
        {
            return _m_iSeasonId;
        }
    }

    public int rank
    {
        get
        {
            return _m_iRank;
        }
    }

    public int grade
    {
        get
        {
            return _m_iGrade;
        }
    }

    public int star
    {
        get
        {
            return _m_iStar;
        }
    }

    public int legendScore
    {
        get
        {
            return _m_iLegendScore;
        }
    }
}
