/// <summary>
/// Groups the donations received for one card into a notice: one collect entry per donor, a running
/// total across donors, and the latest time tag seen. addLogCollect registers a new donor and adds
/// its count to the total. For a donor already present, the caller must raise both the collect's
/// count and totalCount itself, as getNewDonateNoticeList does. recoredTimeLog only ever moves the
/// time tag forward, and ToString writes a header line followed by one line per donor.
/// </summary>
public class WCGGuildDonateLogNotice
{
    public WCGGuildDonateLogNotice(long _cardId)
    {
        this._m_lCardId = _cardId;
        // The time tag is not set here, so it keeps the int default of 0 until recoredTimeLog
        // raises it.
        this._m_iTotalCount = 0;
        this._m_lDonateLogCollectList = new global::System.Collections.Generic.List<WCGGuildDonateLogCollect>();
    }

    public long cardId
    {
        get
        {
            return this._m_lCardId;
        }
    }

    public int totalCount
    {
        get
        {
            return this._m_iTotalCount;
        }
        set
        {
            this._m_iTotalCount = value;
        }
    }

    public int timeTag
    {
        get
        {
            return this._m_iTimeTag;
        }
    }

    public global::System.Collections.Generic.List<WCGGuildDonateLogCollect> donateLogCollectList
    {
        get
        {
            return this._m_lDonateLogCollectList;
        }
    }

    /// <summary>
    /// Linear search that skips null entries and returns the first collect with this donor uid, or
    /// null if there is none.
    /// </summary>
    public WCGGuildDonateLogCollect getDonateLogCollect(long _uId)
    {
        WCGGuildDonateLogCollect collect = null;
        for (int i = 0; i < this._m_lDonateLogCollectList.Count; i++)
        {
            collect = this._m_lDonateLogCollectList[i];
            if (collect != null)
            {
                if (collect.donateUId == _uId)
                {
                    return collect;
                }
            }
        }

        return null;
    }

    public void addLogCollect(WCGGuildDonateLogCollect _logCollect)
    {
        if (_logCollect == null)
        {
            return;
        }

        if (this._m_lDonateLogCollectList == null)
        {
            this._m_lDonateLogCollectList = new global::System.Collections.Generic.List<WCGGuildDonateLogCollect>();
        }

        // The total grows by the collect's count at the moment it is added. For example, a notice
        // at total 5 that gains a collect with count 3 reaches 8. Later edits to that collect's
        // count are not seen here.
        this._m_iTotalCount += _logCollect.count;
        this._m_lDonateLogCollectList.Add(_logCollect);
    }

    /// <summary>
    /// Keeps the largest tag seen. Tags 10 then 7 leave 10, and an equal tag just reassigns the
    /// same value.
    /// </summary>
    public void recoredTimeLog(int _timeTag)
    {
        if (this._m_iTimeTag > _timeTag)
        {
            return;
        }

        this._m_iTimeTag = _timeTag;
    }

    public override string ToString()
    {
        string description = "新受赠卡通知\n";
        description = string.Concat(new object[]
        {
            description,
            "carId: ",
            this._m_lCardId
        });
        description = description + "\t\ttotalcount:  " + this._m_iTotalCount;
        description += "\n";
        for (int i = 0; i < this._m_lDonateLogCollectList.Count; i++)
        {
            description += this._m_lDonateLogCollectList[i].ToString();
            description += "\n";
        }

        return description;
    }

    private long _m_lCardId;

    private global::System.Collections.Generic.List<WCGGuildDonateLogCollect> _m_lDonateLogCollectList;

    private int _m_iTotalCount;

    private int _m_iTimeTag;
}
