/*
 * Tutorial window data: step objects, a final step object, a skip button and an end callback name,
 * plus a drag record holding a target rect, the dragged object and string names for begin, drag,
 * end and failure.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

[System.Serializable]
public class WCGGGUIMonoTutorialDragObj
{
    public RectTransform dragEndRect;
    public GameObject dragGo;
    public string dragEndFunc;
    public string dragBeginFunc;
    public string dragFunc;
    public string dragFailureFunc;
}

public class WCGGGUIMonoTutorialWnd : _AALBasicUIWndMono
{
    public List<WCGGGUIMonoTutorialWndStepObj> stepList;
    public WCGGGUIMonoTutorialWndStepObj lastStepObj;
    public GameObject skipBtn;
    public string turotialEndFunc;
}
