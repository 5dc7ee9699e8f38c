/*
 * One card property entry with an icon, value, name and plus texts, an icon button and a mark
 * object.
 */
using GarvaFen;
using UnityEngine.UI;
using UnityEngine;

public class WCGGGUIMonoCardPropertyItem : _TALUGUIMonoGridItem
{
    public Image imgPropIcon;
    public Text txtPropValue;
    public Text txtPropName;
    public Text txtPropPlus;
    public GameObject btnIcon;
    public GameObject markGo;
}
