/// <summary>
/// Both reply handlers are empty, so replies to exit requests are ignored.
/// </summary>
public class WCGSDK2GC_001_010_RetExitGame : _IWCGSDKCallbackDealer
{
	public void onFail(int _errCode, string _res)
	{
	}
	
	public void onSuc(string _res)
	{
	}
}
