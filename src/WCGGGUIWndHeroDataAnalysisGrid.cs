/*
 * Fills a collapsible list of hero statistics. For each team, subWndItemInit adds a summary row
 * and tints it by index from the mono's colour list. It then adds one child row for each hero
 * battle record and hides those children. HeroAnalysisData pairs a summary row with its child
 * rows. When the summary row's show/hide event fires, the pair is looked up in
 * _m_dHeroAnalysisDateList and its children are toggled. All rows come from the base container's
 * addItemWnd, and each team's children are added right after its summary row.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIWndHeroDataAnalysisGrid : _ATALUGUISubWndBasicContainer<WCGGGUIMonoCommonHeroAnalysisItem, WCGGGUIMonoHeroDataAnalysisGrid, WCGGGUIWndCommonHeroAnalysisItem>
{
	//================================================================
	public class HeroAnalysisData
	{
		private WCGGGUIWndCommonHeroAnalysisItem _m_wHeroAnalysisItem = null;
		private List<WCGGGUIWndCommonHeroAnalysisItem> _m_wHeroAnalysisChidItemList = null;

		//================================
		public HeroAnalysisData( WCGGGUIWndCommonHeroAnalysisItem _item )
		{
			_m_wHeroAnalysisItem = _item;
			_m_wHeroAnalysisChidItemList = new List<WCGGGUIWndCommonHeroAnalysisItem>();
		}

		public WCGGGUIWndCommonHeroAnalysisItem ParentNodeItem
		{
			get{ return _m_wHeroAnalysisItem; }
		}

		//================================
		public void setVisible( bool _isShow )
		{
			if( null == _m_wHeroAnalysisChidItemList ) { return; }
			if( _isShow )
			{
				for( int i = 0; i < _m_wHeroAnalysisChidItemList.Count; i++ )
				{
					_m_wHeroAnalysisChidItemList[i].showWnd();
				}
			}
			else
			{
				for( int i = 0; i < _m_wHeroAnalysisChidItemList.Count; i++ )
				{
					_m_wHeroAnalysisChidItemList[i].hideWnd();
				}
			}
		}

		//================================
		public void addItem( WCGGGUIWndCommonHeroAnalysisItem _item )
		{
			if( null == _item || null == _m_wHeroAnalysisChidItemList ) { return; }
			_m_wHeroAnalysisChidItemList.Add( _item );
		}
	}
	//================================================================



	//======================================================================
	private List<HeroAnalysisData> _m_dHeroAnalysisDateList = null;
	/// <summary>
	/// Scratch reference reused for every row created in subWndItemInit; it holds nothing
	/// meaningful between calls.
	/// </summary>
	private WCGGGUIWndCommonHeroAnalysisItem _m_wTempWndItem = null;



	//======================================================================
	public WCGGGUIWndHeroDataAnalysisGrid( WCGGGUIMonoHeroDataAnalysisGrid _containerMono ) : base( _containerMono )
	{
		/* nothing */
	}

	protected override WCGGGUIWndCommonHeroAnalysisItem _createItemWnd( WCGGGUIMonoCommonHeroAnalysisItem _itemMono )
	{
		return new WCGGGUIWndCommonHeroAnalysisItem( _itemMono );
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
		if( null != _m_dHeroAnalysisDateList )
		{
			// Only the pairing records are cleared; the rows themselves are not touched here.
			_m_dHeroAnalysisDateList.Clear();
		}
	}

	protected override void _onDiscard()
	{
		if( null != _m_dHeroAnalysisDateList )
		{
			_m_dHeroAnalysisDateList.Clear();
		}
		_m_dHeroAnalysisDateList = null;
	}

	protected override void _onWndInitDone()
	{
		if( null == wnd ) { return; }
		_m_dHeroAnalysisDateList = new List<HeroAnalysisData>();
	}

	//刷新相关接口
	public void subWndItemInit( WCGBattleTeam _team, int _index )
	{
		_m_wTempWndItem = addItemWnd();
		if( null == _m_wTempWndItem ) { return; }

		_m_wTempWndItem.setRefInfoSum( _team );

		if( null != wnd && null != wnd._m_cColorList && wnd._m_cColorList.Count > 0 )
		{
			// Indexes past the end reuse the last colour. For example, with 2 colours, index 0
			// gets the first and indexes 1 and 5 both get the second.
			Color tempColor = wnd._m_cColorList[Mathf.Min( _index, wnd._m_cColorList.Count - 1 )];
			_m_wTempWndItem.setColor( tempColor );
		}
		// The handler is added for each summary row and is the only place where the children get
		// shown again.
		_m_wTempWndItem.ClickShowHideBtn += _clickShowHideBtn;

		// A team with no analysis manager keeps its summary row but gets no pairing record, so
		// clicking that row finds nothing to toggle.
		if( null == _team.DataAnalysisMgr ) { return; }
		HeroAnalysisData rDataItem = new HeroAnalysisData( _m_wTempWndItem );
		_m_dHeroAnalysisDateList.Add( rDataItem );

		List<WCGBattleDataAnalysisMgr.ActorBattleData> rDataList = _team.DataAnalysisMgr.HeroBattelDataList;
		if( null == rDataList ) { return; }
		for( int i = 0; i < rDataList.Count; i++ )
		{
			// A null record ends the method, so later records get no rows and the
			// setVisible(false) call below is skipped.
			if( null == rDataList[i] ) { return; }
			_m_wTempWndItem = addItemWnd();
			if( null == _m_wTempWndItem ) { return; }
			_m_wTempWndItem.setRefInfoItem( rDataList[i] );

			rDataItem.addItem( _m_wTempWndItem );
		}

		// The children start collapsed until the summary row's button shows them.
		rDataItem.setVisible( false );
	}


	//======================================================================
	//回调函数
	void _clickShowHideBtn( bool _isShow, WCGGGUIWndCommonHeroAnalysisItem _item )
	{
		if( null == _m_dHeroAnalysisDateList ) { return; }
		if( _isShow )
		{
			for( int i = 0; i < _m_dHeroAnalysisDateList.Count; i++ )
			{
				// Items are matched by reference, so only pairs whose summary row is the clicked
				// item are changed.
				if( _m_dHeroAnalysisDateList[i].ParentNodeItem == _item )
				{
					_m_dHeroAnalysisDateList[i].setVisible( true );
				}
			}
		}
		else
		{
			for( int i = 0; i < _m_dHeroAnalysisDateList.Count; i++ )
			{
				if( _m_dHeroAnalysisDateList[i].ParentNodeItem == _item )
				{
					_m_dHeroAnalysisDateList[i].setVisible( false );
				}
			}
		}
	}
}
