/*
 * A warning container window that links event types to warning items through a serializable list
 * of pairs.
 */
using System.Collections.Generic;
using GarvaFen;

/// <summary>
/// Each pair ties one EWCGEventType to a warning item; the item also holds its own eventType field,
/// kept apart from this one.
/// </summary>
[System.Serializable]
public class WCGGGUIMonoWarningItem
{
    public EWCGEventType                    eventType;
    public WCGGGUIMonoBattleWarningItem     battleWarningMono;
}


public class WCGGGUIMonoBattleWarnings : GarvaFen._TALUGUIMonoCustomContainerWnd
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
            return "win_battle_warning";
        }
    }

    public List<WCGGGUIMonoWarningItem> battleWarningMonoList;
}
