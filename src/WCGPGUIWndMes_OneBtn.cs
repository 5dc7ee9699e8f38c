/*
 * Displays one message with a single button on the top layer and runs an optional action when that
 * button is pressed. Unlike the other windows, it has a public constructor and no shared instance,
 * so each message uses its own object. The text and action are stored first and applied when
 * loading finishes. The click runs the action, tears the window down and asks the message manager
 * to show the next notice.
 */
using System;

using UnityEngine;


using GarvaFen;

public class WCGPGUIWndMes_OneBtn : _ATALBasicUIWnd<WCGPGUIMonoMesItem_OneBtn>
{
    private string _m_sMes;
    private string _m_sBtnTxt;
    private System.Action _m_dClickDelegate;
    
    public WCGPGUIWndMes_OneBtn() : base(EALUIWndLayer.TOP)
    {
    }
    
    public void loadAndShowWnd(string _mes, string _btnTxt, System.Action _clickDelegate)
    {
        _m_sMes = _mes;
        _m_sBtnTxt = _btnTxt;
        _m_dClickDelegate = _clickDelegate;
            
        // The fields must be set before load, because _onWndInitDone reads them once the object is
        // ready; showWnd is passed as the step to run after loading.
        load(showWnd);
    }
    
    //---------------------------------------------------------------------------
    //-------------------------------- 操作 -----------------------------------------
    protected override string _monoAssetPath { get{ return WCGPGUIMonoMesItem_OneBtn.assetPath; } }
    protected override string _monoObjName  { get{ return WCGPGUIMonoMesItem_OneBtn.objName; } }

    
    protected override ALResourceCore _resourceCore { get {return WCGPlatResCore.instance;} }
    
    protected override void _onShowWnd(){}
    protected override void _onHideWnd(){}
    
    protected override void _onReset()
    {
        _m_dClickDelegate = null;
    }
    
    protected override void _onDiscard()
    {
        _m_dClickDelegate = null;
    }

    protected override void _onWndInitDone() 
    {
        if (null == wnd)
            return;
        
        ALUGUICommon.setLabelTxt(wnd.textLabel, _m_sMes);
        ALUGUICommon.setLabelTxt(wnd.btnTxt, _m_sBtnTxt);
        
        ALUGUICommon.combineBtnClick(wnd.btn, _clickBtn);
    }
    
    /// <summary>
    /// The action is cleared after it runs, so it cannot run a second time. The window is discarded
    /// before the manager is told this message is done and is asked to pop the next one.
    /// </summary>
    protected void _clickBtn(GameObject _go)
    {
        if (_m_dClickDelegate != null)
            _m_dClickDelegate();
        
        _m_dClickDelegate = null;
        
        discard();

        
        WCGPMesMgr.instance.setMesShowDone();
        WCGPMesMgr.instance.tryPopAndShowNotice();
        
    }
}
