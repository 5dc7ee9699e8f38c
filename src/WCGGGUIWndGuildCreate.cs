/*
 * Runs the create-guild form: it shows the gem cost, holds the chosen guild icon and national
 * icon, validates the name and sends the create request. _onWndInitDone builds the sub-windows and
 * takes defaults from the first entries of the reference icon lists. _onShowWnd registers message
 * handlers, resets the form and applies those defaults, and _onHideWnd removes the same handlers.
 * The picker sub-windows report a choice by sending ON_GUILD_ICON_SELECT or
 * ON_GUILD_NATIONAL_ICON_SELECT, which reach the setters only while this window is shown. After a
 * request, the confirm button stays disabled until ON_GUILD_CREATE arrives.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndGuildCreate : _AWCGGGUIBasicWnd<WCGGGUIMonoGuildCreate> {
	/// <summary>
	/// Cost display bound to the GEM currency, refreshed on show and on every player resource
	/// change.
	/// </summary>
	private WCGGGUIWndCommonPlayerResItem	_m_wResItem;
	private WCGGuiWndTexture				_m_wGuildIconWnd;
	private WCGGuiWndSprite					_m_wNationalIconWnd;
	private WCGGGUIWndGuildCreateIconList	_m_wGuildIconList;
	private WCGGGUIWndGuildCreateNationalList _m_wGuildNationalList;
	/// <summary>
	/// First entries of the reference icon lists, captured once at init; each show resets the
	/// selection to them. They stay null when a list is empty, and then confirm cannot proceed.
	/// </summary>
	private WCGGuildIconRefObj				_m_DefaultGuildIcon;
	private WCGNationalIconRefObj			_m_DefaultNational;
	/// <summary>
	/// Icons currently chosen and sent with the request; cleared by _onReset and _onDiscard.
	/// </summary>
	private WCGGuildIconRefObj				_m_lGuildIcon;
	private	WCGNationalIconRefObj			_m_lNationalIcon;
	/// <summary>
	/// Join settings sent with the create request: the guild manager's default grade id and no join
	/// limit. Nothing in this class changes them after init.
	/// </summary>
	private long							_m_lJoinGradeId;
	private	EWCGGuildJoinLimit				_m_eJoinLimit;

	//===============================================================================
	//  单实例
	//===============================================================================
	private static	WCGGGUIWndGuildCreate	_g_instance = new WCGGGUIWndGuildCreate();
	public			WCGGGUIWndGuildCreate() : base( EALUIWndLayer.NORMAL ) {}

	public static WCGGGUIWndGuildCreate		instance {
		get {
			if( null == _g_instance ) {
				_g_instance = new WCGGGUIWndGuildCreate();
			}
			return _g_instance;
		}
	}

	//===============================================================================
	//  virtual
	//===============================================================================
	public WCGGuildIconRefObj		guildIcon	{ get { return _m_lGuildIcon; } }
	public WCGNationalIconRefObj	nationalIcon	{ get { return _m_lNationalIcon; } }

	//===============================================================================
	//  override protected
	//===============================================================================
	protected override string _monoAssetPath {
		get { return WCGGGUIMonoGuildCreate.assetPath; }
	}

	protected override string _monoObjName {
		get { return WCGGGUIMonoGuildCreate.objName; }
	}

	protected override ALResourceCore _resourceCore {
		get { return WCGGameResCore.instance; }
	}

	// 当界面显示.
	protected override void _onShowWnd() {
		// These registrations and the resource event below are undone one for one in _onHideWnd;
		// adding one here without removing it there would leave this window reacting to messages
		// while hidden.
		WinMsg.RegisterMsg( WinMsgType.ON_GUILD_CREATE, _onGuildCreate );
		WinMsg.RegisterMsg( WinMsgType.ON_GUILD_ICON_SELECT, _onGuildCreateSetIcon );
		WinMsg.RegisterMsg( WinMsgType.ON_GUILD_NATIONAL_ICON_SELECT, _onGuildCreateSetNationalIcon );
		WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg += _onPlayerResChg;

		_showCreateCostRes();
		if( _m_wGuildIconWnd != null ) _m_wGuildIconWnd.showWnd();
		if( _m_wNationalIconWnd != null ) _m_wNationalIconWnd.showWnd();
		// Clearing the name and re-applying the defaults means a reopened form does not keep the
		// previous name or icon picks.
		if( wnd.inputName != null ) wnd.inputName.text = string.Empty;
		_setGuildIcon( _m_DefaultGuildIcon );
		_setNationalIcon( _m_DefaultNational );
		// Re-enabled on each show in case an earlier request left it disabled without an
		// ON_GUILD_CREATE reply.
		ALUGUICommon.setButtonEnable( wnd.btnConfirm, true );
	}

	// 当界面隐藏.
	protected override void _onHideWnd() {
		WinMsg.UnregisterMsg( WinMsgType.ON_GUILD_CREATE, _onGuildCreate );
		WinMsg.UnregisterMsg( WinMsgType.ON_GUILD_ICON_SELECT, _onGuildCreateSetIcon );
		WinMsg.UnregisterMsg( WinMsgType.ON_GUILD_NATIONAL_ICON_SELECT, _onGuildCreateSetNationalIcon );
		WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg -= _onPlayerResChg;
	}

	// 界面去初始化.
	protected override void _onReset() {
		if( _m_wResItem != null ) {
			_m_wResItem.resetWnd();
		}

		if( _m_wGuildIconWnd != null ) {
			_m_wGuildIconWnd.discardTexture();
		}
		// Nulling the chosen icons makes the next setter call with the default apply its texture
		// again, because the setters skip a value equal to the current one.
		_m_lGuildIcon = null;

		if( _m_wNationalIconWnd != null ) {
			_m_wNationalIconWnd.discardTexture();
		}
		_m_lNationalIcon = null;

		if( _m_wGuildIconList != null ) {
			_m_wGuildIconList.resetWnd();
		}

		if (_m_wGuildNationalList != null) {
			_m_wGuildNationalList.resetWnd();
		}
	}

	// 界面Discard.
	protected override void _onDiscard() {
		if( _m_wResItem != null ) {
			_m_wResItem.discard();
		}
		_m_wResItem = null;

		if( _m_wGuildIconWnd != null ) {
			_m_wGuildIconWnd.discard();
		}
		_m_wGuildIconWnd = null;
		_m_lGuildIcon = null;

		if( _m_wNationalIconWnd != null ) {
			_m_wNationalIconWnd.discard();
		}
		_m_wNationalIconWnd = null;
		_m_lNationalIcon = null;

		if( _m_wGuildIconList != null ) {
			_m_wGuildIconList.discard();
		}
		_m_wGuildIconList = null;

		if (_m_wGuildNationalList != null) {
			_m_wGuildNationalList.discard();
		}
		_m_wGuildNationalList = null;
	}

	// 初始化完成触发.
	protected override void _onWndInitDone() {
		if( null == wnd ) {
			return;
		}

		if( wnd.monoResItem != null ) {
			_m_wResItem = new WCGGGUIWndCommonPlayerResItem( wnd.monoResItem, EWCGCurrency.GEM );
		}

		if( wnd.icon != null ) {
			_m_wGuildIconWnd = new WCGGuiWndTexture( wnd.icon );
		}

		if( wnd.nationalIcon != null ) {
			_m_wNationalIconWnd = new WCGGuiWndSprite( wnd.nationalIcon );
		}

		if( wnd.monoGuildIconList != null ) {
			_m_wGuildIconList = new	WCGGGUIWndGuildCreateIconList( wnd.monoGuildIconList );
		}

		if( wnd.monoGuildNationalList != null ) {
			_m_wGuildNationalList = new WCGGGUIWndGuildCreateNationalList( wnd.monoGuildNationalList );
		}

		// 添加按钮点击监听.
		ALUGUICommon.combineBtnClick( wnd.btnReplaceIcon, _onClickReplacyIconButton );
		ALUGUICommon.combineBtnClick( wnd.btnReplaceNational, _onClickReplaceNationalButton );
		ALUGUICommon.combineBtnClick( wnd.btnConfirm, _onClickConfirm );

		// 设置默认的联盟图标和国家图标.
		if( WCGSingleton<WCGRefCoreMgr>.instance.guildIconList.Count > 0 ) {
			_m_DefaultGuildIcon = WCGSingleton<WCGRefCoreMgr>.instance.guildIconList[0];
		}

		if( WCGSingleton<WCGRefCoreMgr>.instance.nationalIconList.Count > 0 ) {
			_m_DefaultNational = WCGSingleton<WCGRefCoreMgr>.instance.nationalIconList[0];
		}
	
		_m_lJoinGradeId = WCGSingleton<WCGGuildMgr>.instance.getDefaultJoinGradeId();
		_m_eJoinLimit = EWCGGuildJoinLimit.NONE;
	}

	//===============================================================================
	//  private function
	//===============================================================================
	public void showGuildIconReplaceWnd() {
		// These public show/hide pairs open and close the picker sub-windows; each does nothing if
		// its sub-window was not built.
		if( _m_wGuildIconList != null ) _m_wGuildIconList.showWnd();
	}

	public void hideGuildIconReplaceWnd() {
		if( _m_wGuildIconList != null ) _m_wGuildIconList.hideWnd();
	}

	public void showGuildNationalReplaceWnd() {
		if (_m_wGuildNationalList != null) _m_wGuildNationalList.showWnd();
	}

	public void hideGuildNationalReplaceWnd() {
		if (_m_wGuildNationalList != null) _m_wGuildNationalList.hideWnd();
	}

	private void _setGuildIcon( WCGGuildIconRefObj _guildIconRef ) {
		// A null icon or the icon already chosen returns early, so picking the same icon again
		// does not reload the texture.
		if( _guildIconRef == null || _m_lGuildIcon == _guildIconRef ) return;

		_m_lGuildIcon = _guildIconRef;
		if( _m_wGuildIconWnd != null ) {
			_m_wGuildIconWnd.setTexture( _guildIconRef.texIcon );
		}
	}

	private void _setNationalIcon( WCGNationalIconRefObj _nationalIconRef ) {
		// Same rule as _setGuildIcon; the national icon's texIcon goes to a sprite wrapper rather
		// than a texture wrapper.
		if( _nationalIconRef == null || _m_lNationalIcon == _nationalIconRef ) return;

		_m_lNationalIcon = _nationalIconRef;
		if( _m_wNationalIconWnd != null ) {
			_m_wNationalIconWnd.setTexture( _nationalIconRef.texIcon );
		}
	}

	private void _showCreateCostRes() {
		if( _m_wResItem != null ) {
			// The configured guild_create_gem_cost is both displayed and checked against the
			// player's gems to pick the text colour, so the colour changes when a resource change
			// crosses the cost.
			_m_wResItem.setItem( WCGSingleton<WCGRefCoreMgr>.instance.general.guild_create_gem_cost );
			_m_wResItem.refreshTextColor( WCGSingleton<WCGPlayerResourceMgr>.instance.isResourceEnough( EWCGCurrency.GEM, WCGSingleton<WCGRefCoreMgr>.instance.general.guild_create_gem_cost, false ) );
		}
	}

	private void _onClickReplacyIconButton( GameObject _go ) {
		// Only queues the icon-select node; the national button below opens its sub-window itself
		// before queuing its node.
		WCGSingleton<WCGGUIQueueMgr>.instance.AddNode( new WCGGUIWndQueueGuildIconSelectNode());
	}

	private void _onClickReplaceNationalButton(GameObject _go) {
		showGuildNationalReplaceWnd();
		WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueGuildNationalSelectNode() );
	}

	private void _onClickConfirm( GameObject _go ) {
		// Without the input field or both icons, the click is ignored and no tip is shown.
		if( wnd.inputName == null || _m_lGuildIcon == null || _m_lNationalIcon == null ) return;

		// Checks run in order: empty name, illegal characters, then gem balance, and the first
		// failure shows its translated tip and stops. For example, with a cost of 500 and 499 gems
		// the third check shows the cost tip and no request is sent.
		if( string.IsNullOrEmpty( wnd.inputName.text ) ) {
			WCGGGUIWndCenterTips.instance.showTextInfo( WCGSingleton<WCGTextTranslate>.instance.getLanguage( "#*guild_can_not_be_null" ) );
			return;
		}

		if( WCGSingleton<WCGCharacterDetermineMgr>.instance.isIllegal( wnd.inputName.text ) ) {
			WCGGGUIWndCenterTips.instance.showTextInfo( WCGSingleton<WCGTextTranslate>.instance.getLanguage( "#*contains_special_characters" ) );
			return;
		}

		if( WCGSingleton<WCGPlayerResourceMgr>.instance.getValue( EWCGCurrency.GEM ) < WCGSingleton<WCGRefCoreMgr>.instance.general.guild_create_gem_cost ) {
			WCGGGUIWndCenterTips.instance.showTextInfo( WCGSingleton<WCGTextTranslate>.instance.getLanguage( "#*guild_create_cost_not_engout" ) );
			return;
		}

		// The manifesto sent is the translated text for the configured default manifesto key and
		// is not edited here. Disabling confirm afterwards blocks duplicate requests until
		// _onGuildCreate turns it back on.
		WCGSingleton<WCGGuildMgr>.instance.reqCreateGuild( wnd.inputName.text, WCGSingleton<WCGTextTranslate>.instance.getLanguage( WCGSingleton<WCGRefCoreMgr>.instance.general.guild_default_manifesto ), _m_lGuildIcon.id, _m_lNationalIcon.id, _m_lJoinGradeId, _m_eJoinLimit );
		ALUGUICommon.setButtonEnable( wnd.btnConfirm, false );
	}

	//===============================================================================
	//  action
	//===============================================================================
	private void _onGuildCreate( params object[] _objs ) {
		// Any ON_GUILD_CREATE message re-enables confirm; its arguments are not inspected.
		ALUGUICommon.setButtonEnable( wnd.btnConfirm, true );
	}

	private void _onGuildCreateSetIcon( params object[] _objs ) {
		// The first message argument is cast to WCGGuildIconRefObj; a null value is ignored by
		// _setGuildIcon.
		_setGuildIcon( (WCGGuildIconRefObj)_objs[0] );
	}

	private void _onGuildCreateSetNationalIcon( params object[] _objs ) {
		WCGNationalIconRefObj	wNationalIconRef = (WCGNationalIconRefObj) _objs[0];
		if( wNationalIconRef != null ) {
			_setNationalIcon( wNationalIconRef );
		}
	}

	private void _onPlayerResChg( EWCGCurrency _type, long _srcValue, long _nowValue ) {
		// Any currency change re-runs the cost display, not only changes to GEM.
		_showCreateCostRes();
	}
}
