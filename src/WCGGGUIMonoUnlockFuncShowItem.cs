/*
 * One unlocked function entry: its name text and icon.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoUnlockFuncShowItem : _AALBasicUIWndMono
{
    public UnityEngine.UI.Text funcName;
    public UnityEngine.UI.RawImage funcIcon;
}
