/*
 * Friend population item window that exposes only a RectTransform parent reference.
 */
using UnityEngine;
using UnityEngine.UI;

using GarvaFen;

public class WCGGGUIMonoBattleFriendPopulationItem : _AALBasicUIWndMono
{
    public RectTransform rectParent;
}
