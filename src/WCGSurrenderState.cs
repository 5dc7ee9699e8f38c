/*
 * Surrender progress states NONE 0, SURRENDERING 1, SURRENDER_DONE 2.
 */
using UnityEngine;

public enum LANRARIASurrenderState
{
    NONE,
    SURRENDERING,
    SURRENDER_DONE
}
