/*
 * Tab entry pairing a select button and Toggle with a long teamConfigID.
 */
using GarvaFen;

public class WCGGGUIMonoCommonTeamConfigTabItem :_AALBasicUIWndMono {
    public UnityEngine.GameObject btnSelect;
    public UnityEngine.UI.Toggle tgeSelect;
    public long teamConfigID;
}
