/*
 * Subclass of the basic window component that adds no fields or behaviour.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

public class WCGGGUIMonoSubPrefabMono : _AALBasicUIWndMono
{

}
