/*
 * A surrender tip window with a fixed asset path and object name. It holds a surrender grid,
 * surrender and cancel buttons, and two object lists named for the tip state and the done state.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoBattleSurrenderTipBar : GarvaFen._AALBasicUIWndMono
{
    public static string assetPath
    {
        get
        {
            return "gui/battle";
        }
    }
    public static string objName
    {
        get
        {
            return "win_battle_surrender_tip_bar";
        }
    }

    public WCGGGUIMonoBattleSurrenderGrid progressGrid;
    public GameObject surrenderBtn;
    public GameObject cancelBtn;
    public System.Collections.Generic.List<GameObject> surrenderTipShow;
    public System.Collections.Generic.List<GameObject> surrenderDoneShow;
}
