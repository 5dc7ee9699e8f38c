/*
 * Shows the two sides of a two-to-two record as rows of WCGGGUIWndBaseOpponent panels, where the
 * detail window uses full record-opponent panels instead. At init it wraps each non-null opponent
 * mono from the self and enemy lists, so wrapper indices follow the order of the non-null monos.
 * setOpponents fills the self list and then the enemy list. Reset resets each wrapper and empties
 * the lists but keeps them allocated; discard discards each wrapper and drops the lists.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndTwoToTwoOpponens : _ATALBasicUISubWnd< WCGGGUIMonoTwoToTwoOpponens >
{
	private List< WCGGGUIWndBaseOpponent > _m_wSelfCampList;
	
	private List< WCGGGUIWndBaseOpponent > _m_wEnemyCampList;

	public WCGGGUIWndTwoToTwoOpponens( WCGGGUIMonoTwoToTwoOpponens _wnd ):base( _wnd )
	{
	}

	protected override void    _onShowWnd()
	{
	}
	
	protected override void    _onHideWnd()
	{				
	}

	protected override void    _onReset()
	{
		if( _m_wSelfCampList != null )
		{
			WCGGGUIWndBaseOpponent item = null;
			for( int i = 0 ; i < _m_wSelfCampList.Count ; ++ i )
			{
				item = _m_wSelfCampList[ i ];
				if( item == null )
				{
					continue;
				}
				item.resetWnd();
			}
			// The list stays allocated but empty after this; wrappers are built only in
			// _onWndInitDone.
			_m_wSelfCampList.Clear();
		}
		if( _m_wEnemyCampList != null )
		{
			WCGGGUIWndBaseOpponent item = null;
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

	protected override void    _onDiscard()
	{
		if( _m_wSelfCampList != null )
		{
			WCGGGUIWndBaseOpponent item = null;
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
			WCGGGUIWndBaseOpponent item = null;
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
	
	protected override void _onWndInitDone()
	{
		if( null == wnd )
		{
			return;
		}

		// 己方阵营.
		_m_wSelfCampList = new List< WCGGGUIWndBaseOpponent >();
		// The list above is created even when the mono list is null, so setOpponents meets an
		// empty list rather than null.
		if( wnd.monoSelfCampList != null )
		{
			WCGGGUIMonoBaseOpponent item = null;
			for( int i = 0 ; i < wnd.monoSelfCampList.Count ; ++ i )
			{
				item = wnd.monoSelfCampList[i];
				if( item == null )
				{
					continue;
				}
				_m_wSelfCampList.Add( new WCGGGUIWndBaseOpponent( item ) );
			}
		}
		
		// 敌方阵营.
		_m_wEnemyCampList = new List< WCGGGUIWndBaseOpponent >();
		if( wnd.monoEnemyCampList != null )
		{
			WCGGGUIMonoBaseOpponent item = null;
			for( int i = 0 ; i < wnd.monoEnemyCampList.Count ; ++ i )
			{
				item = wnd.monoEnemyCampList[i];
				if( item == null )
				{
					continue;
				}
				_m_wEnemyCampList.Add( new WCGGGUIWndBaseOpponent( item ) );
			}
		}
	}

	public void setOpponents( BattleRecoredCamp _selfCamp , BattleRecoredCamp _enemyCamp )
	{
		_showCampList( _m_wSelfCampList , _selfCamp );
		_showCampList( _m_wEnemyCampList , _enemyCamp );
	}

	/// <summary>
	/// Fills wrapper slot i with opponent i of the camp, then hides the slots after the count
	/// filled. Example: two opponents and four slots show slots 0 and 1 and hide 2 and 3; five
	/// opponents and four slots fill all four and stop at i = 4.
	/// </summary>
	private void _showCampList( List< WCGGGUIWndBaseOpponent > _wndItemList , BattleRecoredCamp _camp )
	{
		// A null camp, or lists not yet built, leave the slots exactly as they were.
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
}
