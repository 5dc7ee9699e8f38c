/*
 * Grid item holding two lists of record-opponent widgets, one for the self camp and one for the
 * enemy camp.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoOneToOneOpponens : _TALUGUIMonoGridItem
{
    public List<WCGGGUIMonoRecordOpponent> monoSelfCampList;
    public List<WCGGGUIMonoRecordOpponent> monoEnemyCampList;
}
