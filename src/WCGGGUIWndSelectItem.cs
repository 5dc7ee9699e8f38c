/*
 * Provides two select widgets. One is an abstract item whose label shows text from a subclass, and
 * the other is a grid listing names taken from a parent select window. In the grid,
 * elseSelectItemCount padding cells sit at each end, so grid index i shows the name at i minus
 * that count.
 */
using UnityEngine;
using GarvaFen;

public abstract class _AWCGGGUIWndCommonSelectChgItem : _ATALBasicUISubWnd<WCGGGUIMonoCommonSelectChgItem>
{
    public _AWCGGGUIWndCommonSelectChgItem (WCGGGUIMonoCommonSelectChgItem _wnd) :
        base (_wnd)
    {
    }
    
    /// <summary>
    /// Subclasses supply the label text and the action run when the change button is clicked.
    /// </summary>
    public abstract string      _getText ();
    protected abstract void     _onSelectItem ();

    protected override void _onShowWnd ()
    {
        ALUGUICommon.setLabelTxt(wnd.textShow, _getText());
    }

    protected override void _onHideWnd ()
    {
    }

    protected override void _onReset ()
    {
    }

    protected override void _onDiscard ()
    {
    }

    protected override void _onWndInitDone ()
    {
        if (null == wnd)
        {
            return;
        }

        ALUGUICommon.combineBtnClick(wnd.changeBtn, _onClickChgBtn);
    }
    
    /// <summary>
    /// The label is read again after _onSelectItem, so it shows the value the subclass just
    /// selected.
    /// </summary>
    private void        _onClickChgBtn (GameObject _go)
    {
        _onSelectItem ();

        ALUGUICommon.setLabelTxt(wnd.textShow, _getText());
    }
}


public class WCGGGUIWndCommonSelectItemGrid : _AALUGUIBasicGridSubWnd<WCGGGUIMonoCommonSelectItemGridItem, WCGGGUIMonoCommonSelectItemGrid, WCGGGUIWndCommonSelectItemGridItem>
{
    private _AWCGGGUIWndCommonSelectItem _m_siSelectItemWnd;

    public WCGGGUIWndCommonSelectItemGrid(_AWCGGGUIWndCommonSelectItem _parentWnd, WCGGGUIMonoCommonSelectItemGrid _wnd) : base(_wnd)
    {
        _m_siSelectItemWnd = _parentWnd;
    }

    protected override WCGGGUIWndCommonSelectItemGridItem   _createItemWnd(WCGGGUIMonoCommonSelectItemGridItem _itemMono)
    {
        WCGGGUIWndCommonSelectItemGridItem wnd = new WCGGGUIWndCommonSelectItemGridItem(this, _itemMono);

        return wnd;
    }

    protected override void     _onDiscard()
    {
    }

    protected override void     _onHideWnd()
    {
    }

    protected override void     _onReset()
    {
    }

    protected override void     _onShowWnd()
    {
    }

    protected override void     _onWndInitDone()
    {
    }

    protected override void     _refreshItemwnd(WCGGGUIWndCommonSelectItemGridItem _itemMono, int _itemIdx)
    {
        if (_itemMono == null || _m_siSelectItemWnd == null)
        {
            return;
        }

        // Example with elseSelectItemCount 2 and totalCount 7: indices 0 and 1 fail the first
        // test, and 5 and 6 fail the second (7 - 5 = 2). Only indices 2 to 4 are visible, showing
        // names 0 to 2.
        if (_itemIdx < _m_siSelectItemWnd.wnd.elseSelectItemCount || 
            totalCount - _itemIdx <= _m_siSelectItemWnd.wnd.elseSelectItemCount)
        {
            // Padding cells are hidden by scaling them to zero, and the cell itself stays in the
            // grid.
            ALUGUICommon.setUIObjScale(_itemMono.wnd, 0f);

            return;
        }

        ALUGUICommon.setUIObjScale(_itemMono.wnd, 1f);

        // The padding count is subtracted, so the first visible cell shows name index 0.
        _itemMono.setText(_m_siSelectItemWnd.getItemName(_itemIdx - _m_siSelectItemWnd.wnd.elseSelectItemCount));
    }
}

public class WCGGGUIWndCommonSelectItemGridItem : _ATALUGUIBasicGridItemWnd<WCGGGUIMonoCommonSelectItemGridItem>
{
    public WCGGGUIWndCommonSelectItemGridItem(WCGGGUIWndCommonSelectItemGrid _gridWnd, WCGGGUIMonoCommonSelectItemGridItem _wnd) : base(_wnd)
    {
    }

    protected override void     _onShowWnd()
    {
    }

    protected override void     _onHideWnd()
    {
    }

    protected override void     _onReset()
    {
    }

    protected override void     _onDiscard()
    {
    }

    protected override void     _onWndInitDone()
    {
    }

    public void                 setText(string _text)
    {
        if (null == wnd)
        {
            return;
        }

        ALUGUICommon.setLabelTxt(wnd.itemName, _text);
    }
}
