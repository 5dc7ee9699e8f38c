/*
 * Wraps one selectable head-icon cell in a grid. init loads the icon texture and stores its id.
 * Clicking the select button hands the cell itself to HeadIconClickAction, so the owner can read
 * IconID and toggle the highlight groups through beSelectShow and beUseShow. Reset and discard
 * clear the callback, so a reused cell does not call a previous owner's handler.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndCommonHeadIconItem : _ATALUGUIBasicGridItemWnd<WCGGGUIMonoCommonHeadIconItem>
{
    long _m_lIconId;
    System.Action<WCGGGUIWndCommonHeadIconItem> _m_aHeadIconClickAction;

    /// <summary>
    /// Texture wrapper over wnd.imgArms. It stays null when the image is not assigned, and every
    /// use checks for that.
    /// </summary>
    WCGGuiWndTexture _m_wtTexArmsWnd;
    public WCGGGUIWndCommonHeadIconItem(WCGGGUIMonoCommonHeadIconItem _wnd)
        : base(_wnd)
    {
        _m_aHeadIconClickAction = null;
    }

    public long IconID
    {
        get { return _m_lIconId; }
    }

    public System.Action<WCGGGUIWndCommonHeadIconItem> HeadIconClickAction
    {
        get
        {
            return _m_aHeadIconClickAction;
        }
        set
        {
            _m_aHeadIconClickAction = value;
        }
    }

    //--------重载函数区
    protected override void _onShowWnd()
    {

    }
    protected override void _onHideWnd()
    {

    }
    protected override void _onReset()
    {
        if(_m_wtTexArmsWnd != null)
        {
            _m_wtTexArmsWnd.discardTexture();
        }
        _m_aHeadIconClickAction = null;
    }
    protected override void _onDiscard()
    {
        if(_m_wtTexArmsWnd != null)
        {
            _m_wtTexArmsWnd.discard();
        }
        _m_wtTexArmsWnd = null;
        _m_aHeadIconClickAction = null;
    }

    protected override void _onWndInitDone()
    {
        if(null != wnd.imgArms)
        {
            _m_wtTexArmsWnd = new WCGGuiWndTexture(wnd.imgArms);
        }

        ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickSelectBtn);
    }

    void _onClickSelectBtn(GameObject _go)
    {
        if(_m_aHeadIconClickAction != null)
        {
            // Passes the cell itself, so one handler can serve every cell.
            _m_aHeadIconClickAction(this);
        }
    }

    //------------依据业务需要定义的方法
    public void init(WCGPlayerIconRefObj _iconRef)
    {
        // A null reference or an id of 0 counts as empty. The cell is reset instead of filled, and
        // IconID keeps its previous value.
        if(_iconRef == null || _iconRef.id == 0)
        {
            resetWnd();
            return;
        }

        if (_m_wtTexArmsWnd != null)
        {
            _m_wtTexArmsWnd.setTexture(_iconRef.texIcon);
        }
        _m_lIconId = _iconRef.id;
        // Both highlight groups start off; the owner turns them on after init for the selected or
        // in-use icon.
        beSelectShow(false);
        beUseShow(false);
    }

    public void beUseShow(bool _beUse)
    {
        if (wnd == null || wnd.beUseShowGo == null)
        {
            return;
        }

        // Every object in the list is toggled together, and a null list is skipped.
        for(int i = 0; i < wnd.beUseShowGo.Count; ++i)
        {
            ALUGUICommon.setGameObjEnable(wnd.beUseShowGo[i], _beUse);
        }
    }

    public void beSelectShow(bool _beSelect)
    {
        if (wnd == null || wnd.selectShowGo == null)
        {
            return;
        }

        for(int i = 0; i < wnd.selectShowGo.Count; ++i)
        {
            ALUGUICommon.setGameObjEnable(wnd.selectShowGo[i], _beSelect);
        }
    }
}
