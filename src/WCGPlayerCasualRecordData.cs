/*
 * Holds one casual-mode record as read from a ZALSALIO_CasualStatInfo: its id, its win, loss and
 * draw counts, and its current winning and losing streaks. Values are copied once in the
 * constructor and exposed only through getters. A changed record therefore needs a new instance,
 * which WCGPlayerRecordMgr builds when replacing entries.
 */
using Common;
using UnityEngine;


public class WCGPlayerCasualRecordData
{
    /// <summary>
    /// casualId is the key WCGPlayerRecordMgr matches when replacing an entry on update.
    /// </summary>
    private long    _m_lCasualId;
    private int     _m_iWinCount;
    private int     _m_iSerialWin;
    private int     _m_iLoseCount;
    private int     _m_iSerialLose;
    private int     _m_iDrawCount;

    public WCGPlayerCasualRecordData(ZALSALIO_CasualStatInfo _info)
    {
        _m_lCasualId            = _info.getCasualId();
        _m_iWinCount            = _info.getWin();
        _m_iSerialWin           = _info.getSerialWin();
        _m_iLoseCount           = _info.getLose();
        _m_iSerialLose          = _info.getSerialLose();
        _m_iDrawCount           = _info.getDraw();
    }

    public long casualId
    {
        get
        {
            return _m_lCasualId;
        }
    }

    public int winCount
    {
        get
        {
            return _m_iWinCount;
        }
    }

    public int serialWin
    {
        get
        {
            return _m_iSerialWin;
        }
    }

    public int loseCount
    {
        get
        {
            return _m_iLoseCount;
        }
    }

    public int serialLose
    {
        get
        {
            return _m_iSerialLose;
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
