/*
 * A sub-window that shows a player's grade: its name, its icon, and either a row of stars or, for
 * legend grades, a score with up or down arrows. setGradeDetail sets this state at once.
 * refreshGrade animates a change by putting delayed star tasks, or a score lerp task, on
 * ALMonoTaskMgr, followed by a done callback. _m_lOpSerialize goes up on every show and reset. The
 * nested star tasks compare the value they captured with the current one, so work queued before a
 * reset or a new showing does nothing. playShow and playHide pair the window's visibility with a
 * grade-change animator trigger and report completion after the configured time.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIWndGrade : _ATALBasicUISubWnd<WCGGGUIMonoGrade>
{
	//==========================================
	private List<WCGGGUIWndGradeStar> _m_wStarSubWndList = null;
	private WCGGuiWndTexture _m_twGradeIconWnd = null;

	//唯一序列号，用于动画的停止
	private long _m_lOpSerialize = 0;
	/// <summary>
	/// The nested tasks read this to tell whether the window has been shown again or reset since
	/// they were queued.
	/// </summary>
	public long opSerialize{ get{ return _m_lOpSerialize; } }

	//轮回时会使用到
	private Action _m_dOnWndHide = null;

	public List<WCGGGUIWndGradeStar> starSubWndList{ get{ return _m_wStarSubWndList; } }



	//========================================================================
	//构造
	public WCGGGUIWndGrade( WCGGGUIMonoGrade _wnd ) : base( _wnd )
	{
	}



	//透明框架相关接口(继承自_ATALBasicUIWnd)
	protected override void _onShowWnd()
	{
		// Each new showing makes star tasks queued during the previous one stale.
		_m_lOpSerialize++;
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
		if( null != _m_wStarSubWndList )
		{
			WCGGGUIWndGradeStar wnd = null;
			for( int i = 0; i < _m_wStarSubWndList.Count; i++ )
			{
				wnd = _m_wStarSubWndList[i];
				if( null == wnd ) { continue; }
				wnd.resetWnd();
			}
			// Once the list is cleared, setGradeStar and the star tasks find no stars to play
			// until _onWndInitDone builds the list again.
			_m_wStarSubWndList.Clear();
		}
		if( null != _m_twGradeIconWnd )
		{
			// Only the texture is released here and the wrapper is kept; _onDiscard, by contrast,
			// discards the wrapper and drops it.
			_m_twGradeIconWnd.discardTexture();
		}
		// Moving the number on keeps it from matching the value an older pending task captured.
		_m_lOpSerialize++;
	}

	protected override void _onDiscard()
	{
		if( null != _m_wStarSubWndList )
		{
			WCGGGUIWndGradeStar wnd = null;
			for( int i = 0; i < _m_wStarSubWndList.Count; i++ )
			{
				wnd = _m_wStarSubWndList[i];
				if( null == wnd ) { continue; }
				wnd.discard();
			}
			_m_wStarSubWndList.Clear();
			_m_wStarSubWndList = null;
		}
		if( null != _m_twGradeIconWnd )
		{
			_m_twGradeIconWnd.discard();
		}
		_m_twGradeIconWnd = null;
		_m_lOpSerialize = 0;
		_m_dOnWndHide = null;
	}

	protected override void _onWndInitDone()
	{
		if( null == wnd ) { return; }
		// A list is created even when monoStarList is missing, so the star code can read Count
		// without a null check.
		_m_wStarSubWndList = new List<WCGGGUIWndGradeStar>();
		if( null != wnd.monoStarList )
		{
			WCGGGUIMonoGradeStar monoStar = null;
			for( int i = 0; i < wnd.monoStarList.Count; i++ )
			{
				monoStar = wnd.monoStarList[i];
				if( null == monoStar ) { continue; }
				_m_wStarSubWndList.Add( new WCGGGUIWndGradeStar( monoStar ) );
			}
		}

		if( null != wnd.icon )
		{
			_m_twGradeIconWnd = new WCGGuiWndTexture( wnd.icon );
		}
		_m_lOpSerialize = 0;
	}



	//===========================================
	//立刻根据给予的参数刷新星数
	public void setGradeStar( int _star )
	{
		WCGGUIGradeStarAnimData animShow = wnd.getStarAnimData( EWCGGradeStarAnim.SHOW );
		WCGGUIGradeStarAnimData animHide = wnd.getStarAnimData( EWCGGradeStarAnim.HIDE );
		// Both the show and the hide animation data must exist; otherwise no star is touched.
		if( null == animShow || null == animHide ) { return; }

		// Stars below _star play the show animation and the rest play hide. For example, _star 3
		// with 5 stars shows indexes 0 to 2 and hides 3 and 4; a _star above the count shows them
		// all.
		for( int i = 0; i < _star; i++ )
		{
			if( i >= _m_wStarSubWndList.Count ) { break; }
			_m_wStarSubWndList[i].play( animShow.animName );
		}
		for( int i = _star; i < _m_wStarSubWndList.Count; i++ )
		{
			if( i >= _m_wStarSubWndList.Count ) { break; }
			_m_wStarSubWndList[i].play( animHide.animName );
		}
	}

	//刷新星星及等级
	public void refreshGrade( long _gradeId, int _starFrom, int _starTo, long _scoreFrom, long _scoreTo, Action _doneDelegate )
	{
		if( null == wnd ) { return; }
		// An unknown grade id returns without changing the view and without calling _doneDelegate.
		WCGGradesRefObj refGrade = WCGSingleton<WCGRefCoreMgr>.instance.gradesMap.getRef( _gradeId );
		if( null == refGrade ) { return; }
		ALUGUICommon.setLabelTxt( wnd.txtGradeName, WCGSingleton<WCGTextTranslate>.instance.getLanguage( refGrade.grades_des ) );
		if( null != _m_twGradeIconWnd ) { _m_twGradeIconWnd.setTexture( refGrade.icon ); }

		bool isLegend = WCGSingleton<WCGRefCoreMgr>.instance.isLegendGrade( _gradeId );

		if( !isLegend )
		{
			ALUGUICommon.setGameObjEnable( wnd.legendGo, false );
			ALUGUICommon.setGameObjEnable( wnd.starGo, true );

			// Rising stars play UP on indexes _starFrom to _starTo-1, half a second apart. For
			// example, going from 2 to 4 plays index 2 at 0s and index 3 at 0.5s, and the done
			// task runs at (4-2)*0.5+1 = 2s.
			if( _starTo > _starFrom )
			{
				for( int i = _starFrom; i < _starTo; i++ )
				{
					ALMonoTaskMgr.instance.addMonoTask( new WCGMonoStarPlayTask( this, i, EWCGGradeStarAnim.UP ), (i - _starFrom)*0.5f );
				}
				ALMonoTaskMgr.instance.addMonoTask( new WCGMonoStarDoneTask( this, _doneDelegate ), (_starTo - _starFrom)*0.5f + 1f );
			}
			else
			{
				// Stars that fall or stay the same play DOWN from the top filled index downward.
				// Going from 4 to 2 plays index 3 at 0s and index 2 at 0.5s, with done at 2s; with
				// equal counts no star plays and done runs after 1s.
				for( int i = _starFrom; i > _starTo; i-- )
				{
					ALMonoTaskMgr.instance.addMonoTask( new WCGMonoStarPlayTask( this, i - 1, EWCGGradeStarAnim.DOWN ), (_starFrom - i)*0.5f );
				}
				ALMonoTaskMgr.instance.addMonoTask( new WCGMonoStarDoneTask( this, _doneDelegate ), (_starFrom - _starTo)*0.5f + 1f );
			}
		}
		else
		{
			ALUGUICommon.setGameObjEnable( wnd.starGo, false );
			ALUGUICommon.setGameObjEnable( wnd.legendGo, true );

			// The delta is the absolute difference, cast to int; for example, 1200 to 1150 shows
			// 50.
			ALUGUICommon.setLabelTxt( wnd.txtDeltaScore, (int)Mathf.Abs( _scoreFrom - _scoreTo ) );

			// A falling score enables downArrowMark and hides upArrowMark; a rising or equal score
			// shows upArrowMark.
			if( _scoreFrom > _scoreTo )
			{
				ALUGUICommon.setGameObjEnable( wnd.upArrowMark, false );
				ALUGUICommon.setGameObjEnable( wnd.downArrowMark, true );
			}
			else
			{
				ALUGUICommon.setGameObjEnable( wnd.upArrowMark, true );
				ALUGUICommon.setGameObjEnable( wnd.downArrowMark, false );
			}

			// The label starts at the old score, and the lerp task below writes each step toward
			// _scoreTo into txtScore.
			ALUGUICommon.setLabelTxt( wnd.txtScore, _scoreFrom );

			// With equal scores no task is scheduled, so _doneDelegate is called at once on this
			// path.
			if( _scoreFrom != _scoreTo )
			{
				// The lerp task is given a stop check that is true once the window is gone or
				// hidden, the serial at scheduling time, and a getter for the live serial; both
				// scores are cast to int.
				ALMonoTaskMgr.instance.addMonoTask( new WCGMonoTaskLerpValueByTime( ()=>{
					return null == wnd || !isShow;
				}, _m_lOpSerialize, (int)_scoreFrom, (int)_scoreTo, 0.5f, (nowNum)=>{
					ALUGUICommon.setLabelTxt( wnd.txtScore, nowNum );
				}, ()=>{
					return _m_lOpSerialize;
				}, _doneDelegate )
				);
			}
			else if( null != _doneDelegate )
			{
				_doneDelegate();
			}
		}
	}

	//显示当前的等级详细
	public void setGradeDetail( long _gradeId, int _star, long _score )
	{
		if( null == wnd ) { return; }
		WCGGradesRefObj refGrade = WCGSingleton<WCGRefCoreMgr>.instance.gradesMap.getRef( _gradeId );
		if( null == refGrade ) { return; }
		ALUGUICommon.setLabelTxt( wnd.txtGradeName, WCGSingleton<WCGTextTranslate>.instance.getLanguage( refGrade.grades_des ) );
		if( null != _m_twGradeIconWnd ) { _m_twGradeIconWnd.setTexture( refGrade.icon ); }

		bool isLegend = WCGSingleton<WCGRefCoreMgr>.instance.isLegendGrade( _gradeId );

		if( !isLegend )
		{
			ALUGUICommon.setGameObjEnable( wnd.legendGo, false );
			ALUGUICommon.setGameObjEnable( wnd.starGo, true );
			// Here the stars are set with no delay, unlike the scheduled tasks in refreshGrade.
			setGradeStar( _star );
		}
		else
		{
			ALUGUICommon.setGameObjEnable( wnd.starGo, false );
			ALUGUICommon.setGameObjEnable( wnd.legendGo, true );
			// The legend detail view shows a zero delta with both arrows hidden, since there is no
			// change to display.
			ALUGUICommon.setLabelTxt( wnd.txtDeltaScore, 0 );
			ALUGUICommon.setGameObjEnable( wnd.upArrowMark, false );
			ALUGUICommon.setGameObjEnable( wnd.downArrowMark, false );

			ALUGUICommon.setLabelTxt( wnd.txtScore, _score );
		}
	}



	//====================================================
	//播放动画相...
	//这个方法将根据等级状态来播放玩家等级相对应的动画进行显示(连续的匹配动画表现中需要传递初始化星级)
	public void playShow( EWCGGradeChange _state, int _initStarNum, Action _onShowAction )
	{
		if( null == wnd ) { return; }

		//确保当前界面是显示的(因为播放动画前需要把界面显示出来)
		showWnd();
		//如果是连续的匹配过程中(设置对应玩家的等级星星显示数目)
		setGradeStar( _initStarNum );

		WCGGUIGradeAnimData animData = wnd.getGradeAnimData( _state );
		// With no animation config for the state, the callback still runs and the window is hidden
		// again, so a caller waiting on the callback is not left hanging.
		if( null == animData )
		{
			UnityEngine.Debug.LogError( "Error,找不到对应的动画播放配置数据！ state:  " + _state.ToString() );

			if( null != _onShowAction ) { _onShowAction(); }

			hideWnd();
			return;
		}

		setTriggerEvent( animData.triggerShowName, animData.playShowTime, _onShowAction );
	}

	//这个方法将根据等级状态来播放玩家等级相对应的动画进行隐藏
	public void playHide( EWCGGradeChange _state, Action _onHideAction )
	{
		if( null == wnd ) { return; }

		// The window is hidden before the hide trigger is fired.
		hideWnd();

		WCGGUIGradeAnimData animData = wnd.getGradeAnimData( _state );
		if( null == animData )
		{
			UnityEngine.Debug.LogError( "Error,找不到对应的动画播放配置数据！ state:  " + _state.ToString() );

			if( null != _onHideAction ) { _onHideAction(); }

			return;
		}

		// playShowTime is also used as the wait before _onHideAction; it is the same config field
		// that playShow uses.
		setTriggerEvent( animData.triggerHideName, animData.playShowTime, _onHideAction );
	}

	public void regHideDelegate( Action _action )
	{
		if( null == _action ) { return; }
		// Hide delegates pile up until the next hide, which runs them and then clears them.
		if( null == _m_dOnWndHide )
		{
			_m_dOnWndHide = _action;
		}
		else
		{
			_m_dOnWndHide += _action;
		}
	}

	//通过trigger来播放动画
	public void setTriggerEvent( string _eventStr, float _time, Action _doneAction )
	{
		if( null == wnd ) { return; }

		// Without an animator, the done action runs at once so the caller's sequence still moves
		// on.
		if( null == wnd.anim )
		{
			if( null != _doneAction )
			{
				_doneAction();
			}
			return;
		}

		wnd.anim.SetTrigger( _eventStr );

		if( null != _doneAction )
		{
			ALMonoTaskMgr.instance.addMonoTask( new ALCommonActionMonoTask( _doneAction ), _time );
		}
	}



	//========================================================================
	//mono task
	public class WCGMonoStarPlayTask : _IALBaseMonoTask
	{
		WCGGGUIWndGrade gradeWnd;
		/// <summary>
		/// Serial captured at construction; deal does nothing if the window's serial has moved on
		/// since then.
		/// </summary>
		long _m_iSrcSerialize;
		int _m_iStarIdx;
		EWCGGradeStarAnim _m_eAniType;

		public WCGMonoStarPlayTask( WCGGGUIWndGrade _wnd, int _starIdx, EWCGGradeStarAnim _animType )
		{
			gradeWnd = _wnd;
			_m_iSrcSerialize = _wnd.opSerialize;
			_m_iStarIdx = _starIdx;
			_m_eAniType = _animType;
		}

		public void deal()
		{
			if( _m_iSrcSerialize != gradeWnd.opSerialize ) { return; }
			if( null == gradeWnd ) { return; }
			// A star index past the current list is skipped, for example after a reset has emptied
			// the list.
			if( gradeWnd.starSubWndList.Count <= _m_iStarIdx ) { return; }
			WCGGUIGradeStarAnimData animData = gradeWnd.wnd.getStarAnimData( _m_eAniType );
			gradeWnd.starSubWndList[_m_iStarIdx].play( animData.animName );
		}
	}

	public class WCGMonoStarDoneTask : _IALBaseMonoTask
	{
		WCGGGUIWndGrade gradeWnd;
		long _m_iSrcSerialize;
		Action _m_dDoneDelegate;

		public WCGMonoStarDoneTask( WCGGGUIWndGrade _wnd, Action _doneDelegate )
		{
			gradeWnd = _wnd;
			_m_iSrcSerialize = _wnd.opSerialize;
			_m_dDoneDelegate = _doneDelegate;
		}

		public void deal()
		{
			// A stale task drops its delegate without calling it, so a superseded refreshGrade
			// does not report done.
			if( _m_iSrcSerialize != gradeWnd.opSerialize ) { _m_dDoneDelegate = null; return; }
			if( null == gradeWnd ) { _m_dDoneDelegate = null; return; }
			if( null != _m_dDoneDelegate )
			{
				_m_dDoneDelegate();
			}
			// The delegate is cleared after the call, so a repeated deal cannot fire it twice.
			_m_dDoneDelegate = null;
		}
	}
}
