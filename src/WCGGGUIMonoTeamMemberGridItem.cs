/*
 * Grid item wrapping one member item, a click button and objects shown when the lineup changes.
 */
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;
  /*
        * 队友表格项
        * 
        */
public class WCGGGUIMonoTeamMemberGridItem : _TALUGUIMonoGridItem
{
    public WCGGGUIMonoTeamMemberItem teamMemberItem;
    public GameObject btnClick;
    public List<GameObject> onchgLineUpShowList;
}
