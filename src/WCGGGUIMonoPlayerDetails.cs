/*
 * Player detail window root: close button, tab list, top bar, season record bar and a Transform
 * named subPrefabRoot, with static assetPath and objName constants.
 */
using System.Collections.Generic;
using GarvaFen;

public class WCGGGUIMonoPlayerDetails : _AALBasicUIWndMono {

	public static string assetPath { get { return "gui/game_gui.unity3d"; } }
	public static string objName { get { return "win_player_detail"; } } 

    public UnityEngine.GameObject closeBtn;
	public List<WCGGGUIMonoPlayerDetailsTab> tabList;

	public WCGGGUIMonoPlayerDetailsTopBar topBar;
    public WCGGGUIMonoPlayerDetailsSeasonRecordBar seasonRecordBar;
    public UnityEngine.Transform subPrefabRoot;
}
