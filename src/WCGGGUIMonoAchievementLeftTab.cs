/*
 * Reference holders for the achievement left tabs; each tab holds its EWCGAchieveType, point text,
 * icon, two name texts, a red tip, a button and a toggle.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoAchievementLeftTabGrid : _TALUGUIMonoContainerWnd<
	WCGGGUIMonoAchievementLeftTabItem> {
}

public class WCGGGUIMonoAchievementLeftTabItem : _AALBasicUIWndMono {
	//注意: 保证顺序和服务器给的类型枚举的顺序一样.
	public EWCGAchieveType type;
	public Text txtPoint = null;
	public Image icon = null;
	public Text nameBG = null;
	public Text nameSelected = null;

	//UI
	public WCGGGUIMonoCommonRedTip monoRedTip = null;
	public GameObject btnSelect = null;
	public Toggle tgeSelect = null;
}
