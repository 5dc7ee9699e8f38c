/*
 * Anchor points on a body; FOOT is 0 and so the default.
 */
using UnityEngine;

public enum EWCGPlayPos
{
    FOOT,
    CENTER,
    HEAD
}
