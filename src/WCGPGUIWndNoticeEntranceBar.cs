/*
 * Singleton bar on the NORMAL layer with a button that opens the before-notice scene. Each time it
 * is shown, the button is enabled only if NoticeMgr reports a before-notice. The click handler
 * enters the scene only when beforeNotice is set and the current local time lies in [beginTime,
 * endTime). Otherwise it logs an error and does nothing.
 */
using System;
using GarvaFen;
using UnityEngine;

public class WCGPGUIWndNoticeEntranceBar : _ATALBasicUIWnd<WCGPGUIMonoNoticeEntranceBar>
{
    private static WCGPGUIWndNoticeEntranceBar _g_instance = new WCGPGUIWndNoticeEntranceBar();
    public static WCGPGUIWndNoticeEntranceBar instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGPGUIWndNoticeEntranceBar();
            }
            return _g_instance;
        }
    }

    protected WCGPGUIWndNoticeEntranceBar()
        : base(EALUIWndLayer.NORMAL)
    {
    }

    protected override string _monoAssetPath
    {
        get { return WCGPGUIMonoNoticeEntranceBar.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGPGUIMonoNoticeEntranceBar.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGPlatResCore.instance; }
    }


    protected override void _onShowWnd()
    {
        // This is re-evaluated on every show, so the button state follows NoticeMgr without any
        // explicit refresh call.
        if (WCGSingleton<NoticeMgr>.instance.hasBeforeNotice)
        {
            ALUGUICommon.setButtonEnable(wnd.btnNotice, true);
        }
        else
        {
            ALUGUICommon.setButtonEnable(wnd.btnNotice, false);
        }
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
    }

    protected override void _onDiscard()
    {
    }

    protected override void _onWndInitDone()
    {
        if (wnd == null)
        {
            return;
        }

        ALUGUICommon.combineBtnClick(wnd.btnNotice, _onClickNoticeBtn);

    }


    protected void _onClickNoticeBtn(GameObject _go)
    {
        // Begin is inclusive and end exclusive, so a notice whose endTime equals the current
        // moment counts as expired.
        if (beforeNotice != null && DateTime.Now >= beforeNotice.beginTime && DateTime.Now < beforeNotice.endTime)
        {
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBefroeNotice>.instance.EnterScene(beforeNotice);
        }
        else
        {
            Debug.LogError("当前没有公告或者公告已经失效");
            return;
        }

    }



  
    /// <summary>
    /// Notice handed to the scene when the button is clicked and its time window holds.
    /// </summary>
    private NoticeInfo beforeNotice;
}
