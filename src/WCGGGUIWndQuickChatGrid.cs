/*
 * Fills the quick chat grid once at init with one button item per fast chat ref entry. Each item's
 * click delegate leads to quickChatBtnClick, which sends the phrase through the team chat request
 * and closes the quick chat scene.
 */
using System.Collections.Generic;
using GarvaFen;

public class WCGGGUIWndQuickChatGrid : _ATALUGUISubWndBasicContainer<WCGGGUIMonoCommonQuickChatItem, WCGGGUIMonoQucikChatGrid, WCGGGUIWndCommonQuickChatSubWnd>
{
	public WCGGGUIWndQuickChatGrid(WCGGGUIMonoQucikChatGrid _containerMono)
		: base(_containerMono)
	{
	}

	protected override WCGGGUIWndCommonQuickChatSubWnd _createItemWnd(WCGGGUIMonoCommonQuickChatItem _itemMono)
	{
		return new WCGGGUIWndCommonQuickChatSubWnd(_itemMono);
	}

	protected override void _onShowWnd()
	{
	}

	protected override void _onHideWnd()
	{
	}

	protected override void _onReset()
	{
	}

	protected override void _onDiscard()
	{
	}

	protected override void _onWndInitDone()
	{
		// Skipped entirely when the mono or the fast chat map is missing; reset and discard do not
		// remove the items.
		if (!(null == wnd) && WCGSingleton<WCGRefCoreMgr>.instance.fastChatMap != null)
		{
			List<WCGFastChatRefObj> allRefList = WCGSingleton<WCGRefCoreMgr>.instance.fastChatMap.getAllRefList();
			for (int i = 0; i < allRefList.Count; i++)
			{
				WCGGGUIWndCommonQuickChatSubWnd chatItem = addItemWnd();
				if (chatItem == null)
				{
					// A failed item is logged and skipped; later entries are still added.
					UnityEngine.Debug.LogError("add quickChatBtnitem wnd faild!!");
					continue;
				}
				chatItem.quickChatBtnDelegate += quickChatBtnClick;
				chatItem.setRewardRef(allRefList[i]);
			}
		}
	}

	/// <summary>
	/// Sends the phrase as chat of the chosen type from the chat's view, then closes the quick chat scene.
	/// </summary>
	private void quickChatBtnClick(string _chatText)
	{
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_013_ChatOp.make_001_ReqTeamChat(_chatText, (int)WCGGGUIWndQuickChat.instance.chatType, WCGGGUIWndQuickChat.instance.chatUIView));
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneQuickChat>.instance.quitScene();
	}
}
