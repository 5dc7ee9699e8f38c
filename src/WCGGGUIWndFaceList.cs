/*
 * Provides the in-battle emote picker. It holds a face grid, refilled from the own team's race
 * face list every time the window is shown, and a toggle bound to the game setting that turns off
 * received faces. It can open as a window of its own or wrap a mono that already sits inside
 * another prefab through the public constructor.
 */
using UnityEngine;

public class WCGGGUIWndFaceList : GarvaFen._ATALBasicUIWnd<WCGGGUIMonoFaceList>
{
    private static WCGGGUIWndFaceList _g_instance = new WCGGGUIWndFaceList();
    public static WCGGGUIWndFaceList instance { get { if (_g_instance == null) { _g_instance = new WCGGGUIWndFaceList(); } return _g_instance; } }

    private WCGGGUIWndFaceSelectGrid _m_wFaceGrid = null;
    private WCGGGUIWndCommonToggle _m_wDisableReceive = null;
    protected WCGGGUIWndFaceList()
        : base(GarvaFen.EALUIWndLayer.NORMAL)
    { }

    /// <summary>
    /// A face list that lies inside another window's prefab, such as the communication window.
    /// </summary>
    public WCGGGUIWndFaceList(WCGGGUIMonoFaceList _wnd)
        : base(GarvaFen.EALUIWndLayer.NORMAL)
    {
        // Sets the mono directly and calls `_onWndInitDone` at once, so the grid and toggle exist
        // without the asset-path loading.
        _m_monoWnd = _wnd;
        _onWndInitDone();
    }

    protected override string _monoAssetPath { get { return WCGGGUIMonoFaceList.assetPath; } }
    protected override string _monoObjName { get { return WCGGGUIMonoFaceList.objName; } }
    protected override GarvaFen.ALResourceCore _resourceCore { get { return WCGGameResCore.instance; } }

    protected override void _onShowWnd() 
    {
        if (null != _m_wFaceGrid)
        {
            _m_wFaceGrid.showWnd();
            // Refilled from the current own team's race on every show, so the list follows the
            // team in play.
            _m_wFaceGrid.refreshWidnow(_AWCGGStageBattle.instance.BattleMgr.SelfTeam.RaceObj);
        }
        if (null != _m_wDisableReceive)
        {
            // The toggle is re-read from the setting on each show rather than kept from last time.
            _m_wDisableReceive.setSelected(WCGGameSetting.instance.disableFaceReceived);
        }
    }

    protected override void _onHideWnd() 
    {
    }

    protected override void _onReset() 
    {
        // 重置wnd对象
        if (null != _m_wFaceGrid)
        {
            _m_wFaceGrid.resetWnd();
        }
        if (null != _m_wDisableReceive)
        {
            _m_wDisableReceive.resetWnd();
        }
    }
    protected override void _onDiscard() 
    {
        // 释放wnd对象
        if (null != _m_wFaceGrid)
        {
            _m_wFaceGrid.discard();
        }
        _m_wFaceGrid = null;

        if (null != _m_wDisableReceive)
        {
            _m_wDisableReceive.discard();
        }
        _m_wDisableReceive = null;
    }

    protected override void _onWndInitDone() 
    {
        if (null == wnd) return;
        if (null != wnd.monoFaceGrid)
        {
            _m_wFaceGrid = new WCGGGUIWndFaceSelectGrid(wnd.monoFaceGrid);
        }

        if (null != wnd.monoDisableReceive)
        {
            _m_wDisableReceive = new WCGGGUIWndCommonToggle(wnd.monoDisableReceive);
            // Toggle clicks write straight into the game setting.
            _m_wDisableReceive.clickDelegate += _clickDisableReceivedFaceToggle;
        }
    }

    private void _onClickCloseBtn(GameObject _go) 
    {
        hideWnd();
    }

    private void _clickDisableReceivedFaceToggle(bool _isOn)
    {
        // The setting is written first and the toggle is then set from the stored value, so the
        // display shows what the setting holds after the write.
        WCGGameSetting.instance.disableFaceReceived = _isOn;
        if (null != _m_wDisableReceive)
        {
            _m_wDisableReceive.setSelected(WCGGameSetting.instance.disableFaceReceived);
        }
    }
}
