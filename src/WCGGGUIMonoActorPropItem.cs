/*
 * Holds one property row's type, icon, value text and parent object.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIMonoActorPropItem : _AALBasicUIWndMono
{
    public EWCGPropertyType prop;
    public Image imgPropIcon;
    public Text txtPropValue;
    public GameObject parent;
}
