/*
 * Tutorial movement mask window whose serializable elementItem array pairs each
 * TutorialMoveMaskElementType with a LayoutElement; its asset path is the tutorial path rather
 * than the game one.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

[Serializable]
public class elementItem
{
    public TutorialMoveMaskElementType type;
    public LayoutElement element;
}

public class WCGGGUIMonoMovementMask : _AALBasicUIWndMono
{
    public elementItem[] elementList;

    static public string assetPath
    {
        get
        {
            return "gui/tutorial_gui";
        }
    }

    static public string objName
    {
        get
        {
            return "tutorial_movementmask";
        }
    }
}
