/*
 * Single-slot relay between sub-prefab components and the handlers registered for them. Condition
 * prefab and remote effect windows report state through overloads of OnWndActivated and
 * OnWndInactivated, chosen by the argument's static type. Tutorial effect buttons arrive through
 * DealEffect on click and DealAutoEffect on enable. Each method drops a null item and does nothing
 * when no handler is set, and each setter ignores null and replaces its slot.
 */
using UnityEngine;
using GarvaFen;
using System;

public class WCGSubPrefabMgr : WCGSingleton<WCGSubPrefabMgr>
{
    /// <summary>
    /// Condition prefab and remote effect windows each have an activate slot and a deactivate slot,
    /// four in total.
    /// </summary>
    Action<WCGGGUIMonoConditionPrefab> conditionPrefabActiveEvent;
    Action<WCGGGUIMonoConditionPrefab> conditionPrefabDisactiveEvent;
    Action<WCGGGUIMonoRemoteEffectPrefab> remoteEffectActiveEvent;
    Action<WCGGGUIMonoRemoteEffectPrefab> remoteEffectDisactiveEvent;

    /// <summary>
    /// Filled by SetDealEffectAction and called when a WCGGUIMonoTutorialEffectBtn is clicked.
    /// </summary>
    Action<WCGGUIMonoTutorialEffectBtn> dealEffectAction;

    /// <summary>
    /// Filled by SetDealAutoEffectAction and called when a WCGGUIMonoAutoTutorialEffectBtn is
    /// enabled.
    /// </summary>
    Action<WCGGUIMonoAutoTutorialEffectBtn> dealAutoEffectAction;

    #region Integrate event
    public void OnWndActivated(WCGGGUIMonoConditionPrefab _item)
    {
        // Unity's overloaded equality treats a destroyed component as null, so such an item is
        // skipped here as well.
        if (null == _item)
        {
            return;
        }

        if (null != this.conditionPrefabActiveEvent)
        {
            this.conditionPrefabActiveEvent(_item);
        }
    }

    /// <summary>
    /// The overload is picked at compile time, so a caller must hold the remote effect type to
    /// reach this slot.
    /// </summary>
    public void OnWndActivated(WCGGGUIMonoRemoteEffectPrefab _item)
    {
        if (null == _item)
        {
            return;
        }

        if (null != this.remoteEffectActiveEvent)
        {
            this.remoteEffectActiveEvent(_item);
        }
    }

    /// <summary>
    /// A null item is dropped before the deactivate handler is looked up, the same as for
    /// activation.
    /// </summary>
    public void OnWndInactivated(WCGGGUIMonoConditionPrefab _item)
    {
        if (null == _item)
        {
            return;
        }

        if (null != this.conditionPrefabDisactiveEvent)
        {
            this.conditionPrefabDisactiveEvent(_item);
        }
    }

    public void OnWndInactivated(WCGGGUIMonoRemoteEffectPrefab _item)
    {
        if (null == _item)
        {
            return;
        }

        if (null != this.remoteEffectDisactiveEvent)
        {
            this.remoteEffectDisactiveEvent(_item);
        }
    }

    public void DealEffect(WCGGUIMonoTutorialEffectBtn _btn)
    {
        if (null == _btn)
        {
            return;
        }

        if (null != this.dealEffectAction)
        {
            this.dealEffectAction(_btn);
        }
    }

    public void DealAutoEffect(WCGGUIMonoAutoTutorialEffectBtn _btn)
    {
        if (null == _btn)
        {
            return;
        }

        if (null != this.dealAutoEffectAction)
        {
            this.dealAutoEffectAction(_btn);
        }
    }
    #endregion

    #region Register event
    /// <summary>
    /// A lambda with an untyped parameter is ambiguous between the two overloads. Give the
    /// parameter's type or pass a method group.
    /// </summary>
    public void SetWndActivatedEvent(Action<WCGGGUIMonoConditionPrefab> _delegate)
    {
        if (null == _delegate)
        {
            return;
        }

        this.conditionPrefabActiveEvent = _delegate;
    }

    public void SetWndActivatedEvent(Action<WCGGGUIMonoRemoteEffectPrefab> _delegate)
    {
        if (null == _delegate)
        {
            return;
        }

        this.remoteEffectActiveEvent = _delegate;
    }

    public void SetWndInactivatedEvent(Action<WCGGGUIMonoConditionPrefab> _delegate)
    {
        if (null == _delegate)
        {
            return;
        }

        this.conditionPrefabDisactiveEvent = _delegate;
    }

    public void SetWndInactivatedEvent(Action<WCGGGUIMonoRemoteEffectPrefab> _delegate)
    {
        if (null == _delegate)
        {
            return;
        }

        this.remoteEffectDisactiveEvent = _delegate;
    }

    /// <summary>
    /// Passing null leaves the current handler in place, so this class offers no way to unregister.
    /// </summary>
    public void SetDealEffectAction(Action<WCGGUIMonoTutorialEffectBtn> _delegate)
    {
        if (null == _delegate)
        {
            return;
        }

        this.dealEffectAction = _delegate;
    }

    public void SetDealAutoEffectAction(Action<WCGGUIMonoAutoTutorialEffectBtn> _delegate)
    {
        if (null == _delegate)
        {
            return;
        }

        this.dealAutoEffectAction = _delegate;
    }
    #endregion
}
