/*
 * PVE fight level states, numbered the same as WCGPVEChaperState.
 */
using UnityEngine;

public enum WCGPVEFightLevelState
{
    NONE,
    CLEARANCE,
    CHALLENGE,
    UNLOCK
}
