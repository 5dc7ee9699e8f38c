using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lock widget that records which function type it guards.
/// </summary>
public class WCGGGUIMonoCommonFunctionLock : WCGGGUIMonoCommonLock
{
    /// <summary>
    /// 关联解锁功能
    /// </summary>
    public EWCGFunctionType type;
}
