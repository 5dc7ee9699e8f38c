/*
 * Shows one card slot of a race team. initItem looks the card up by actor ID and shows its actor
 * icon, and a click opens the card info scene for that stored card. The texture wrapper is created
 * in _onWndInitDone, emptied on reset and discarded on discard.
 */
using UnityEngine;

using GarvaFen;

public class WCGGGUIWndRaceSettingItem
	: _ATALBasicUISubWnd
		<WCGGGUIMonoRaceSettingItem>
{
	//卡牌信息
	private WCGCardInfo _m_dCardInfo;

	//显示英雄信息图
	private WCGGuiWndTexture _m_wtTexArmsWnd;
	public WCGGGUIWndRaceSettingItem(WCGGGUIMonoRaceSettingItem _wnd)
		:base(_wnd)
	{
	}


	protected override void _onShowWnd()
	{
	}

	protected override void _onHideWnd()
	{
	}

	protected override void _onReset()
	{
		//重置图片
		if (_m_wtTexArmsWnd != null)
		{
			_m_wtTexArmsWnd.discardTexture();
		}
	}

	protected override void _onDiscard()
	{
		if (_m_wtTexArmsWnd != null)
		{
			_m_wtTexArmsWnd.discard();
		}
		_m_wtTexArmsWnd = null;
	}

	protected override void _onWndInitDone()
	{
		if (wnd == null)
		{
			return;
		}

		if (null != wnd.imgArms)
		{
			_m_wtTexArmsWnd = new WCGGuiWndTexture(wnd.imgArms);
		}

		ALUGUICommon.combineBtnClick(
			wnd.btnClick,
			onBtnClick);
	}

	public void initItem(long _actorID)
	{
		// For an unknown ID, the stored card becomes null and the image is left as it was.
		_m_dCardInfo = WCGSingleton<WCGCardInfoMgr>.instance.getCardInfo(_actorID);
		if (_m_dCardInfo == null)
		{
			return;
		}
		
		if(_m_wtTexArmsWnd != null && _m_dCardInfo.actorRef != null)
        {
			_m_wtTexArmsWnd.setTexture(_m_dCardInfo.actorRef.icon);
		}
		
	}

	public void onBtnClick(GameObject _go)
	{
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardInfo>.instance.enterNewState(new WCGGGUIAddSceneCardInfo.CardInfoState(_m_dCardInfo));
	}
	
}
