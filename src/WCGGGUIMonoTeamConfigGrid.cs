/*
 * Declares a container of team config items, each with a select button and description text.
 */
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoTeamConfigGrid : GarvaFen._TALUGUIMonoContainerWnd<WCGGGUIMonoTeamConfigItem>
{
}

public class WCGGGUIMonoTeamConfigItem : GarvaFen._TALUGUIMonoGridItem
{
    public GameObject btnSelect;
    public Text descText;
}
