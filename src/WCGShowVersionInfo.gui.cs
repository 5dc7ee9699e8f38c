/*
 * Draws the client, resource and server version lines in white 24-point text at fixed spots on the
 * left edge. OnGUI rebuilds all three strings on every GUI pass, so the labels follow changes in
 * the game and resource singletons without any other call.
 */
using System.Security.Cryptography;
using UnityEngine;

/// <summary>
/// 在界面上显示版本信息
/// </summary>
public class WCGShowVersionInfo : MonoBehaviour {
	private GUIStyle labelStyle;
	private string clientVersion;
	private string resVersion;
	private string serverVersion;

	/// <summary>
	/// The style is built once here because OnGUI can run several times a frame and reuses it each
	/// time.
	/// </summary>
	private void Awake () {
		labelStyle = new GUIStyle();
		labelStyle.fontSize = 24;
		labelStyle.normal.textColor = Color.white;
	}

	private void OnGUI()
	{
		refreshVersionInfo();
		GUI.Label (new Rect (0, 300, 100, 50), clientVersion, labelStyle);
		GUI.Label (new Rect (0, 350, 100, 50), resVersion, labelStyle);
		GUI.Label (new Rect (0, 400, 100, 50), serverVersion, labelStyle);
	}

	public void refreshVersionInfo () {
		// The client line is the platform type followed by the four dotted version parts, from
		// major to build.
		clientVersion = string.Format ("{0} V{1}.{2}.{3}.{4}", 
		                               WCGSingleton<WCGGame>.instance.mainCamera.platType,
		                               WCGSingleton<WCGGame>.instance.mainCamera.ClientVersionInfo.majorVersion,
		                               WCGSingleton<WCGGame>.instance.mainCamera.ClientVersionInfo.minorVersion,
		                               WCGSingleton<WCGGame>.instance.mainCamera.ClientVersionInfo.revisionVersion,
                                       WCGSingleton<WCGGame>.instance.mainCamera.ClientVersionInfo.buildVersion);
		resVersion = string.Format ("Res V{0}", WCGGameResCore.instance.remoteVersionNum);
		serverVersion = string.Format ("Ser V{0}", WCGGameResCore.instance.serverResVersion);
	}
}
