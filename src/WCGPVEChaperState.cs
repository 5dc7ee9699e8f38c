/*
 * PVE chapter states NONE 0 through UNLOCK 3, with the same members and numbers as
 * WCGPVEFightLevelState.
 */
using GarvaFen;

public enum WCGPVEChaperState
{
    NONE,
    CLEARANCE,
    CHALLENGE,
    UNLOCK
}
