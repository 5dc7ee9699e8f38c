/*
 * Loading window with mirrored _me and _enemy sets, each an opponent item, a progress Slider and a
 * progress Text, plus one shared txtTime.
 */
using GarvaFen;
using UnityEngine.UI;

public class WCGGGUIMonoQualifyingLoading : _AALBasicUIWndMono
{
	public static string assetPath { get; } = "gui/game_gui";

	public static string objName { get; } = "win_qualifying_loading";

	public WCGGGUIMonoOpponentItem monoOpponent_me;

	public Slider sldProgress_me;

	public Text txtProgress_me;

	public WCGGGUIMonoOpponentItem monoOpponent_enemy;

	public Slider sldProgress_enemy;

	public Text txtProgress_enemy;

	public Text txtTime;
}
