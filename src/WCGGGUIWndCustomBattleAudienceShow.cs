/*
 * Hosts the audience panel as a singleton window on the normal layer, loaded from its mono type's
 * asset path and object name. At init it wraps the view's in-room audience grid and outer grid
 * when present, binds the audience button to toggle the in-room grid, and subscribes to
 * online-state and room-info events. Showing the panel makes it visible, hides the in-room grid
 * and shows the outer grid. While shown, online-state changes go to both grids. Hide, reset and
 * discard pass down to both grids, and discard removes the two subscriptions.
 */
using UnityEngine;

public class WCGGGUIWndCustomBattleAudienceShow : _AWCGGGUIBasicWnd<WCGGGUIMonoCustomAudienceShow>
{
    private WCGGGUIWndCustomBattleAudienceGird _m_wCustomBattleAudienceGrid;
    private WCGGGUIWndCustomBattleOutAudienceGrid _m_wOutCustomBattleAudienceGrid;


    #region 构造/析构函数

    /// <summary>
    /// Created eagerly here; the null check in instance matters only if this field is cleared.
    /// </summary>
    private static WCGGGUIWndCustomBattleAudienceShow _g_instance = new WCGGGUIWndCustomBattleAudienceShow();

    public static WCGGGUIWndCustomBattleAudienceShow instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndCustomBattleAudienceShow();
            }

            return _g_instance;
        }
    }

    /// <summary>
    /// <para>[public]构造函数</para>
    /// </summary>
    public WCGGGUIWndCustomBattleAudienceShow() : base(GarvaFen.EALUIWndLayer.NORMAL)
    {
    }
    #endregion
    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoCustomAudienceShow.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoCustomAudienceShow.objName; }
    }

    protected override GarvaFen.ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    /// <summary>
    /// 界面释放
    /// </summary>
    protected override void _onDiscard()
    {
        if(null != _m_wCustomBattleAudienceGrid)
        {
            _m_wCustomBattleAudienceGrid.discard();
        }

        if(null != _m_wOutCustomBattleAudienceGrid)
        {
            _m_wOutCustomBattleAudienceGrid.discard();
        }

        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onTeamMembetOnlineStateChg -= _onTeamMembetOnlineStateChg;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onCustomRoomInfoChg -= _refreshAudienceInfo;
    }

    protected override void _onHideWnd()
    {
        if(null != _m_wCustomBattleAudienceGrid)
        {
            _m_wCustomBattleAudienceGrid.hideWnd();
        }

        if (null != _m_wOutCustomBattleAudienceGrid)
        {
            _m_wOutCustomBattleAudienceGrid.hideWnd();
        }
    }

    protected override void _onReset()
    {
        if (null != _m_wCustomBattleAudienceGrid)
        {
            _m_wCustomBattleAudienceGrid.resetWnd();
        }
        if (null != _m_wOutCustomBattleAudienceGrid)
        {
            _m_wOutCustomBattleAudienceGrid.resetWnd();
        }
    }

    protected override void _onShowWnd()
    {
        // Scale 1 makes the panel visible; _refreshAudienceInfo can scale it to 0.
        GarvaFen.ALUGUICommon.setUIObjScale(wnd, 1);

        if (null != _m_wCustomBattleAudienceGrid)
        {
            // The in-room grid starts hidden each time the panel opens. It is then opened through
            // the audience button or showAudienceGrid.
            _m_wCustomBattleAudienceGrid.hideWnd();
            _m_wCustomBattleAudienceGrid.onTeamMembetOnlineStateChg();
        }

        if (null != _m_wOutCustomBattleAudienceGrid)
        {
            _m_wOutCustomBattleAudienceGrid.showWnd();
            _m_wOutCustomBattleAudienceGrid.onTeamMembetOnlineStateChg();
        }
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        GarvaFen.ALUGUICommon.combineBtnClick(wnd.audienceBtn, _onClickAudienceBtn);

        if (null != wnd.customBattleAudienceGrid)
        {
            _m_wCustomBattleAudienceGrid = new WCGGGUIWndCustomBattleAudienceGird(wnd.customBattleAudienceGrid);
        }

        if (null != wnd.outCustomBattleAudienceGrid)
        {
            _m_wOutCustomBattleAudienceGrid = new WCGGGUIWndCustomBattleOutAudienceGrid(wnd.outCustomBattleAudienceGrid);
        }

        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onTeamMembetOnlineStateChg += _onTeamMembetOnlineStateChg;
        WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.onCustomRoomInfoChg += _refreshAudienceInfo;
    }

    private void _onClickAudienceBtn(GameObject _go)
    {
        if (null == _m_wCustomBattleAudienceGrid)
        {
            return;
        }

        // A shown grid is hidden and a hidden one is shown.
        if (_m_wCustomBattleAudienceGrid.isShow)
        {
            _m_wCustomBattleAudienceGrid.hideWnd();
        }
        else
        {
            _m_wCustomBattleAudienceGrid.showWnd();
        }
    }

    private void _refreshAudienceInfo()
    {
        bool isCanOB = WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.isCanOB;
        if (null == wnd)
        {
            return;
        }

        // The panel stays visible while spectating is allowed or the room has any audience. With
        // spectating off and zero audience it scales to 0 and closes the in-room grid. The outer
        // grid is shown in both cases.
        if (isCanOB || (!isCanOB && 0 != WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.getAudienceNum()))
        {
            GarvaFen.ALUGUICommon.setUIObjScale(wnd, 1);
            if(null != _m_wOutCustomBattleAudienceGrid)
            {
                _m_wOutCustomBattleAudienceGrid.showWnd();
            }
        }
        else
        {
            GarvaFen.ALUGUICommon.setUIObjScale(wnd, 0);
            if (null != _m_wCustomBattleAudienceGrid)
            {
                _m_wCustomBattleAudienceGrid.hideWnd();
            }
            if (null != _m_wOutCustomBattleAudienceGrid)
            {
                _m_wOutCustomBattleAudienceGrid.showWnd();
            }
        }
    }
    public void _onTeamMembetOnlineStateChg()
    {
        // Ignored while hidden, because _onShowWnd sends the same refresh to the grids when the
        // panel opens.
        if(!isShow)
        {
            return;
        }

        if(null != _m_wCustomBattleAudienceGrid)
        {
            _m_wCustomBattleAudienceGrid.onTeamMembetOnlineStateChg();
        }
        if (null != _m_wOutCustomBattleAudienceGrid)
        {
            _m_wOutCustomBattleAudienceGrid.onTeamMembetOnlineStateChg();
        }
    }
    /// <summary>
    /// 打开观众列表界面
    /// </summary>
    public void showAudienceGrid()
    {
        // Opens the in-room list directly, rather than toggling it as the audience button does.
        if (null != _m_wCustomBattleAudienceGrid)
        {
            _m_wCustomBattleAudienceGrid.showWnd();
        }
    }
}
