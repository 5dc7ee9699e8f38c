/*
 * Grid item for one selected quick message, with remove and fill buttons and the message text.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoSelectedQuickMessageItem : GarvaFen._TALUGUIMonoGridItem
{
    public GameObject btnRemove;
    public GameObject btnFill;
    public Text txtMessage;
}
