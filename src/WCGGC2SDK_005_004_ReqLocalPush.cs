/// <summary>
/// Read-only local push request flattened into plain ints and strings. It holds the id, title and
/// content, the time of day split into hour, minute and second, two flags stored as 1 or 0, and the
/// repeat time as text. makeDate returns null for a null source object.
/// </summary>
public class WCGGC2SDK_005_004_ReqLocalPush
{
	private int _m_iPushId;
	public int pushId
	{
		get
		{
			return this._m_iPushId;
		}
	}
	
	private string _m_sTitle;
	public string title
	{
		get
		{
			return this._m_sTitle;
		}
	}
	
	private string _m_sContent;
	public string content
	{
		get
		{
			return this._m_sContent;
		}
	}
	
	private int _m_iHour;
	public int hour
	{
		get
		{
			return this._m_iHour;
		}
	}
	
	private int _m_iMinute;
	public int minute
	{
		get
		{
			return this._m_iMinute;
		}
	}
	
	private int _m_iSecond;
	public int second
	{
		get
		{
			return this._m_iSecond;
		}
	}
	
	private int _m_iIsRepeat;
	public int isRepeat
	{
		get
		{
			return this._m_iIsRepeat;
		}
	}
	
	private int _m_iIsPush;
	public int isPush
	{
		get
		{
			return this._m_iIsPush;
		}
	}
	
	private string _m_sRepeatTime;
	public string repeatTime
	{
		get
		{
			return this._m_sRepeatTime;
		}
	}
	
	public static WCGGC2SDK_005_004_ReqLocalPush makeDate(LANRARIALocalPushObj _obj)
	{
		if(null == _obj)
		{
			return null;
		}
		// Only the time-of-day parts of pushTime are kept: a pushTime of 21:30:05 gives hour 21,
		// minute 30 and second 5.
		return new WCGGC2SDK_005_004_ReqLocalPush()
		{
			_m_iPushId = _obj.pushId,
			_m_sTitle = _obj.title,
			_m_sContent = _obj.content,
			_m_iHour = _obj.pushTime.Hour,
			_m_iMinute = _obj.pushTime.Minute,
			_m_iSecond = _obj.pushTime.Second,
			_m_iIsRepeat = _obj.isRepeat ? 1 : 0,
			_m_iIsPush = _obj.isPush ? 1 : 0,
			_m_sRepeatTime = _obj.repeatTime.ToString()
		};
	}
}
