/*
 * Singleton window that holds the upgradable-card grid. Each time it is shown, it shows the grid
 * and calls setCardList, so the list is rebuilt from the card manager's current state. Its close
 * button only hides the window and leaves no scene.
 */
using UnityEngine.EventSystems;
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;

/// <summary>
/// 可升级卡片列表信息
/// </summary>
public class WCGGGUIWndCanUpCardList : _ATALBasicUIWnd<WCGGGUIMonoCanUpCardList>
{
    private static WCGGGUIWndCanUpCardList _g_instance=new WCGGGUIWndCanUpCardList();

    private WCGGGUIWndCanUpCardGrid _m_wCardUpGrid;

    public static WCGGGUIWndCanUpCardList instance
    {
        get
        { 
            if(_g_instance == null)
            {
                _g_instance = new WCGGGUIWndCanUpCardList();
            }

            return _g_instance;
        }
    }

    public WCGGGUIWndCanUpCardList()
        : base(EALUIWndLayer.ADDITION)
    { }

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoCanUpCardList.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoCanUpCardList.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    protected override void _onShowWnd()
    {
        // The grid is shown and refilled on every show, not only the first.
        if (_m_wCardUpGrid!=null)
        {
            _m_wCardUpGrid.showWnd();
            _m_wCardUpGrid.setCardList();
        }
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onDiscard()
    {
        if (_m_wCardUpGrid!=null)
        {
            _m_wCardUpGrid.discard();
        }
        _m_wCardUpGrid = null;
    }

    protected override void _onReset()
    {
        if (_m_wCardUpGrid!=null)
        {
            _m_wCardUpGrid.resetWnd();
        }
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (wnd.monoCardGrid!=null)
        {
            // Created only when the prefab supplies the grid slot; every other method skips a null
            // grid.
            _m_wCardUpGrid = new WCGGGUIWndCanUpCardGrid(wnd.monoCardGrid);
        }

        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
    }


    private void _onClickCloseBtn(GameObject _go)
    {
        hideWnd();
    }
}
