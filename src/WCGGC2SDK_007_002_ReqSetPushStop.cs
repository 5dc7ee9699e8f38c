/// <summary>
/// Read-only request holding one flag, stored as 1 when makeData gets true and 0 otherwise.
/// </summary>
public class WCGGC2SDK_007_002_ReqSetPushStop
{
	private int _m_iIsStopPush;
	public int isStopPush
	{
		get
		{
			return this._m_iIsStopPush;
		}
	}
	
	public static WCGGC2SDK_007_002_ReqSetPushStop makeData(bool _isStopPush)
	{
		return new WCGGC2SDK_007_002_ReqSetPushStop()
		{
			_m_iIsStopPush = _isStopPush ? 1 : 0
		};
	}
}
