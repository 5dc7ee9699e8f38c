/*
 * Grid item holding two lists of base-opponent widgets, one for the self camp and one for the
 * enemy camp.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoTwoToTwoOpponens : _TALUGUIMonoGridItem
{
    public List<WCGGGUIMonoBaseOpponent> monoSelfCampList;
    public List<WCGGGUIMonoBaseOpponent> monoEnemyCampList;
}
