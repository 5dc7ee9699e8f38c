/*
 * Declares a test grid window whose items each hold one Text; the grid has an asset path and
 * object name, and the items have neither.
 */
using UnityEngine;
using UnityEngine.UI;

public class WCGPGUIMonoTestGrid : GarvaFen._TALUGUIMonoGridWnd<WCGPGUIMonoTestGridItem>
{

    public static string assetPath
    {
        get
        {
            return "gui/plat_gui";
        }
    }

    public static string objName
    {
        get
        {
            return "test_grid";
        }
    }
}

public class WCGPGUIMonoTestGridItem : GarvaFen._TALUGUIMonoGridItem
{
    public Text info;
}
