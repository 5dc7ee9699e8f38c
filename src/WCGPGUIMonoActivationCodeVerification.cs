using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Activation code entry shown over the loading background when the login server asks for one.
/// </summary>
public class WCGPGUIMonoActivationCodeVerification : _AALBasicUIWndMono
{
	public static string assetPath { get; } = "gui/plat_gui";

	public static string objName { get; } = "win_activation_code";

	public InputField inputCode;

	public GameObject btnConfirm;

	public GameObject goCodeError;
}
