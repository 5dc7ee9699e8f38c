/*
 * Lists one resource statistics row per team. subWndItemInit asks the base container for a new
 * row, fills it from the team, and tints it by index from the mono's colour list. A null team, or
 * a team whose player is null, adds no row; the other lifecycle hooks have no work to do.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIWndResourceDataAnalysisGrid : _ATALUGUISubWndBasicContainer<WCGGGUIMonoCommonResourceAnalysisItem, WCGGGUIMonoResourceDataAnalysisGrid, WCGGGUIWndCommonResourceAnalysisItem>
{
	public WCGGGUIWndResourceDataAnalysisGrid( WCGGGUIMonoResourceDataAnalysisGrid _containerMono ) : base( _containerMono )
	{
		/* nothing */
	}

	protected override WCGGGUIWndCommonResourceAnalysisItem _createItemWnd( WCGGGUIMonoCommonResourceAnalysisItem _itemMono )
	{
		return new WCGGGUIWndCommonResourceAnalysisItem( _itemMono );
	}

	//透明框架相关接口(继承自_ATALBasicUIWnd)
	protected override void _onShowWnd()
	{
		/* nothing */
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
	}

	//刷新相关接口
	public void subWndItemInit( WCGBattleTeam _team, int _index )
	{
		if( null == _team || null == _team.Player ) { return; }
		WCGGGUIWndCommonResourceAnalysisItem subWndItem = addItemWnd();
		subWndItem.setRefInfo( _team );

		if( null != wnd && null != wnd._m_cColorList && wnd._m_cColorList.Count > 0 )
		{
			// An index past the end takes the last colour; for example, index 4 with 3 colours
			// takes the third.
			Color tempColor = wnd._m_cColorList[Mathf.Min( _index, wnd._m_cColorList.Count - 1 )];
			subWndItem.setColor( tempColor );
		}
	}
}
