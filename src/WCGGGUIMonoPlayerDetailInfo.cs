/*
 * Player detail window that gathers references for the icon, name, level and experience display,
 * uid texts, win counts, current and max grade icons, a rule button, race tabs, and three nested
 * views: a race setting grid, a head icon grid and a rename panel. It declares no methods, so
 * these fields are only holders, and anything that reads or fills them works from outside this
 * class. assetPath and objName are static read-only strings, so every instance shares the same
 * pair.
 */
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoPlayerDetailInfo : _AALBasicUIWndMono
{
	public static string assetPath { get; } = "gui/game_gui";

	public static string objName { get; } = "win_player_detail";

	public GameObject btnClose;

	public RawImage imgIcon;

	public GameObject iconBtn;

	public Text nameText;

	public GameObject changeNameBtn;

	public Text levelText;

	public Slider expSlider;

	public Text expText;

	public Text nextLevelExpText;

	public Text uidText;

	public List<GameObject> uidShowList;

	public Text totalwinTimeText;

	public Text oneToOneTimeText;

	public Text TwoToTwoTimeText;

	public Text usuallyRaceText;

	public WCGGGUIMonoGradeIcon curGrade;

	public WCGGGUIMonoGradeIcon maxGrade;

	public WCGGGUIMonoRuleButton monoRuleButton;

	public List<WCGGGUIMonoCommonPlayerRaceTabItem> raceTabList;

	/// <summary>
	/// A plain long with no initializer, so it is 0 unless assigned on the object.
	/// </summary>
	public long defaulRaceID;

	public WCGGGUIMonoPlayerRaceSettingGrid playerRaceSettingGridMono;

	public WCGGGUIMonoHeadIconGrid headIconGridMono;

	public WCGGGUIMonoChangePlayerName changePlayerNameMono;
}
