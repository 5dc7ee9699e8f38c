/*
 * Grid item with two team lineup grids and three objects for the editing, ready and unready
 * states.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCommonLineupInfoGridItem : _TALUGUIMonoGridItem {
    public WCGGGUIMonoTeamLineupGrid armsGrid;
    public WCGGGUIMonoTeamLineupGrid hearGrid;
    public GameObject goEditing;
    public GameObject goReady;
    public GameObject goUnReady;
}
