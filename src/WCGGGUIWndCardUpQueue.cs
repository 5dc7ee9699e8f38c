/*
 * Singleton window listing the cards that are being upgraded. On first show it asks the card
 * manager for every card in the upgrade state and passes that list to its queue grid through init.
 * Later shows keep the grid as it was, because _m_bIsInit stays true and only _onWndInitDone
 * clears it. addNewQueue forwards to the grid only while the window is shown, and animShow plays a
 * named clip on the window's Animation.
 */
using UnityEngine.EventSystems;
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

/// <summary>
/// 卡片队列窗口
/// </summary>
public class WCGGGUIWndCardUpQueue : _ATALBasicUIWnd<WCGGGUIMonoCardUpQueue>
{
    private static WCGGGUIWndCardUpQueue _g_instance = new WCGGGUIWndCardUpQueue();

    private WCGGGUIWndCardUpQueueGrid _m_wCardUpQueueGrid;

    /// <summary>
    /// Guards the one-time fill in _onShowWnd; calling init directly also sets it.
    /// </summary>
    private bool _m_bIsInit;

    public WCGGGUIWndCardUpQueue()
        : base(EALUIWndLayer.ADDITION)
    { }

    public static WCGGGUIWndCardUpQueue instance
    {
        get 
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndCardUpQueue();
            }

            return _g_instance; 
        }
    }

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoCardUpQueue.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoCardUpQueue.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    protected override void _onDiscard()
    {
        if(_m_wCardUpQueueGrid != null)
        {
            _m_wCardUpQueueGrid.discard();
        }

        _m_wCardUpQueueGrid = null;
    }

    protected override void _onHideWnd()
    { }

    protected override void _onReset()
    {
        if(_m_wCardUpQueueGrid != null)
        {
            _m_wCardUpQueueGrid.resetWnd();
        }
    }

    protected override void _onShowWnd()
    {
        if (!_m_bIsInit)
        {
            init(WCGSingleton<WCGCardInfoMgr>.instance.getAllOnCardUpStateCardList());
        }
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if(wnd.cardUpQueueGridMono!=null)
        {
            _m_wCardUpQueueGrid = new WCGGGUIWndCardUpQueueGrid(wnd.cardUpQueueGridMono);
        }

        ALUGUICommon.combineBtnClick(wnd.colseBtn, _onClickCloseBtn);
        _m_bIsInit = false;
    }

    private void _onClickCloseBtn(GameObject _go)
    {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardUp>.instance.quitScene();
    }

    public void init(List<WCGCardInfo> _list)
    {
        // A null list leaves the flag unset and the window not shown.
        if(_list==null)
        {
            return;
        }
        // Set before showWnd, so any _onShowWnd that this call triggers skips the fill.
        _m_bIsInit = true;

        if (_m_wCardUpQueueGrid!=null)
        {
            _m_wCardUpQueueGrid.init(_list);
        }


        showWnd();
    }

    public void addNewQueue()
    {
        if (!isShow || _m_wCardUpQueueGrid == null)
        {
            return;
        }
        _m_wCardUpQueueGrid.addNewQueue();
    }

    public void animShow(string _str)
    {
        if (wnd == null || wnd.anim == null)
        {
            return;
        }
        // Any clip that is running is stopped before the named one plays.
        if (wnd.anim.isPlaying)
        {
            wnd.anim.Stop();
        }
        wnd.anim.Play(_str);
    }
}
