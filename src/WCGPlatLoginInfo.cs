/// <summary>
/// Serializable per-platform login address and URL settings; platAddBuildVersion is added to
/// WCGClientInfo.buildVersion.
/// </summary>
[System.Serializable]
public class WCGPlatLoginInfo
{
	public EWCGPlatType platType;

	public string connectIp;

	public int port;

	public string platResURL;

	public string gameResURL;

	public string phpUrlForLogin;

	public string phpADDefaultURL;

	public int platAddBuildVersion;
}
