/*
 * Holds public references for a box detail window: close button, name, icon, description and
 * reward grid. Two object lists cover the opened and not-opened looks. Static strings give its
 * asset path and object name.
 */
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

public class WCGGGUIMonoBoxDetail : _AALBasicUIWndMono
{
    public static string assetPath
    {
        get { return "gui/game_gui.unity3d"; }
    }

    public static string objName
    {
        get { return "win_task_active_box_detail"; }
    }

    public GameObject btnClose;

    public UnityEngine.UI.Text txtName;

    public UnityEngine.UI.Image icon;

    public UnityEngine.UI.Text txtDesc;

    public List<GameObject> boxOpenShowList;
    public List<GameObject> boxNotOpenShowList;

    public WCGGGUIMonoCommonItemGrid monoRewardGrid;
}
