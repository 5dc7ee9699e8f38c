/*
 * Gift key exchange window: exchange button, key InputField and an Animation named invalidAnim,
 * with static assetPath and objName constants.
 */
using GarvaFen;

public class WCGGGUIMonoPlayerDetailsGiftKeyBar : _AALBasicUIWndMono {

	public static string assetPath { get { return "gui/game_gui.unity3d"; } }
	public static string objName { get { return "win_gift_exchange"; } } 

    public UnityEngine.GameObject exchangedBtn;
	public UnityEngine.UI.InputField keyInputField;
	public UnityEngine.Animation invalidAnim;
}
