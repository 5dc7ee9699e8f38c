using GarvaFen;

/// <summary>
/// Logo shown behind the login; its picture loads by id through the auto-load texture.
/// </summary>
public class WCGPGUIMonoLogo : _AALBasicUIWndMono
{
	public static string assetPath { get; } = "gui/plat_gui";

	public static string objName { get; } = "win_logo";

	public WCGAGUIMonoAutoLoadTexture autoLoadLogo;
}
