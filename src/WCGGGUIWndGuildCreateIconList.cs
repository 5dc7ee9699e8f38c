/*
 * Provides the two picker sub-windows used by the create-guild form, one for the guild icon and
 * one for the national icon, each wrapping a selection grid. On show, each grid opens with a
 * callback that preselects the create form's current choice while that form is shown. Confirm
 * broadcasts the grid's selection through WinMsg for WCGGGUIWndGuildCreate to apply. Confirm and
 * close then both pop the UI queue with DoUIRollBackByEsc.
 */
using UnityEngine;
using GarvaFen;

public class	WCGGGUIWndGuildCreateIconList : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoGuildCreateIconList> {

    /// <summary>
    /// Created only if the prefab has an icon grid; every member checks it for null before use.
    /// </summary>
    private WCGGGUIWndGuildSelectIconGrid	_m_wIconSelectGrid;
	//===============================================================================
	//  virtual protected
	//===============================================================================
    public WCGGGUIWndGuildCreateIconList( WCGGGUIMonoGuildCreateIconList _wnd ) : base( _wnd ) { }

	protected override void _onShowWnd() {
        if( _m_wIconSelectGrid != null ) {
            // The preselect runs in the callback handed to the grid's showWnd rather than straight
            // after it. It is skipped when the create form is not shown, because that form's
            // guildIcon is what marks the current choice.
            _m_wIconSelectGrid.showWnd(() => {
                if( WCGGGUIWndGuildCreate.instance != null && WCGGGUIWndGuildCreate.instance.isShow ) {
                    _m_wIconSelectGrid.selectItem( WCGGGUIWndGuildCreate.instance.guildIcon );
                }
            });
        }
    }

	protected override void _onHideWnd() {}

	protected override void _onReset() {
		if( _m_wIconSelectGrid != null ) {
			_m_wIconSelectGrid.resetWnd();
		}
	}

	protected override void _onDiscard() {
		if( _m_wIconSelectGrid != null ) {
			_m_wIconSelectGrid.discard();
		}
        _m_wIconSelectGrid = null;
    }

	protected override void _onWndInitDone() {
		if( null == wnd ) {
			return;
		}

        if( wnd.monoIconGrid != null ) {
	       _m_wIconSelectGrid = new WCGGGUIWndGuildSelectIconGrid( wnd.monoIconGrid );
        }

        // 添加按钮点击监听.
        ALUGUICommon.combineBtnClick( wnd.btnClose, _onClickCloseButton );
        // Close and quit share one handler: both leave without sending a selection.
        ALUGUICommon.combineBtnClick( wnd.btnQuit, _onClickCloseButton );
        ALUGUICommon.combineBtnClick( wnd.btnConfirm, _onClickConfirmButton );
	}

	//===============================================================================
	//  private function
	//===============================================================================
	//	响应关闭按扭.
    private void _onClickCloseButton( GameObject _go ) {
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
	}

    // 响应选中按扭.
    private void _onClickConfirmButton( GameObject _go ) {
        // No message is sent when nothing is selected, so the create form keeps its current icon;
        // the rollback below still closes the picker.
        if( _m_wIconSelectGrid != null && _m_wIconSelectGrid.selectIcon != null ) {
            WinMsg.SendMsg( WinMsgType.ON_GUILD_ICON_SELECT, _m_wIconSelectGrid.selectIcon );
        }
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }
}


public class WCGGGUIWndGuildCreateNationalList : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoGuildCreateNationalList> {

    private WCGGGUIWndGuildSelectNationalIconGrid m_wNationalIconGrid;
    //===============================================================================
    //  virtual protected
    //===============================================================================
    public WCGGGUIWndGuildCreateNationalList( WCGGGUIMonoGuildCreateNationalList _wnd ) : base( _wnd ) { }

    protected override void _onShowWnd() {
        if( m_wNationalIconGrid != null ) {
            // Mirrors the guild icon picker, but preselects the create form's nationalIcon
            // instead.
            m_wNationalIconGrid.showWnd( () => {
                if( WCGGGUIWndGuildCreate.instance != null && WCGGGUIWndGuildCreate.instance.isShow ) {
                    m_wNationalIconGrid.selectItem( WCGGGUIWndGuildCreate.instance.nationalIcon );
                }
            } );
        }
    }

    protected override void _onHideWnd() { }

    protected override void _onReset() {
        if( m_wNationalIconGrid != null ) {
            m_wNationalIconGrid.resetWnd();
        }
    }

    protected override void _onDiscard() {
        if( m_wNationalIconGrid != null ) {
            m_wNationalIconGrid.discard();
        }
        m_wNationalIconGrid = null;
    }

    protected override void _onWndInitDone() {
        if( null == wnd ) {
            return;
        }

        if( wnd.monoFlagGrid != null ) {
            m_wNationalIconGrid = new WCGGGUIWndGuildSelectNationalIconGrid( wnd.monoFlagGrid );
        }

        // 添加按钮点击监听.
        ALUGUICommon.combineBtnClick( wnd.btnClose, _onClickCloseButton );
        ALUGUICommon.combineBtnClick( wnd.btnQuit, _onClickCloseButton );
        ALUGUICommon.combineBtnClick( wnd.btnConfirm, _onClickConfirmButton );
    }

    //===============================================================================
    //  private function
    //===============================================================================
    //	响应关闭按扭.
    private void _onClickCloseButton( GameObject _go ) {
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }

    // 响应选中按扭.
    private void _onClickConfirmButton( GameObject _go ) {
        if( m_wNationalIconGrid != null && m_wNationalIconGrid.selectIcon != null ) {
            // WCGGGUIWndGuildCreate receives this only while it is shown, since it registers the
            // message on show and removes it on hide.
            WinMsg.SendMsg( WinMsgType.ON_GUILD_NATIONAL_ICON_SELECT, m_wNationalIconGrid.selectIcon );
        }
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }
}
