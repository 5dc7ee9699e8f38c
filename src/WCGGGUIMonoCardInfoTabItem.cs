/*
 * One tab in the card info window's detail tab list, with a select button and toggle, an icon, a
 * text, a rect and the UEWCGUICardDetailTabEnum value it stands for.
 */
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoCardInfoTabItem : GarvaFen._AALBasicUIWndMono
{
    public GameObject               btnSelect;
    public Toggle                   tgeSelect;
    public Image                    imgIcon;
    public Text                     txtContent;
    public RectTransform            tabRect;
    public UEWCGUICardDetailTabEnum tabType;
}
