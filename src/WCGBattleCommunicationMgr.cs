/*
 * Manages in-battle quick chat: the player's chosen quick-message slots, the pool of configured
 * messages, and one send cooldown. init sizes the slot list from config and reads the cooldown.
 * Server updates then fill the slots and notify listening windows. doSendQuickMessage and
 * doSendRaceFace share the cooldown before sending battle messages.
 */
using System.Collections.Generic;
using UnityEngine;

public class WCGBattleCommunicationMgr : WCGSingleton<WCGBattleCommunicationMgr>
{
	/// <summary>
	/// Holds exactly quick_message_max_count entries after init; unfilled or unknown slots are
	/// null.
	/// </summary>
	private List<WCGQuickMessageRefObj> _m_lQuickMessageList;
	/// <summary>
	/// Whole seconds: the millisecond config value is integer-divided, so 2500 ms becomes 2.
	/// </summary>
	private int _m_iCommunicationCD;
	/// <summary>
	/// Time.realtimeSinceStartup value at which sending is allowed again.
	/// </summary>
	private float _m_fDoneChatCDTime;

	/// <summary>
	/// Buffer reused by getQuickMessageRefList, so each call overwrites the list that the previous
	/// call returned.
	/// </summary>
	private List<WCGQuickMessageRefObj> tempQuickMessageList;
	
	public WCGBattleCommunicationMgr()
	{
		_m_lQuickMessageList = new List<WCGQuickMessageRefObj>();
		tempQuickMessageList = new List<WCGQuickMessageRefObj>();
	}
	
	public List<WCGQuickMessageRefObj> quickMessageList
	{
		get{return _m_lQuickMessageList;}
	}
	
	public void init()
	{
		_m_lQuickMessageList.Clear();
		for(int i=0; i<WCGSingleton<WCGRefCoreMgr>.instance.general.quick_message_max_count; i++)
		{
			_m_lQuickMessageList.Add(null);
		}
		
		_m_iCommunicationCD = WCGSingleton<WCGRefCoreMgr>.instance.general.battle_communication_cd_ms/1000;
	}
	
	/// <summary>
	/// After clear the slot list is empty, and onUpdateQuickMessageList stores nothing until init
	/// runs again.
	/// </summary>
	public void clear()
	{
		_m_lQuickMessageList.Clear();
	}
	
	public void onUpdateQuickMessageList(List<long> _idList)
	{
		if(_idList == null)
		{
			return;
		}
		
		// Ids beyond the slot count are dropped. If fewer ids arrive, the later slots keep their
		// old values, and an id with no config entry stores null.
		for(int i=0; i<_idList.Count; i++)
		{
			if(i >= _m_lQuickMessageList.Count)
			{
				break;
			}
			
			_m_lQuickMessageList[i] = WCGSingleton<WCGRefCoreMgr>.instance.quickMessageMap.getRef(_idList[i]);
		}
		
		//通知监听界面刷新选中数据
		WinMsg.SendMsg(WinMsgType.SELECTED_QUICK_MESSAGE_CHANGE);
	}
	
	public List<WCGQuickMessageRefObj> getQuickMessageRefList(EWCGQuickMessageType _type)
	{
		tempQuickMessageList.Clear();

		WCGQuickMessageRefObj _refObj = null;
		for(int i=0; i<WCGSingleton<WCGRefCoreMgr>.instance.allMessageList.Count; i++)
		{
			_refObj = WCGSingleton<WCGRefCoreMgr>.instance.allMessageList[i];
			if(_refObj == null || _refObj.message_type != _type)
			{
				continue;
			}
			
			tempQuickMessageList.Add(_refObj);
		}

		return tempQuickMessageList;
	}
	
	/// <summary>
	/// Picks the default-flagged messages in config order, up to the slot count, and asks the
	/// server to apply them. The local slots are left as they are here.
	/// </summary>
	public void resetSelected()
	{
		WCGQuickMessageRefObj _refObj = null;
		
		List<long> _idList = new List<long>();
		for(int i=0; i<WCGSingleton<WCGRefCoreMgr>.instance.allMessageList.Count; i++)
		{
			_refObj = WCGSingleton<WCGRefCoreMgr>.instance.allMessageList[i];
			if(_refObj == null || !_refObj.is_default)
			{
				continue;
			}
			
			_idList.Add(_refObj.id);
			if(_idList.Count >= WCGSingleton<WCGRefCoreMgr>.instance.general.quick_message_max_count)
			{
				break;
			}
		}
		
		reqChangeBattleQuickMessageList(_idList);
	}
	
	public bool isCanSendCommunication()
	{
		return _m_fDoneChatCDTime <= Time.realtimeSinceStartup;
	}
	
	public float communicationCDProgress
	{
		get
		{
			float _remain = _m_fDoneChatCDTime-Time.realtimeSinceStartup;
			if(_m_iCommunicationCD > 0)
			{
				// Grows from 0 toward 1 as the cooldown runs down: with a 2-second cooldown and
				// 0.5 seconds left, it returns 0.75.
				return (1.0f-_remain/_m_iCommunicationCD);
			}
			return 1.0f;
		}
	}

	public bool doSendQuickMessage(long _quickMessageId)
	{
		if(_m_fDoneChatCDTime > Time.realtimeSinceStartup)
		{
			return false;
		}

		// The cooldown is shared with doSendRaceFace, so either kind of send blocks both until it
		// ends.
		_m_fDoneChatCDTime = Time.realtimeSinceStartup + _m_iCommunicationCD;

		WCGGSClientListener.sendMsgByLog(WCGGSWriter_010_BattleOp.make_010_039_SendBattleQuickMessage(_AWCGGStageBattle.instance.BattleMgr.GetOperationSerialize(), _quickMessageId));
		return true;
	}

	public bool doSendRaceFace(long _faceId)
	{
		if(_m_fDoneChatCDTime > Time.realtimeSinceStartup)
		{
			return false;
		}
		
		_m_fDoneChatCDTime = Time.realtimeSinceStartup + _m_iCommunicationCD;
		
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_010_BattleOp.make_010_035_SendFace(_AWCGGStageBattle.instance.BattleMgr.GetOperationSerialize(), _faceId));
		return true;
	}

	public void reqBattleQuickMessageList()
	{
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_013_ChatOp.make_020_ReqBattleQuickMessageInfo());
	}
	
	public void reqChangeBattleQuickMessageList(List<long> _idList)
	{
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_013_ChatOp.make_021_ReqChangeBattleQuickMessageInfo(_idList));
	}
}
