/*
 * A common tab that also records which EWCGSettingsType page it selects.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoSettingsTab : WCGGGUIMonoCommonTab
{
    public EWCGSettingsType type;
}
