using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lock widget that records which function type it guards, in the type field it takes from
/// WCGGGUIMonoCommonLock.
/// </summary>
public class WCGGGUIMonoCommonFunctionLock : WCGGGUIMonoCommonLock
{
}
