/*
 * Holds references for the operation tooltip window in the battle GUI: its icon, name, type,
 * description and a list of resource-cost items. The static new members hide the base class's
 * assetPath and objName for this type.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine.UI;

public class WCGGGUIMonoActorOperationToolTip : _AALBasicUIWndMono
{
    public static new string assetPath
    {
        get
        {
            return "gui/battle";
        }
    }

    public static new string objName
    {
        get
        {
            return "win_operation_tooltip";
        }
    }

    public Image imgIcon;

    public Text txtName;

    public Text txtType;

    public List<WCGGGUIMonoCommonBattleResItem> costResList;

    public Text txtDesc;
}
