/*
 * Activity panel: box item, weekly activity text, progress slider and progress text.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoTaskActive : _AALBasicUIWndMono
{
    public WCGGGUIMonoTaskActiveBoxItem monoActiveBox;

    public UnityEngine.UI.Text txtWeekActive;

    public UnityEngine.UI.Slider sldActive;
    public UnityEngine.UI.Text txtActiveProgerss;
}
