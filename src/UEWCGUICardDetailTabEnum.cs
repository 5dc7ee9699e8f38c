/*
 * Card detail tabs NONE 0, ATTRIBUTES 1, SKILL 2.
 */
using UnityEngine;

public enum UEWCGUICardDetailTabEnum
{
    NONE,
    ATTRIBUTES,
    SKILL
}
