/*
 * Shows the shared summary of one battle record: both scores, the time left, a win, lose or draw
 * marker, and three buttons. setRecordInfo stores the record that the click handlers read. Replay
 * asks WCGBattleRecordMgr for the record's details by id, and view-detail opens the two-to-two
 * detail window with the same record.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndRecordBase : _ATALBasicUISubWnd<WCGGGUIMonoRecordBase>
{
	private BattleRecordInfo _m_RecordInfo;

	public WCGGGUIWndRecordBase( WCGGGUIMonoRecordBase _wnd ):base( _wnd )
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
	}

	protected override void    _onDiscard()
	{
	}

	protected override void _onWndInitDone()
	{
		if( null == wnd )
		{
			return;
		}

		ALUGUICommon.combineBtnClick( wnd.btnExport, _onClickExportBtn );
		ALUGUICommon.combineBtnClick( wnd.btnReplay, _onClickReplayBtn );
		ALUGUICommon.combineBtnClick( wnd.btnViewDetail, _onClickViewDetailBtn );
	}

	public void setRecordInfo( BattleRecordInfo _record )
	{
		if( _record == null )
		{
			return;
		}
		_m_RecordInfo = _record;

		// A missing camp leaves its score label holding the previous text.
		if( _record.selfCamp != null )
		{
			ALUGUICommon.setLabelTxt( wnd.txtSelfScore, _record.selfCamp.score );
		}
		if( _record.enemyCamp != null )
		{
			ALUGUICommon.setLabelTxt( wnd.txtEnemyScore, _record.enemyCamp.score );
		}

		ALUGUICommon.setLabelTxt( wnd.txtleftTime, WCGSingleton< WCGCharacterDetermineMgr >.instance.tranfromTime( _record.leftTime ) );
		// The view-detail button shows only for two-to-two records; any other type leaves its
		// scale as it was.
		if( _record.type == EWCGLiveCompetitionType.ONE_TO_ONE )
		{
			ALUGUICommon.setUIObjScale( wnd.rectViewDetail, 0.0f );
		}
		else if( _record.type == EWCGLiveCompetitionType.TWO_TO_TWO ) 
		{
			ALUGUICommon.setUIObjScale( wnd.rectViewDetail, 1.0f );
		}

		_setResult( _record.eResult );
	}

	private void _setResult( EWCGBattleResult _eResult )
	{
		// At most one marker shows: LOSE, for example, gives scales 0, 1, 0 for success, fail and
		// draw, and any other value hides all three.
		ALUGUICommon.setUIObjScale( wnd.rectSuccess, _eResult == EWCGBattleResult.WIN ? 1.0f : 0.0f ); 
		ALUGUICommon.setUIObjScale( wnd.rectFail, _eResult == EWCGBattleResult.LOSE ? 1.0f : 0.0f  );
		ALUGUICommon.setUIObjScale( wnd.rectDraw, _eResult == EWCGBattleResult.DRAW ? 1.0f : 0.0f  );
	}

	private void _onClickExportBtn( GameObject _go )
	{
		if( _m_RecordInfo == null )
		{
			return;
		}
	}

	private void _onClickReplayBtn( GameObject _go )
	{
		// The buttons do nothing until setRecordInfo has stored a record.
		if( _m_RecordInfo == null )
		{
			return;
		}
		WCGSingleton< WCGBattleRecordMgr >.instance.reqBattleRecordDetail( _m_RecordInfo.id );
	}

	private void _onClickViewDetailBtn( GameObject _go )
	{
		if( _m_RecordInfo == null )
		{
			return;
		}

		WCGGGUIWndTwoToTwoOpponentDetail.instance.showWnd();
		WCGGGUIWndTwoToTwoOpponentDetail.instance.setDetail( _m_RecordInfo );
	}
}
