/*
 * Platform kinds, NONE 0 through OFFICIAL_AMER 8.
 */
using UnityEngine;

public enum EWCGPlatType
{
    NONE,
    SELF,
    INTERNAL,
    DEMO,
    CUSTOM,
    EXTERNAL_CHECK,
    OFFICIAL_CHINA,
    OFFICIAL_EURP,
    OFFICIAL_AMER
}
