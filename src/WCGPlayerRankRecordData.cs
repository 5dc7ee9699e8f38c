/*
 * Holds one ranked battle record: the win, loss and draw counts for one statistic type. The values
 * are copied from a ZALSALIO_BattleStatInfo in the constructor and are read-only afterwards.
 */
using Common;

public class WCGPlayerRankRecordData
{
    private EBattleStastic  _m_eBattleType;
    private int             _m_iWinCount;
    private int             _m_iLoseCount;
    private int             _m_iDrawCount;

    public WCGPlayerRankRecordData(ZALSALIO_BattleStatInfo _info)
    {
        // The raw stat type is cast to EBattleStastic, and WCGPlayerRecordMgr uses it as the key
        // to find and replace records.
        _m_eBattleType      = (EBattleStastic)_info.getStatType();
        _m_iWinCount        = _info.getWin();
        _m_iLoseCount       = _info.getLose();
        _m_iDrawCount       = _info.getDraw();
    }

    public EBattleStastic battleType
    {
        get
        {
            return _m_eBattleType;
        }
    }

    public int winCount
    {
        get
        {
            return _m_iWinCount;
        }
    }

    public int loseCount
    {
        get
        {
            return _m_iLoseCount;
        }
    }

    public int drawCount
    {
        get
        {
            return _m_iDrawCount;
        }
    }
}
