/*
 * Wonderful window with a close button and a list of tabs, each pairing an EWCGWonderfulTab with a
 * toggle. A serializable row type also links a camp battle result to two lists, enableGo and
 * grayList.
 */
using System;
using System.Collections.Generic;
using GarvaFen;

[Serializable]
public class WCGGGUIMonoCampResultShowInfo{
    public EWCGCampBattleResults campBattleResults;
    public List<UnityEngine.GameObject> enableGo;
    public List<UnityEngine.UI.MaskableGraphic> grayList;
}

[Serializable]
public class WCGGGUIWonderfulTabMono {
    public EWCGWonderfulTab type;
    public WCGGGUIMonoCommonToggle monoTab;
}

public class WCGGGUIMonoWonderful : _AALBasicUIWndMono {

	public static string assetPath { get { return "gui/game_gui.unity3d"; } }
	public static string objName { get { return "win_wonderful"; } } 

    public List<WCGGGUIWonderfulTabMono> monoTabList;

    public UnityEngine.GameObject closeBtn;
}
