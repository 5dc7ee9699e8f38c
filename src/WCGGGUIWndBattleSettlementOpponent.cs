/*
 * Builds the opponent side of the settlement screen. Once the mono is ready, it wraps the self
 * camp, enemy camp and honour detail monos in sub-windows and binds the view-data and confirm
 * buttons; each sub-window is made only when its mono reference is set. refreshWindow passes each
 * camp list from a WCGBattleResult to its own grid. Callbacks queued through regDelegateOnWndHide
 * run once on the next hide. Reset clears the two camp grids but keeps them, while discard tears
 * down all three sub-windows and drops the references.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;
using System;

public class WCGGGUIWndBattleSettlementOpponent : _ATALBasicUIWnd<WCGGGUIMonoBattleSettlementOpponent>
{
	//=============================================
	//static
	private static WCGGGUIWndBattleSettlementOpponent _g_instance = new WCGGGUIWndBattleSettlementOpponent();



	//=============================================
	WCGGGUIWndBattleSettlementPlayerGrid _m_wSelfCam = null;
	WCGGGUIWndBattleSettlementPlayerGrid _m_wEnemyCam = null;
	WCGGGUIWndBattleSettlementHonorDetailGrid _m_wHonorDetail = null;
	/// <summary>
	/// Combined hide callback; it is set back to null once it has run, so each registration fires
	/// on one hide only.
	/// </summary>
	Action _m_dOnWndHide = null;



	//=============================================
	//构造函数(单例模式类)
	protected WCGGGUIWndBattleSettlementOpponent() : base( EALUIWndLayer.ADDITION )
	{
		/*nothing*/
	}

	public static WCGGGUIWndBattleSettlementOpponent instance
	{
		get
		{
			if( null == _g_instance ) { _g_instance = new WCGGGUIWndBattleSettlementOpponent(); }
			return _g_instance;
		}
	}



	//=============================================
	//透明框架相关接口(继承自_ATALBasicUIWnd)
	protected override string _monoAssetPath{ get{ return WCGGGUIMonoBattleSettlementOpponent.assetPath; } }
	protected override string _monoObjName{ get{ return WCGGGUIMonoBattleSettlementOpponent.objName; } }
	protected override ALResourceCore _resourceCore{ get{ return WCGGameResCore.instance; } }

	protected override void _onShowWnd()
	{
		/* nothing */
	}
	protected override void _onHideWnd()
	{
		if( null != _m_dOnWndHide )
		{
			// It is cleared right after the call, so a later hide does not replay callbacks
			// registered for an earlier showing.
			_m_dOnWndHide();
			_m_dOnWndHide = null;
		}
	}

	protected override void _onReset()
	{
		if( null != _m_wSelfCam )
		{
			// Only the camp grids are reset here; the honour detail grid is left alone until
			// discard.
			_m_wSelfCam.resetWnd();
		}
		if( null != _m_wEnemyCam )
		{
			_m_wEnemyCam.resetWnd();
		}
	}

	protected override void _onDiscard()
	{
		if( null != _m_wSelfCam )
		{
			_m_wSelfCam.discard();
		}
		_m_wSelfCam = null;
		if( null != _m_wEnemyCam )
		{
			_m_wEnemyCam.discard();
		}
		_m_wEnemyCam = null;
		if( null != _m_wHonorDetail )
		{
			_m_wHonorDetail.discard();
		}
		_m_wHonorDetail = null;
	}

	protected override void _onWndInitDone()
	{
		if( null == wnd ) { return; }
		if( null != wnd.selfCamMono )
		{
			// Each wrapper exists only if its mono was assigned, which is why every later use of
			// these fields checks for null first.
			_m_wSelfCam = new WCGGGUIWndBattleSettlementPlayerGrid( wnd.selfCamMono );
		}
		if( null != wnd.enemyCamMono )
		{
			_m_wEnemyCam = new WCGGGUIWndBattleSettlementPlayerGrid( wnd.enemyCamMono );
		}
		if( null != wnd.honorDetailMono )
		{
			_m_wHonorDetail = new WCGGGUIWndBattleSettlementHonorDetailGrid( wnd.honorDetailMono );
		}

		//按钮点击事件
		ALUGUICommon.combineBtnClick( wnd.btnViewData, (p)=>{ _onClickDateBtn( p ); } );
		ALUGUICommon.combineBtnClick( wnd.btnComfirm, (p)=>{ _onClickConfirmBtn( p ); } );
	}



	//=============================================
	//刷新相关接口	
	public void refreshWindow( WCGBattleResult _battleResult )
	{
		// A null result leaves both grids showing whatever they held before.
		if( null == _battleResult ) { return; }

		if( null != _m_wSelfCam )
		{
			_m_wSelfCam.setPlayerList( _battleResult.selfCamp );
		}
		if( null != _m_wEnemyCam )
		{
			_m_wEnemyCam.setPlayerList( _battleResult.enemyCamp );
		}
	}

	/// <summary>
	/// Opens the list of every battle honour over the window.
	/// </summary>
	public void showHonorDetail()
	{
		if( null != _m_wHonorDetail )
		{
			_m_wHonorDetail.showWnd();
		}
	}
	//注册相关事件
	public void regDelegateOnWndHide( Action _action )
	{
		if( null == _action ) { return; }
		// The first action is stored as is and later ones are combined onto it, so on hide they
		// all run in registration order; a null action is ignored.
		if( null == _m_dOnWndHide )
		{
			_m_dOnWndHide = _action;
		}
		else
		{
			_m_dOnWndHide += _action;
		}
	}



	//=============================================
	//回调函数
	private void _onClickConfirmBtn( GameObject _go )
	{
		//回到系统主界面
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBattleSettlement>.instance.quitScene();
		// The settlement scene is left first, then the battle stage is told to quit the battle.
		_AWCGGStageBattle.instance.QuitBattle();
	}

	//参战玩家日志界面
	private void _onClickDateBtn( GameObject _go )
	{
		//进入统计日志界面
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneDataAnalysis>.instance.enterScene();
	}
}
