/*
 * Shows one actor's running operation with an icon, a progress slider, the time left and a cancel
 * button. `setActor` binds the actor and sets whether cancel is visible. `refreshOpProgress` and
 * `refreshCurOpIcon` then read the bound actor's `OperationInfo` and do nothing until an actor is
 * bound. Clicking cancel passes the bound actor to `WCGBattleInteract.CancelOperation`.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndOperationProgress : _ATALBasicUISubWnd<WCGGGUIMonoOperationProgress>
{
    private WCGGuiWndSprite _m_wtSpriteIconWnd;
    private WCGActorLogic _m_sActor;

    public WCGGGUIWndOperationProgress(WCGGGUIMonoOperationProgress _wnd) : 
        base(_wnd)
    { }

    /// <summary>
    /// Discard only frees the icon texture, the same as reset.
    /// </summary>
    protected override void _onDiscard()
    {
        if(null != _m_wtSpriteIconWnd)
        {
            _m_wtSpriteIconWnd.discardTexture();
        }
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        if (null != _m_wtSpriteIconWnd)
        {
            _m_wtSpriteIconWnd.discardTexture();
        }
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onWndInitDone()
    {
        if(null != wnd.icon)
        {
            _m_wtSpriteIconWnd = new WCGGuiWndSprite(wnd.icon);
        }
        if (null != wnd.progressBar)
        {
            // The progress slider starts empty, so a fresh widget shows 0 before its first
            // refresh.
            wnd.progressBar.value = 0;
        }
        setScale();
        // The cancel click handler is bound once here. It acts on whichever actor is bound when
        // the click happens.
        ALUGUICommon.combineBtnClick(wnd.cancel, CancelOperation);
    }

    //==============================================
    public void setScale(float _scale = 1.0f)
    {
        if (null == wnd)
        {
            return;
        }

        ALUGUICommon.setUIObjScale(wnd, _scale);
    }

    public void refreshOpProgress()
    {
        // Skips when no actor is bound or no operation is running, so the slider and label keep
        // their last values after an operation ends.
        if(null == wnd || null == _m_sActor || !_m_sActor.OperationInfo.isOpIng)
        {
            return;
        }
        if (null != wnd.progressBar)
        {
            wnd.progressBar.value = _m_sActor.OperationInfo.curOperationDealedRate;
        }
        if(null != wnd.time)
        {
            // The time label is hidden when the operation's `delay_time` is 0 or less. Otherwise
            // it shows the time left with one decimal and an S, e.g. 2.36 shows as "2.4S".
            if(_m_sActor.OperationInfo.CurOperation.delay_time <= 0)
            {
                ALUGUICommon.setGameObjEnable(wnd.time, false);
            }else
            {
                ALUGUICommon.setGameObjEnable(wnd.time, true);
                ALUGUICommon.setLabelTxt(wnd.time, string.Format("{0:F1}S", _m_sActor.OperationInfo.curOperationTimeLeft));
            }
        }
    }

    public void setActor(WCGActorLogic _actor, bool _canCancel = true)
    {
        _m_sActor = _actor;
        // The actor is stored even when it is null or idle, and in that case the cancel button
        // keeps its previous visibility.
        if(null == _m_sActor || !_m_sActor.OperationInfo.isOpIng)
        {
            return;
        }
        
        // Cancel shows only when the caller allows it and the current operation's `can_cancel` is
        // set.
        ALUGUICommon.setGameObjEnable(wnd.cancel, (_canCancel && _m_sActor.OperationInfo.CurOperation.can_cancel));
    }

    public void refreshCurOpIcon()
    {
        if (null == _m_sActor)
        {
            return;
        }
        if (null != _m_wtSpriteIconWnd && null != _m_sActor.OperationInfo.CurOperation)
        {
            // The icon is set from the bound actor's current operation. Without a current
            // operation the previous texture stays.
            _m_wtSpriteIconWnd.setTexture(_m_sActor.OperationInfo.CurOperation.icon);
        }
    }

    private void CancelOperation(GameObject _go)
    {
        WCGSingleton<WCGBattleInteract>.instance.CancelOperation(_m_sActor);
    }
}
