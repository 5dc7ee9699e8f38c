/*
 * Pairs an EWCGMatchingType with the select button GameObject for one match entry.
 */
using GarvaFen;

public class WCGGGUIMonoMatchDungeon :  _AALBasicUIWndMono {

    public EWCGMatchingType matchType;
    public UnityEngine.GameObject btnSelect;
}
