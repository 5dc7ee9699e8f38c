/*
 * A standalone pop-up window, held in one static instance, that shows a two-to-two record in full:
 * its summary panel plus a WCGGGUIWndRecordOpponent panel for each player on both sides. It sits
 * on the ADDITION layer and loads its layout through WCGGameResCore from the asset path and object
 * name that its mono type publishes. At init it binds the close button and builds the summary and
 * player wrappers, and setDetail then fills them from a record. Reset resets and empties, discard
 * tears everything down, and close only hides the window.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndTwoToTwoOpponentDetail : _ATALBasicUIWnd< WCGGGUIMonoTwoToTwoOpponentDetail >
{
	private WCGGGUIWndRecordBase _m_wRecordBase;

	private List< WCGGGUIWndRecordOpponent > _m_wSelfCampList;
	
	private List< WCGGGUIWndRecordOpponent > _m_wEnemyCampList;

	/// <summary>
	/// Created eagerly; the instance getter builds a new one only if this field has become null.
	/// </summary>
	private static WCGGGUIWndTwoToTwoOpponentDetail _g_instance = new WCGGGUIWndTwoToTwoOpponentDetail();

	/// <summary>
	/// Protected, so other code reaches the window through instance.
	/// </summary>
	protected WCGGGUIWndTwoToTwoOpponentDetail() : base( EALUIWndLayer.ADDITION )
	{
	}

	public static WCGGGUIWndTwoToTwoOpponentDetail instance
	{
		get
		{
			if( _g_instance == null )
			{
				_g_instance = new WCGGGUIWndTwoToTwoOpponentDetail();
			}
			return _g_instance;
		}
	}
	
	protected override string _monoAssetPath
	{
		get
		{
			return WCGGGUIMonoTwoToTwoOpponentDetail.assetPath;
		}
	}
	
	protected override string _monoObjName
	{
		get
		{
			return WCGGGUIMonoTwoToTwoOpponentDetail.objName;
		}
	}

	protected override ALResourceCore _resourceCore
	{
		get
		{
			return WCGGameResCore.instance;
		}
	} 
	
	protected override void _onReset()
	{
		if( _m_wRecordBase != null )
		{
			_m_wRecordBase.resetWnd();
		}

		if( _m_wSelfCampList != null )
		{
			WCGGGUIWndRecordOpponent item = null;
			for( int i = 0 ; i < _m_wSelfCampList.Count ; ++ i )
			{
				item = _m_wSelfCampList[ i ];
				if( item == null )
				{
					continue;
				}
				item.resetWnd();
			}
			// The list stays allocated but empty after this; player wrappers are built only in
			// _onWndInitDone.
			_m_wSelfCampList.Clear();
		}
		if( _m_wEnemyCampList != null )
		{
			WCGGGUIWndRecordOpponent item = null;
			for( int i = 0 ; i < _m_wEnemyCampList.Count ; ++ i )
			{
				item = _m_wEnemyCampList[ i ];
				if( item == null )
				{
					continue;
				}
				item.resetWnd();
			}
			_m_wEnemyCampList.Clear();
		}
	}
	
	protected override void _onDiscard()
	{
		if( _m_wRecordBase != null )
		{
			_m_wRecordBase.discard();
		}
		_m_wRecordBase = null;

		if( _m_wSelfCampList != null )
		{
			WCGGGUIWndRecordOpponent item = null;
			for( int i = 0 ; i < _m_wSelfCampList.Count ; ++ i )
			{
				item = _m_wSelfCampList[ i ];
				if( item == null )
				{
					continue;
				}
				item.discard();
			}
			_m_wSelfCampList.Clear();
			_m_wSelfCampList = null;
		}
		if( _m_wEnemyCampList != null )
		{
			WCGGGUIWndRecordOpponent item = null;
			for( int i = 0 ; i < _m_wEnemyCampList.Count ; ++ i )
			{
				item = _m_wEnemyCampList[ i ];
				if( item == null )
				{
					continue;
				}
				item.discard();
			}
			_m_wEnemyCampList.Clear();
			_m_wEnemyCampList = null;
		}
	}
	
	protected override void _onShowWnd()
	{
	}
	
	protected override void _onHideWnd()
	{		
	}

	protected override void _onWndInitDone()
	{
		if( null == wnd )
		{
			return;
		}

		ALUGUICommon.combineBtnClick( wnd.btnClose, _onClickCloseBtn );

		// Tested through the mono's implicit conversion to bool rather than a null comparison.
		if( wnd.monoRecordBase )
		{
			_m_wRecordBase = new WCGGGUIWndRecordBase( wnd.monoRecordBase );
		}

		// 己方阵营.
		_m_wSelfCampList = new List< WCGGGUIWndRecordOpponent >();
		// The list above is created even when the mono list is null, so setDetail meets an empty
		// list rather than null.
		if( wnd.monoSelfCampList != null )
		{
			WCGGGUIMonoRecordOpponent item = null;
			for( int i = 0 ; i < wnd.monoSelfCampList.Count ; ++ i )
			{
				item = wnd.monoSelfCampList[i];
				if( item == null )
				{
					continue;
				}
				_m_wSelfCampList.Add( new WCGGGUIWndRecordOpponent( item ) );
			}
		}
		
		// 敌方阵营.
		_m_wEnemyCampList = new List< WCGGGUIWndRecordOpponent >();
		if( wnd.monoEnemyCampList != null )
		{
			WCGGGUIMonoRecordOpponent item = null;
			for( int i = 0 ; i < wnd.monoEnemyCampList.Count ; ++ i )
			{
				item = wnd.monoEnemyCampList[i];
				if( item == null )
				{
					continue;
				}
				_m_wEnemyCampList.Add( new WCGGGUIWndRecordOpponent( item ) );
			}
		}
	}

	public void setDetail( BattleRecordInfo _recordInfo )
	{
		// A null record leaves the window showing its previous contents.
		if( _recordInfo == null )
		{
			return;
		}
		
		// 显示基本信息.
		if( _m_wRecordBase != null )
		{
			_m_wRecordBase.setRecordInfo( _recordInfo );
		}

		_showCampList( _m_wSelfCampList, _recordInfo.selfCamp );
		_showCampList( _m_wEnemyCampList, _recordInfo.enemyCamp );
	}

	/// <summary>
	/// Fills slot i with player i, then hides the slots after the count filled. Example: a camp
	/// with two players and four slots shows slots 0 and 1 and hides 2 and 3; with more players
	/// than slots, the loop stops at the first index that has no slot.
	/// </summary>
	private void _showCampList( List< WCGGGUIWndRecordOpponent > _wndItemList , BattleRecoredCamp _camp )
	{
		if( _camp == null || _wndItemList == null )
		{
			return;
		}

		BattleRecordOpponent player = null;
		int activeCount = 0;
		for( int i = 0 ; i < _camp.opponentCount ; ++ i )
		{
			player = _camp.getRecoredOpponentByIndex( i );
			if( player == null )
			{
				continue;
			}
			if( i >= _wndItemList.Count )
			{
				break;
			}
			_wndItemList[i].showWnd();
			_wndItemList[i].setOpponentDetail( player );
			activeCount ++;
		}

		for( int i = activeCount ; i < _wndItemList.Count ; ++ i )
		{
			_wndItemList[i].hideWnd();
		}
	}

	private void _onClickCloseBtn( GameObject _go )
	{
		// Only hides the window; the wrappers and the record stored in the summary panel remain
		// for the next showWnd and setDetail.
		hideWnd();
	}
}
