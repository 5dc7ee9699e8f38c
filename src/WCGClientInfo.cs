/// <summary>
/// Serializable client version numbers; the build number adds the per-platform offset
/// platAddBuildVersion taken from the main camera's platform info.
/// </summary>
[System.Serializable]
public class WCGClientInfo
{
	public int majorVersion;

	public int minorVersion;

	public int revisionVersion;

	public int _buildVersion;

	public int buildVersion
	{
		get
		{
			return _buildVersion + WCGSingleton<WCGGame>.instance.mainCamera.platInfo.platAddBuildVersion;
		}
	}
}
