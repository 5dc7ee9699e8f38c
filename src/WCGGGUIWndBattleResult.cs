/*
 * Shows the singleton battle outcome window on the addition layer. Each time it opens, it reads
 * the self team's state from the current battle stage and fires the matching animator trigger. Its
 * confirm button hands control over to the battle settlement scene. The click handler is bound in
 * _onWndInitDone, after the window's mono object exists.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIWndBattleResult : _ATALBasicUIWnd<WCGGGUIMonoBattleResult>
{
	//=============================================
	//static
	private static WCGGGUIWndBattleResult _g_instance = new WCGGGUIWndBattleResult();



	//=============================================
	//构造函数(单例模式类)
	protected WCGGGUIWndBattleResult() : base( EALUIWndLayer.ADDITION )
	{
		/*nothing*/
	}

	public static WCGGGUIWndBattleResult instance
	{
		get
		{
			// The static field is set when the class loads, so this branch only builds a new
			// instance if the field has somehow become null.
			if( null == _g_instance ) { _g_instance = new WCGGGUIWndBattleResult(); }
			return _g_instance;
		}
	}



	//=============================================
	//透明框架相关接口(继承自_ATALBasicUIWnd)
	protected override string _monoAssetPath{ get{ return WCGGGUIMonoBattleResult.assetPath; } }
	protected override string _monoObjName{ get{ return WCGGGUIMonoBattleResult.objName; } }
	protected override ALResourceCore _resourceCore{ get{ return WCGGameResCore.instance; } }

	protected override void _onShowWnd()
	{
		// The team state is read when the window is shown, so the trigger matches what the battle
		// manager holds at that moment, not when the window was built.
		setOutComeAnim( _AWCGGStageBattle.instance.BattleMgr.SelfTeam.TeamState );
	}
	protected override void _onHideWnd()
	{
		/* nothing */
	}

	protected override void _onReset()
	{
		/* nothing */
	}

	protected override void _onDiscard()
	{
		/* nothing */
	}

	protected override void _onWndInitDone()
	{
		if( null == wnd ) { return; }
		//注册控件事件
		ALUGUICommon.combineBtnClick( wnd.confirmBtn, (p)=>{ _onClickConfirmBtn( p ); } );
	}



	//=============================================
	//刷新相关接口
	public void approachAnimPlay( string _trigger )
	{
		if( null != wnd )
		{
			// The trigger name goes straight to the animator; setOutComeAnim passes win, lose or
			// draw.
			wnd.approachAnim.SetTrigger( _trigger );
		}
	}



	//=============================================
	//回调函数
	void _onClickConfirmBtn( GameObject _go )
	{
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBattleSettlement>.instance.startBattleSettlement();
	}



	public void setOutComeAnim( EWCGTeamState _selfTeamState )
	{
		if( null == wnd ) { return; }
		// Every state other than WIN and LOSE falls through to the draw trigger.
		if( _selfTeamState == EWCGTeamState.WIN )
		{
			approachAnimPlay( "win" );
		}
		else if( _selfTeamState == EWCGTeamState.LOSE )
		{
			approachAnimPlay( "lose" );
		}
		else
		{
			approachAnimPlay( "draw" );
		}
	}
}
