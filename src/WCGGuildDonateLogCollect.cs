/// <summary>
/// Holds one donor's running total for a single card inside a donation notice. The donor id and
/// name are fixed at construction, while count stays writable so later donations from the same
/// donor can be added to it. ToString gives the name-and-count line used in the notice's text dump.
/// </summary>
public class WCGGuildDonateLogCollect
{
    public WCGGuildDonateLogCollect(long _cardId, long _uId, string _donateName, int _count)
    {
        this._m_sDonateUId = _uId;
        this._m_sDonateName = _donateName;
        this._m_iCount = _count;
    }

    public long donateUId
    {
        get
        {
            return this._m_sDonateUId;
        }
    }

    public string donateName
    {
        get
        {
            return this._m_sDonateName;
        }
    }

    public int count
    {
        get
        {
            return this._m_iCount;
        }
        set
        {
            this._m_iCount = value;
        }
    }

    public override string ToString()
    {
        string description = string.Empty;
        description = description + "playerName: " + this._m_sDonateName;
        return description + "\t_m_iCount: " + this._m_iCount;
    }

    private long _m_sDonateUId;

    private string _m_sDonateName;

    private int _m_iCount;
}
