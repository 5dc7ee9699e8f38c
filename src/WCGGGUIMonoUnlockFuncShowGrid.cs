/*
 * Container for unlock show items, with no members of its own.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIMonoUnlockFuncShowGrid : _TALUGUIMonoContainerWnd<WCGGGUIMonoUnlockFuncShowItem>
{

}
