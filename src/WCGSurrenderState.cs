using UnityEngine;

/// <summary>
/// NONE is 0.
/// </summary>
public enum WCGSurrenderState
{
    NONE,
    SURRENDERING,
    SURRENDER_DONE
}
