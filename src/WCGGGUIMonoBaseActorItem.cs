/*
 * Holds references to the UI parts of one actor entry: a name text, background, quality and arms
 * images, a list of cost resource items, a human-cost object with its text, and a home-level image
 * with its object.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIMonoBaseActorItem : GarvaFen._TALUGUIMonoGridItem
{
    public Text actorName;
    public Image imgBg;
    public Image imgQuality;
    public RawImage imgArms;
    public List<WCGGGUIMonoCommonBattleResItem> costResList;
    public GameObject humancost;
    public UnityEngine.UI.Text txtHumancost;
    public Image imgHomeLv;
    public GameObject homeLvGo;
}
