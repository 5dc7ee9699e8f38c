/*
 * Card item states; NOT_UNLOCK is 0 and so the default.
 */
using UnityEngine;

public enum WCGCardItemState
{
    NOT_UNLOCK,
    UNLOCK_NOT_CARD_UP,
    ON_CARD_UP
}
