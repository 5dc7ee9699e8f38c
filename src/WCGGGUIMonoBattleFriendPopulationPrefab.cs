/*
 * Friend population prefab window that holds a single populationText field.
 */
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

public class WCGGGUIMonoBattleFriendPopulationPrefab : _AALBasicUIWndMono
{
    public Text populationText;
}
