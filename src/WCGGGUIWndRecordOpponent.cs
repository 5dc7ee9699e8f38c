/*
 * Shows one opponent of a record: a player icon, grade icons, a grid of normal actors and a grid
 * of heroes. Each part gets a wrapper at init only when its mono is set. setOpponentDetail pushes
 * the opponent's data into whichever wrappers exist. Reset and discard pass down to the same
 * wrappers, and discard also drops them.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndRecordOpponent : _ATALBasicUISubWnd< WCGGGUIMonoRecordOpponent >
{
	private WCGGGUIWndPlayerIcon _m_wPlayerIcon;

	private WCGGGUIWndGradeIcon _m_wGradeWnd;

	private WCGGGUIWndLivePlayerInfoActorGrid _m_wActorGrid;

	private WCGGGUIWndLivePlayerInfoActorGrid _m_wHeroGrid;

	public WCGGGUIWndRecordOpponent( WCGGGUIMonoRecordOpponent _wnd ):base( _wnd )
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
		if( _m_wPlayerIcon != null )
		{
			_m_wPlayerIcon.resetWnd();
		}
		if( _m_wGradeWnd != null )
		{
			_m_wGradeWnd.resetWnd();
		}
		if( _m_wActorGrid != null )
		{
			_m_wActorGrid.resetWnd();
		}
		if( _m_wHeroGrid != null )
		{
			_m_wHeroGrid.resetWnd();
		}
	}

	protected override void    _onDiscard()
	{
		if( _m_wPlayerIcon != null )
		{
			_m_wPlayerIcon.discard();
		}
		_m_wPlayerIcon = null;

		if( _m_wGradeWnd != null )
		{
			_m_wGradeWnd.discard();
		}
		_m_wGradeWnd = null;

		if( _m_wActorGrid != null )
		{
			_m_wActorGrid.discard();
		}
		_m_wActorGrid = null;

		if( _m_wHeroGrid != null )
		{
			_m_wHeroGrid.discard();
		}
		_m_wHeroGrid = null;
	}

	protected override void _onWndInitDone()
	{
		if( null == wnd )
		{
			return;
		}

		// These wrappers are only created here; showWnd is not called on them.
		if( wnd.monoPlayerIcon != null )
		{
			_m_wPlayerIcon = new WCGGGUIWndPlayerIcon( wnd.monoPlayerIcon );
		}

		if( wnd.monoGradeIcon != null )
		{
			_m_wGradeWnd = new WCGGGUIWndGradeIcon( wnd.monoGradeIcon );
		}

		if( wnd.normalActorGrid != null )
		{
			_m_wActorGrid = new WCGGGUIWndLivePlayerInfoActorGrid( wnd.normalActorGrid );
		}

		if( wnd.heroGrid != null )
		{
			_m_wHeroGrid = new WCGGGUIWndLivePlayerInfoActorGrid( wnd.heroGrid );
		}
	}

	public void setOpponentDetail( BattleRecordOpponent _opponent )
	{
		// A null opponent leaves the previous contents in place.
		if( _opponent == null )
		{
			return;
		}

		if( _m_wPlayerIcon != null )
		{
			// texIndex and name go to the icon; the third argument is passed as an empty string.
			_m_wPlayerIcon.setPlayerIcon( _opponent.texIndex, _opponent.name, string.Empty );
		}

		if( _m_wGradeWnd != null )
		{
			_m_wGradeWnd.setGrades( _opponent.grade, _opponent.starHoner, _opponent.legendScore );
		}

		if( _m_wActorGrid != null )
		{
			// Actors and heroes both come from the opponent's team and fill two separate grids of
			// the same grid type.
			_m_wActorGrid.initGrid( _opponent.team.ActorList );
		}

		if( _m_wHeroGrid != null )
		{
			_m_wHeroGrid.initGrid( _opponent.team.HeroList );
		}
	}
}
