/*
 * Drives the reward part of the settlement screen. After init, it wraps the player level and
 * reward item monos in sub-windows when they are present, and binds the close button, which only
 * hides the window. refreshWindow gives the level widget the level list, experience list and total
 * experience gained, and gives the item grid the battle's item list as an array. Hiding runs and
 * then clears any callbacks registered through regDelegateOnWndHide, so a caller can chain its
 * next step onto closing this window.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIWndBattleSettlementReward : _ATALBasicUIWnd<WCGGGUIMonoBattleSettlementReward>
{
	//=============================================
	//static
	private static WCGGGUIWndBattleSettlementReward _g_instance = new WCGGGUIWndBattleSettlementReward();



	//=============================================
	WCGGGUIWndPlayerLevel _m_wPlayerLevelWnd = null;
	WCGGGUIWndCommonItemGrid _m_wRewardGrid = null;
	/// <summary>
	/// Combined hide callback; it is cleared after it runs and also on discard.
	/// </summary>
	Action _m_dOnWndHide = null;



	//=============================================
	//构造函数(单例模式类)
	protected WCGGGUIWndBattleSettlementReward() : base( EALUIWndLayer.ADDITION )
	{
		/*nothing*/
	}

	public static WCGGGUIWndBattleSettlementReward instance
	{
		get
		{
			if( null == _g_instance ) { _g_instance = new WCGGGUIWndBattleSettlementReward(); }
			return _g_instance;
		}
	}



	//=============================================
	//透明框架相关接口(继承自_ATALBasicUIWnd)
	protected override string _monoAssetPath{ get{ return WCGGGUIMonoBattleSettlementReward.assetPath; } }
	protected override string _monoObjName{ get{ return WCGGGUIMonoBattleSettlementReward.objName; } }
	protected override ALResourceCore _resourceCore{ get{ return WCGGameResCore.instance; } }

	protected override void _onShowWnd()
	{
		/* nothing */
	}
	protected override void _onHideWnd()
	{
		if( null != _m_dOnWndHide )
		{
			_m_dOnWndHide();
			_m_dOnWndHide = null;
		}
	}

	protected override void _onReset()
	{
		if( null != _m_wPlayerLevelWnd )
		{
			_m_wPlayerLevelWnd.resetWnd();
		}
		if( null != _m_wRewardGrid )
		{
			_m_wRewardGrid.resetWnd();
		}
	}

	protected override void _onDiscard()
	{
		if( null != _m_wPlayerLevelWnd )
		{
			_m_wPlayerLevelWnd.discard();
		}
		_m_wPlayerLevelWnd = null;
		if( null != _m_wRewardGrid )
		{
			_m_wRewardGrid.discard();
		}
		_m_wRewardGrid = null;
		// Callbacks registered before a discard are dropped here, so a later hide will not run
		// them.
		_m_dOnWndHide = null;
	}

	protected override void _onWndInitDone()
	{
		if( null != wnd.monoPlayer )
		{
			_m_wPlayerLevelWnd = new WCGGGUIWndPlayerLevel( wnd.monoPlayer );
		}
		if( null != wnd.monoRewardItemGrid )
		{
			_m_wRewardGrid = new WCGGGUIWndCommonItemGrid( wnd.monoRewardItemGrid );
		}

		//按钮点击事件
		ALUGUICommon.combineBtnClick( wnd.btnClose, (p)=>{ _onClickCloseBtn( p ); } );
	}



	//=============================================
	//注册相关事件
	public void regDelegateOnWndHide( Action _action )
	{
		if( null == _action ) { return; }
		if( null == _m_dOnWndHide )
		{
			_m_dOnWndHide = _action;
		}
		else
		{
			// Later registrations are chained onto the existing delegate, so every one runs, in
			// order, on the next hide.
			_m_dOnWndHide += _action;
		}
	}

	//刷新相关接口
	public void refreshWindow( WCGBattleResult _battleResult )
	{
		if( null == _battleResult ) { return; }

		if( null != _m_wPlayerLevelWnd )
		{
			_m_wPlayerLevelWnd.refreshPlayerLevel( _battleResult.lstPlayerLevel, _battleResult.lstPlayerExp, _battleResult.totalAddExp );
		}

		if( null != _m_wRewardGrid )
		{
			// ToArray copies the list, so the grid gets an array holding the items as they are at
			// refresh time.
			_m_wRewardGrid.showItemList( _battleResult.itemList.ToArray() );
		}
	}



	//=============================================
	//回调函数
	private void _onClickCloseBtn( GameObject _go )
	{
		hideWnd();
	}
}
