/*
 * One team lineup entry holding a single icon image.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoTeamLineupGridItem : _TALUGUIMonoGridItem
{
    public RawImage icon;
}
