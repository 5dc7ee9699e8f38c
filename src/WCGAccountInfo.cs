/// <summary>
/// Plain record of one saved login, holding user name, password and custom message; all three are
/// null until assigned.
/// </summary>
public class WCGAccountInfo
{
	public string userName;

	public string password;

	public string customMsg;

	public WCGAccountInfo()
	{
		userName = null;
		password = null;
		customMsg = null;
	}

	public WCGAccountInfo(string _userName, string _password, string _customMsg)
	{
		userName = _userName;
		password = _password;
		customMsg = _customMsg;
	}
}
