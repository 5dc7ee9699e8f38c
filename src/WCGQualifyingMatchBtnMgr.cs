/*
 * Relay for qualifying match buttons with one callback slot each for click, activation and
 * deactivation. Buttons call the On methods. The registered handler receives either the match type
 * and direct-enter flag or the button itself. Calls with no handler set are dropped, and each
 * setter ignores null and replaces the earlier handler.
 */
using UnityEngine;
using GarvaFen;
using System;
using UnityEngine.UI;

public class WCGQualifyingMatchBtnMgr : WCGSingleton<WCGQualifyingMatchBtnMgr>
{
    Action<EWCGMatchingType, bool> btnClickedEvent;
    Action<WCGGGUIMonoQualifyingMatchBtn> btnActivatedEvent;
    Action<WCGGGUIMonoQualifyingMatchBtn> btnInactivatedEvent;

    public void OnBtnClick(EWCGMatchingType _matchingType, bool _directEnterMatch)
    {
        if (null != this.btnClickedEvent)
        {
            this.btnClickedEvent(_matchingType, _directEnterMatch);
        }
    }

    /// <summary>
    /// The button is passed on without a null check, unlike the WCGSubPrefabMgr methods.
    /// </summary>
    public void OnBtnActivated(WCGGGUIMonoQualifyingMatchBtn matchItem)
    {
        if (null != this.btnActivatedEvent)
        {
            this.btnActivatedEvent(matchItem);
        }
    }

    public void OnBtnInactivated(WCGGGUIMonoQualifyingMatchBtn matchItem)
    {
        if (null != this.btnInactivatedEvent)
        {
            this.btnInactivatedEvent(matchItem);
        }
    }

    public void SetBtnClickedEvent(Action<EWCGMatchingType, bool> ac)
    {
        if (null == ac)
        {
            return;
        }

        this.btnClickedEvent = ac;
    }

    /// <summary>
    /// Only one activation listener exists at a time; a second registration replaces the first.
    /// </summary>
    public void SetBtnActivatedEvent(Action<WCGGGUIMonoQualifyingMatchBtn> ac)
    {
        if (null == ac)
        {
            return;
        }

        this.btnActivatedEvent = ac;
    }

    public void SetBtnInactivatedEvent(Action<WCGGGUIMonoQualifyingMatchBtn> ac)
    {
        if (null == ac)
        {
            return;
        }

        this.btnInactivatedEvent = ac;
    }
}
