/// <summary>
/// Read-only request pairing a permission string with a callback id. makeData copies both arguments
/// as given and does not validate the permission string.
/// </summary>
public class WCGGC2SDK_005_003_ReqPermessions
{
	private int _m_iCallbackId;
	public int callbackId
	{
		get
		{
			return this._m_iCallbackId;
		}
	}
	
	private string _m_sPermession;
	public string permession
	{
		get
		{
			return this._m_sPermession;
		}
	}
	
	public static WCGGC2SDK_005_003_ReqPermessions makeData(string _permession, int _callbackId)
	{
		return new WCGGC2SDK_005_003_ReqPermessions()
		{
			_m_iCallbackId = _callbackId,
			_m_sPermession = _permession
		};
	}
}
