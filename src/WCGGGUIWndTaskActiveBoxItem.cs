/*
 * Shows one active-score box: its icon, required score, and one of three object groups for not
 * reached, ready to claim, or claimed. Clicks on the select button are passed to the
 * onClickBoxGroup subscriber, and only while a box is set. The owning window drives it with setBox
 * for the task manager's box, the parameterless updateBoxState after data changes, and the float
 * overload while score is animating.
 */
using System.Collections.Generic;
using UnityEngine;

public class WCGGGUIWndTaskActiveBoxItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoTaskActiveBoxItem>
{
    private WCGGuiWndSprite _m_wtIconWnd;
    private WCGTaskBox _m_tbBox;
    /// <summary>
    /// Click handler supplied by the owning window; it is cleared both at init and on discard.
    /// </summary>
    public System.Action<WCGGGUIWndTaskActiveBoxItem> onClickBoxGroup;

    public WCGGGUIWndTaskActiveBoxItem(WCGGGUIMonoTaskActiveBoxItem _wnd) : base(_wnd)
    {
    }

    private void _onClickSelectBox(GameObject _go)
    {
        if ((base.wnd != null) && (this._m_tbBox != null))
        {
            if (this.onClickBoxGroup != null)
            {
                this.onClickBoxGroup(this);
            }
        }
    }

    /// <summary>
    /// Reset only releases the icon texture, while discard also releases the sprite wrapper and the
    /// click handler.
    /// </summary>
    protected override void _onDiscard()
    {
        if (this._m_wtIconWnd != null)
        {
            this._m_wtIconWnd.discard();
        }
        this._m_wtIconWnd = null;
        this.onClickBoxGroup = null;
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        if (this._m_wtIconWnd != null)
        {
            this._m_wtIconWnd.discardTexture();
        }
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onWndInitDone()
    {
        if (null != base.wnd)
        {
            if (null != base.wnd.icon)
            {
                this._m_wtIconWnd = new WCGGuiWndSprite(base.wnd.icon);
            }
            // Drops any earlier handler, so an owner must subscribe after this runs.
            this.onClickBoxGroup = null;
            GarvaFen.ALUGUICommon.combineBtnClick(base.wnd.btnSelect, new System.Action<GameObject>(this._onClickSelectBox));
        }
    }

    /// <summary>
    /// A null box hides the item; showing it again is left to the caller.
    /// </summary>
    public void setBox(WCGTaskBox _taskBox)
    {
        if (base.wnd != null)
        {
            this._m_tbBox = _taskBox;
            if (this._m_tbBox == null)
            {
                this.hideWnd();
            }
            else
            {
                if (this._m_wtIconWnd != null)
                {
                    this._m_wtIconWnd.setTexture(this._m_tbBox.boxRef.icon);
                }
                GarvaFen.ALUGUICommon.setLabelTxt(base.wnd.txtNeedScore, this._m_tbBox.boxRef.need_active_score);
                this.updateBoxState();
            }
        }
    }

    public void setClickButtonEnable(bool _enbale)
    {
        GarvaFen.ALUGUICommon.setButtonEnable(base.wnd.btnSelect, _enbale);
    }

    /// <summary>
    /// Skips a missing list and any null entries.
    /// </summary>
    private void _showGoList(List<GameObject> _goList, bool _show)
    {
        if (_goList != null)
        {
            for (int i = 0; i < _goList.Count; i++)
            {
                GameObject go = _goList[i];
                if (go != null)
                {
                    GarvaFen.ALUGUICommon.setGameObjEnable(go, _show);
                }
            }
        }
    }

    /// <summary>
    /// Shows the group matching the box state and re-enables the button, which ends the disabled
    /// state set while a claim is pending.
    /// </summary>
    public void updateBoxState()
    {
        if (this._m_tbBox != null)
        {
            this._showGoList(base.wnd.unReachStateShow, this._m_tbBox.state == EWCGTaskState.UNREACH);
            this._showGoList(base.wnd.reachStateShow, this._m_tbBox.state == EWCGTaskState.REACH);
            this._showGoList(base.wnd.receivedStateShow, this._m_tbBox.state == EWCGTaskState.RECIEVED);
            this.setClickButtonEnable(true);
        }
    }

    /// <summary>
    /// Judges by an animated score. The not-reached group shows whenever the value is below the
    /// requirement, and the other groups need both the state and the value. Example: with need 100
    /// and state ready, value 85.2 shows only the not-reached group, and at 100 it switches to the
    /// ready group. The button is left as it is.
    /// </summary>
    public void updateBoxState(float _activeValue)
    {
        if (this._m_tbBox != null)
        {
            this._showGoList(base.wnd.unReachStateShow, _activeValue < this._m_tbBox.boxRef.need_active_score);
            this._showGoList(base.wnd.reachStateShow, (this._m_tbBox.state == EWCGTaskState.REACH) && (_activeValue >= this._m_tbBox.boxRef.need_active_score));
            this._showGoList(base.wnd.receivedStateShow, (this._m_tbBox.state == EWCGTaskState.RECIEVED) && (_activeValue >= this._m_tbBox.boxRef.need_active_score));
        }
    }

    public WCGTaskBox taskBox
    {
        get
        {
            return this._m_tbBox;
        }
    }
}
