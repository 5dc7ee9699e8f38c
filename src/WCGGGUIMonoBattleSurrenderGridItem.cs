/*
 * One surrender entry with two images, one named for the surrendered state and one for the
 * unsurrendered state.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

public class WCGGGUIMonoBattleSurrenderGridItem : _TALUGUIMonoGridItem
{
    public Image surrenderStateImage;
    public Image unsurrenderStateImage;
}
