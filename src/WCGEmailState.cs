/*
 * Email states NONE 0, UNREAD 1, READ 2.
 */
using UnityEngine;

public enum WCGEmailState
{
    NONE,
    UNREAD,
    READ
}
