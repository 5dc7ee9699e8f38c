/*
 * Relays custom button clicks to one registered handler. SetBtnClickedEvent replaces that handler
 * and ignores null, so a handler cannot be cleared. Clicks that arrive before any handler is
 * registered are dropped.
 */
using UnityEngine;
using System;
using GarvaFen;

public class WCGCustomBtnMgr : WCGSingleton<WCGCustomBtnMgr>
{
    Action<WCGGUIMonoCustomBtnData> onBtnClickedEvent;
    public void OnBtnClick(WCGGUIMonoCustomBtnData _data)
    {
        if (null != this.onBtnClickedEvent)
        {
            this.onBtnClickedEvent(_data);
        }
    }

    public void SetBtnClickedEvent(Action<WCGGUIMonoCustomBtnData> _ac)
    {
        if (null == _ac)
        {
            return;
        }

        this.onBtnClickedEvent = _ac;
    }
}
