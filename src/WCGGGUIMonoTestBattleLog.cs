/*
 * Test battle log window with a text grid and a clear button, plus the text grid type and its item
 * holding one Text.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoTestBattleLog : _AALBasicUIWndMono
{
    public WCGGGUIMonoTestBattleTextGrid testBattleLogGrid;
    public GameObject btnClearLog;

    static public string assetPath
    {
        get
        {
            return "gui/battle";
        }
    }

    static public string objName
    {
        get
        {
            return "win_test_battle_log";
        }
    }
}

/// <summary>
/// Shared by this log window and by the test battle window's log and group panels.
/// </summary>
public class WCGGGUIMonoTestBattleTextGrid : _TALUGUIMonoGridWnd<WCGGGUIMonoTestBattleTextGridItem>
{

}

public class WCGGGUIMonoTestBattleTextGridItem : _TALUGUIMonoGridItem
{
    public UnityEngine.UI.Text txt;

}
