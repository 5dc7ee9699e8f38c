/*
 * Fills one row of a battle-record list. When its mono is ready, it builds wrappers for the
 * one-to-one panel, the two-to-two panel and the record-base panel, each only if that mono is set,
 * and shows them. setBattleRecordItem then stores the record and fills the base panel. It shows
 * just the panel that matches the record's type and passes both camps to it. Discard tears the
 * three wrappers down and drops the record.
 */
using UnityEngine.UI;
using UnityEngine;
using GarvaFen;


public class WCGGGUIWndBattleRecordItem : _ATALUGUIBasicGridItemWnd<WCGGGUIMonoBattleRecordItem>
{
	private BattleRecordInfo _m_RecordInfo;

	private WCGGGUIWndRecordBase _m_wRecordBase;

	private WCGGGUIWndOneToOneOpponens _m_wOneToOneItem;

	private WCGGGUIWndTwoToTwoOpponens _m_wTwoToTwoItem;

	public WCGGGUIWndBattleRecordItem( WCGGGUIMonoBattleRecordItem _wnd ):base( _wnd )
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
		// Each wrapper is null if its mono was missing at init, hence the checks before discard.
		if( _m_wRecordBase != null )
		{
			_m_wRecordBase.discard();
		}
		_m_wRecordBase = null;

		if( _m_wOneToOneItem != null )
		{
			_m_wOneToOneItem.discard();
		}
		_m_wOneToOneItem = null;

		if( _m_wTwoToTwoItem != null )
		{
			_m_wTwoToTwoItem.discard();
		}
		_m_wTwoToTwoItem = null;

		_m_RecordInfo = null;
	}

	protected override void _onWndInitDone()
	{
		if( null == wnd )
		{
			return;
		}

		// one to one.
		if( wnd.monoOneToOne != null )
		{
			_m_wOneToOneItem = new WCGGGUIWndOneToOneOpponens( wnd.monoOneToOne );
			_m_wOneToOneItem.showWnd();
		}

		// two to two.
		if( wnd.monoTWoToTwo != null )
		{
			_m_wTwoToTwoItem = new WCGGGUIWndTwoToTwoOpponens( wnd.monoTWoToTwo );
			_m_wTwoToTwoItem.showWnd();
		}

		// battle recond base.
		if( wnd.monoRecordBase != null )
		{
			_m_wRecordBase = new WCGGGUIWndRecordBase( wnd.monoRecordBase );
			_m_wRecordBase.showWnd();
		}
	}

	public void setBattleRecordItem( BattleRecordInfo _recordInfo )
	{
		// A null record leaves the row showing whatever it held before.
		if( _recordInfo == null )
		{
			return;
		}
		_m_RecordInfo = _recordInfo;

		if( _m_wRecordBase != null )
		{
			_m_wRecordBase.showWnd();
			_m_wRecordBase.setRecordInfo( _recordInfo );
		}

		// Scale 1 shows a panel and 0 hides it; a type other than ONE_TO_ONE or TWO_TO_TWO leaves
		// both panel scales as they were.
		if( _recordInfo.type == EWCGLiveCompetitionType.ONE_TO_ONE )
		{
			ALUGUICommon.setUIObjScale( wnd.rectOneToOneItem, 1.0f );
			ALUGUICommon.setUIObjScale( wnd.rectTwoToTwoItem, 0.0f );

			if( _m_wOneToOneItem != null )
			{
				_m_wOneToOneItem.showWnd();
				_m_wOneToOneItem.setOpponents( _recordInfo.selfCamp, _recordInfo.enemyCamp );
			}
		}
		else if( _recordInfo.type == EWCGLiveCompetitionType.TWO_TO_TWO ) 
		{
			ALUGUICommon.setUIObjScale( wnd.rectOneToOneItem, 0.0f );
			ALUGUICommon.setUIObjScale( wnd.rectTwoToTwoItem, 1.0f );

			if( _m_wTwoToTwoItem != null )
			{
				_m_wTwoToTwoItem.showWnd();
				_m_wTwoToTwoItem.setOpponents( _recordInfo.selfCamp, _recordInfo.enemyCamp );
			}
		}
	}
}
