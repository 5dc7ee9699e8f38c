using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One step of a tutorial window: the effect strings run on entering the step and on clicking its
/// next button, the trigger that advances it, the objects switched on entering and leaving it, an
/// optional drag, and the movement mask that focuses a rect.
/// </summary>
[System.Serializable]
public class WCGGGUIMonoTutorialWndStepObj
{
    public RectTransform nextStepBtn;
    public string stepDealFunc;
    public string clickDealFunc;
    public EWCGTutorialTriggerType triggerType;
    public int buriedPointID;

    public List<GameObject> enableGo;
    public List<GameObject> disableGo;
    public List<GameObject> exitEnableGo;
    public List<GameObject> exitDisableGo;

    public WCGGGUIMonoTutorialDragObj dragInfo;

    public bool isMoveMaskEnable;
    public RectTransform MoveMaskRect;
    public string moveMaskRectStr;
}
