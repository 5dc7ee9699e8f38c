using GarvaFen;

/// <summary>
/// Redeem code window; txtInvalidAni plays for an invalid code.
/// </summary>
public class WCGGGUIMonoRedeemCode : _AALBasicUIWndMono {

	public static string assetPath { get { return "gui/game_gui.unity3d"; } }
	public static string objName { get { return "win_redeem_code"; } } 

	public UnityEngine.GameObject closeBtn;
	public UnityEngine.GameObject confirmBtn;

	public UnityEngine.UI.InputField txtContent;
	public UnityEngine.Animation txtInvalidAni;
}
