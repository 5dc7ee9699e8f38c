/*
 * Timeline tip window that exposes a line root rect and a slider transform.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIMonoTimeLineTipUI : _AALBasicUIWndMono
{
    public RectTransform lineRootGo; // Line
    public Transform lineSlider; // Slider
}
