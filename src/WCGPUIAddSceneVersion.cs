/// <summary>
/// Shows the client, server and resource versions in the version window as an addition scene. On
/// entry it loads the window with setSceneInited as its callback, and _onSceneInited shows the
/// window and fills the three texts. showScene and hideScene toggle the window once the scene is
/// entered. The three set methods build the display text before passing it to the window.
/// </summary>
public class WCGPUIAddSceneVersion : _ATWCGBasicAdditionUIScene<WCGPUIAddSceneVersion>
{
	public WCGPUIAddSceneVersion() : base()
	{

	}
	
	// come from _AWCGBasicAdditionUIScene
	protected override void _onEnterScene()
	{
		WCGPGUIWndVersion.instance.load(setSceneInited);
	}
	
	// come from _AWCGBasicAdditionUIScene
	protected override void _onQuitScene()
	{
		WCGPGUIWndVersion.instance.discard();
	}
	
	// come from _AWCGBasicAdditionUIScene
	protected override void _onSceneInited()
	{
		WCGPGUIWndVersion.instance.showWnd();
		
		setClientVersion(WCGSingleton<WCGGame>.instance.mainCamera.ClientVersionInfo);
		// With no server resource version, both texts are set to empty directly, so the "Server
		// V0" fallback of setServerVersion is not used here.
		if(string.IsNullOrEmpty(WCGGameResCore.instance.serverResVersion) == true)
		{
			WCGPGUIWndVersion.instance.setServerVersion(string.Empty);
			WCGPGUIWndVersion.instance.setAssetsVersion(string.Empty);
		}
		else
		{
			setServerVersion(WCGGameResCore.instance.serverResVersion);
			setAssetsVersion(WCGGameResCore.instance.remoteVersionNum);
		}
	}
	
	/// <summary>
	/// Shows the version window, entering the scene first when needed (the window then shows once
	/// loaded).
	/// </summary>
	public void showScene()
	{
		if (!isEntered)
		{
			enterScene();
			return;
		}
		WCGPGUIWndVersion.instance.showWnd();
	}
	
	/// <summary>
	/// Hides the version window and keeps it loaded.
	/// </summary>
	public void hideScene()
	{
		// Does nothing until the scene has been entered.
		if (!isEntered)
		{
			return;
		}
		WCGPGUIWndVersion.instance.hideWnd();
	}
	
	public void setClientVersion(WCGClientInfo _clientVersionInfo)
	{
		string _srcStr = string.Empty;
		if(_clientVersionInfo != null)
		{
			_srcStr = string.Format("{0} V{1}.{2}.{3}.{4}",
			                        WCGSingleton<WCGGame>.instance.mainCamera.platType,
			                        _clientVersionInfo.majorVersion,
			                        _clientVersionInfo.minorVersion,
			                        _clientVersionInfo.revisionVersion,
			                        _clientVersionInfo.buildVersion);
		}
		
		WCGPGUIWndVersion.instance.setClientVersion(_srcStr);
	}
	
	public void setServerVersion(string _serverVersion)
	{
		// Null or empty gives "Server V0"; "12" gives "Server V12".
		string _srcStr = string.IsNullOrEmpty(_serverVersion) ? "Server V0" : "Server V" + _serverVersion;
		WCGPGUIWndVersion.instance.setServerVersion(_srcStr);
	}
	
	public void setAssetsVersion(long _assetsVersion)
	{
		// The number is joined to the text first, so string.Format sees no placeholders and 305
		// becomes "Res V305".
		string _srcStr = string.Format("Res V" + _assetsVersion);
		WCGPGUIWndVersion.instance.setAssetsVersion(_srcStr);
	}
}
