/*
 * A generic sub-window wraps a select button built from a mono that has a button, a toggle and
 * labels. At init the button click is routed to a virtual handler, and setSelected drives the
 * toggle. Two subclasses override that handler so the click carries their own item to the owner: a
 * language value, or a face reference whose icon is shown on the button. Owners subscribe to the
 * subclass's public onClickSelectButton and then fill the button with setItem.
 */
using UnityEngine;
using UnityEngine.UI;

public class _ATWCGGGUIWndCommonSelectButton<T> : GarvaFen._ATALBasicUISubWnd<T> 
    where T : WCGGGUIMonoCommonSelectButton
{
    private System.Action _m_dClickDelegate;

    public _ATWCGGGUIWndCommonSelectButton(T _wnd) : base(_wnd)
    {
        _m_dClickDelegate = null;
    }

    public System.Action clickDelegate { get { return _m_dClickDelegate; } }

    protected override void _onShowWnd()
    {
    }

    //------------------------------------------
    protected override void _onHideWnd()
    {
    }
    //------------------------------------------
    protected override void _onReset()
    {
        _m_dClickDelegate = null;
    }
    //------------------------------------------
    protected override void _onDiscard()
    {
        _m_dClickDelegate = null;
    }
    //------------------------------------------
    protected override void _onWndInitDone()
    {
        if (null == wnd)
            return;

        _m_dClickDelegate = null;
        // The click goes to the virtual handler, so whichever subclass override exists receives
        // real clicks as well as clickSelectButton calls.
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickSelectButton);
    }

    //------------------------------------------
    protected virtual void _onClickSelectButton(GameObject _go)
    {
        if (null != _m_dClickDelegate)
        {
            _m_dClickDelegate();
        }
    }

    /// <summary>
    /// Passes a null GameObject; none of the handlers here read it.
    /// </summary>
    public void clickSelectButton()
    {
        _onClickSelectButton(null);
    }

    /// <summary>
    /// Does nothing without a mono or without a toggle on it.
    /// </summary>
    public void setSelected(bool _isSelect)
    {
        if (null == wnd)
            return;

        if (null != wnd.tgeSelect)
        {
            wnd.tgeSelect.isOn = _isSelect;
        }
    }
}


//================================================================================================
//
public class WCGGGUIWndLanguageSelectButton : _ATWCGGGUIWndCommonSelectButton<WCGGGUIMonoCommonSelectButton>
{
    private EWCGLanguage _m_eLanguage;

    public System.Action<EWCGLanguage> onClickSelectButton;

    public WCGGGUIWndLanguageSelectButton(WCGGGUIMonoCommonSelectButton _wnd) : base(_wnd)
    {
    }
    
    public EWCGLanguage language{get{return _m_eLanguage;}}

    /// <summary>
    /// Replaces the base handler entirely, so only onClickSelectButton is called, with the stored
    /// language.
    /// </summary>
    protected override void _onClickSelectButton(GameObject _go)
    {
        if (null != onClickSelectButton)
        {
            onClickSelectButton(_m_eLanguage);
        }
    }

    public void setItem(EWCGLanguage _lang)
    {
        _m_eLanguage = _lang;
        // The translation key is "#*" plus the enum name plus "_name"; for a value named ABC the
        // key is "#*ABC_name".
        string _sname = WCGSingleton<WCGTextTranslate>.instance.getLanguage(string.Format("#*{0}_name", _lang.ToString()));
        // The same name goes on the background and check-mark labels, so it reads the same whether
        // the toggle is on or off.
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtTogBg, _sname);
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtTogCheckMark, _sname);
        // The toggle is on only for the language the game currently uses.
        setSelected(WCGGameSetting.instance.getCurrentLanguage() == _lang);
    }
}


//================================================================================================
//
public class WCGGGUIWndFaceISelectButton : _ATWCGGGUIWndCommonSelectButton<WCGGGUIMonoCommonSelectButton>
{
    public System.Action<WCGFaceInBattleRefObj> onClickSelectButton;

    private WCGFaceInBattleRefObj _m_frFaceRef;

    /// <summary>
    /// Stays null when the mono has no icon, which is why each use checks it.
    /// </summary>
    WCGGuiWndTexture _m_wIconWnd = null;
    public WCGGGUIWndFaceISelectButton(WCGGGUIMonoCommonSelectButton _wnd) : base(_wnd)
    {
    }

    public WCGFaceInBattleRefObj faceRef { get { return _m_frFaceRef; } }

    //------------------------------------------
    protected override void _onReset()
    {
        // Reset drops the loaded texture but keeps the wrapper for reuse; only discard destroys
        // it.
        if (null != _m_wIconWnd)
        {
            _m_wIconWnd.discardTexture();
        }
    }
    //------------------------------------------
    protected override void _onDiscard()
    {
        if (null != _m_wIconWnd)
        {
            _m_wIconWnd.discard();
        }
        _m_wIconWnd = null;
    }
    //------------------------------------------
    protected override void _onWndInitDone()
    {
        if (null == wnd)
            return;
        
        // This override does not call the base one, so it wires the click to the handler itself.
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickSelectButton);

        if (null != wnd.icon)
        {
            _m_wIconWnd = new WCGGuiWndTexture(wnd.icon);
        }
    }

    protected override void _onClickSelectButton(GameObject _go)
    {
        if (null != onClickSelectButton)
        {
            onClickSelectButton(_m_frFaceRef);
        }
    }
    
    public void setItem(WCGFaceInBattleRefObj _faceRef)
    {
        _m_frFaceRef = _faceRef;

        // A null face ref hides the button instead of showing an empty icon.
        if (null == _m_frFaceRef)
        {
            hideWnd();
            return;
        }

        if (_m_wIconWnd!=null)
        {
            _m_wIconWnd.setTexture(_faceRef.icon);
        }
    }
}
