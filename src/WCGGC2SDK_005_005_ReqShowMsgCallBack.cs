/// <summary>
/// Read-only request carrying one int event id, copied unchanged by makeData with no range check.
/// </summary>
public class WCGGC2SDK_005_005_ReqShowMsgCallBack
{
	private int _m_iEventId;
	public int eventId
	{
		get
		{
			return this._m_iEventId;
		}
	}

	public static WCGGC2SDK_005_005_ReqShowMsgCallBack makeData(int _eventId)
	{
		return new WCGGC2SDK_005_005_ReqShowMsgCallBack()
		{
			_m_iEventId = _eventId
		};
	}
}
