using UnityEngine;
using ZALSALIO;
using System.Collections.Generic;

public class WCGPlayerMgr : WCGSingleton<WCGPlayerMgr>
{
	public WCGPlayerInfo playerInfo;
    private System.Random rm = new System.Random();

    /// <summary>
    /// 新获得物品消息管理
    /// </summary>
    private WCGPlayerGetItemNoticeMgr _m_nmGetItemNoticeMgr;

    /// <summary>
    /// 新获得物品信息管理仪
    /// </summary>
    public WCGPlayerGetItemNoticeMgr getItemNoticeMgr
    {
        get {return _m_nmGetItemNoticeMgr; }
    }


    public WCGPlayerMgr()
	{
		playerInfo = new WCGPlayerInfo ();
        _m_nmGetItemNoticeMgr = new WCGPlayerGetItemNoticeMgr();
	}

    /// <summary>
    /// 申请改名
    /// </summary>
    public void RequestRename(string _newName)
    {
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_003_PlayerOp.make_004_ReqRename(_newName));
    }

	/// <summary>
	/// 申请更换头像
	/// </summary>
	/// <param name="_iconID">_icon ID.</param>
	public void RequestChangeIcon(long _iconID)
	{
		WCGGSClientListener.instance.sendMesByLog (WCGGSWriter_003_PlayerOp.make_011_ReqChangeIcon (_iconID));
	}

	/// <summary>
	/// 设置玩家名称
	/// </summary>
	/// <param name="_name">_name.</param>
	public void setPlayerName(string _name)
	{
		// Change events are sent only when playerInfo reports a change, so setting the same value
		// again notifies no one.
		if (null != playerInfo && playerInfo.setPlayerName (_name)) 
		{
			WinMsg.SendMsg(WinMsgType.ON_PLAYER_INFO_CHANGE,playerInfo);
			WinMsg.SendMsg(WinMsgType.ON_PLAYER_NAME_CHANGE,playerInfo);
		}
	}

	/// <summary>
	/// 设置玩家等级
	/// </summary>
	/// <param name="_level">_level.</param>
	public void setPlayerLevel(int _level)
	{
		if (null != playerInfo && playerInfo.setPlayerLevel (_level)) 
		{
			WinMsg.SendMsg(WinMsgType.ON_PLAYER_INFO_CHANGE,playerInfo);

			// 玩家升级后需要查询是否触发新手引导
			WinMsg.SendMsg(WinMsgType.TRIGGER_TUTORIAL);
		}
	}

	/// <summary>
	///  PVP积分等级同步
	/// </summary>
	/// <param name="_msg">_message.</param>
	public void onGradesInfoUpdate(ZALSALIO.p003_NormalOp.ZALSALIO_003_053_OnGradesInfoUpdate _msg)
	{
        if (null != playerInfo && playerInfo.setGradesInfo(_msg.getGrades(), _msg.getStarhoner(), _msg.getLegendscore()))
		{
            WinMsg.SendMsg(WinMsgType.ON_GRADES_INFO_UPDATE);
        }
	}

	/// <summary>
	/// 设置玩家头像
	/// </summary>
	/// <param name="_icon">_icon.</param>
	public void setPlayerIcon(long _icon)
	{
		if (null != playerInfo && playerInfo.setUserIcon (_icon)) 
		{
			WinMsg.SendMsg(WinMsgType.ON_PLAYER_INFO_CHANGE,playerInfo);
		}
	}

	/// <summary>
	/// 是否玩家自己
	/// </summary>
	/// <returns><c>true</c>, if player self was ised, <c>false</c> otherwise.</returns>
	/// <param name="_uiId">_ui identifier.</param>
	public bool isPlayerSelf(long _uiId)
	{
		if (null == playerInfo)
		{
			return false;
		}
		// Returns false when no player info exists, so no ID counts as the player's own.
		return playerInfo.UID == _uiId;
	}

	/// <summary>
	/// 请求查询玩家所有已拥有的头像
	/// </summary>
	public void reqAllPlayerIcon()
	{
		WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_003_PlayerOp.make_010_ReqQueryOwnedIcons ());
	}

    public string getRandomName()
    {
        List<WCGPlayerNameRefObj> refObjList = WCGSingleton<WCGRefCoreMgr>.instance.playerNameMap.getAllRefList();
        if (null == refObjList || refObjList.Count == 0)
            return null;

        // Combines two independently chosen entries, so the two parts may come from the same entry
        // or from different ones.
        return refObjList[rm.Next(refObjList.Count)].objectStr + refObjList[rm.Next(refObjList.Count)].subjectStr;


    }

    /// <summary>
    /// Unlike the other setters, this always sends a change event whether or not the value changed.
    /// </summary>
    public void updatePlayerparam(int _index, long _param)
    {
        if (null != playerInfo)
        {
            playerInfo.updatePlayerParam(_index, _param);
            WinMsg.SendMsg(WinMsgType.ON_PLAYER_INFO_CHANGE, playerInfo);
            WinMsg.SendMsg(WinMsgType.ON_PLAYER_PARAM_CHANGE, playerInfo);
        }

    }

    public void showPlayerInfoDetail()
    {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddScenePlayerDetailInfo>
            .instance.initPlayerInfo(playerInfo);
        
    }

	/// <summary>
	/// 设置玩家状态
	/// </summary>
	/// <param name="_userState">_user state.</param>
	public void setPlayerState(EWCGUserState _userState)
	{
		if (null != playerInfo) setPlayerState(_userState, playerInfo.playerStateMachine.curState.startTime);
	}

	/// <summary>
	/// The state the server reports and when it began; an older report than the current state is
	/// ignored.
	/// </summary>
	public void setPlayerState(EWCGUserState _userState, long _stateTime)
	{
		if (null == playerInfo || !playerInfo.playerStateMachine.chgState(new WCGPlayerServerState(_userState, _stateTime)))
		{
			return;
		}
		if (playerInfo.setUserState (_userState)) 
		{
			WinMsg.SendMsg(WinMsgType.ON_PLAYER_STATE_CHANGE,playerInfo);
		}
	}

	/// <summary>
	/// False when the team state is not newer than the current one, or unchanged.
	/// </summary>
	public bool setPlayerTeamState(EWCGUserTeamState _teamState, long _stateTime)
	{
		return null != playerInfo && playerInfo.playerTeamStateMachine.chgState(_teamState, _stateTime);
	}

	public void setPlayerSpeakerState(bool _isOn)
	{
		if (null != playerInfo && playerInfo.IsSpeakerOn != _isOn)
		{
			playerInfo.IsSpeakerOn = _isOn;
			WinMsg.SendMsg(WinMsgType.ON_PLAYER_SPEAKER_CHANGE, playerInfo);
		}
	}

	public void setPlayerMaicroState(bool _isOn)
	{
		if (null != playerInfo && playerInfo.IsMicroOn != _isOn)
		{
			playerInfo.IsMicroOn = _isOn;
			WinMsg.SendMsg(WinMsgType.ON_PLAYER_MICRO_CHANGE, playerInfo);
		}
	}

	/// <summary>
	/// Seconds left before matching is allowed again (0 when it is).
	/// </summary>
	public long forbidTime()
	{
		if (null == playerInfo)
		{
			return 0;
		}
		return System.Math.Max(0L, playerInfo.ForbidEndTime - (long)UnityEngine.Time.realtimeSinceStartup);
	}

	/// <summary>
	/// A match may start only while idle and not forbidden; otherwise the reason is shown.
	/// </summary>
	public bool checkEnableMatch()
	{
		if (null == playerInfo)
		{
			return false;
		}
		if (playerInfo.UserState != EWCGUserState.IDLE)
		{
			WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*in_the_state",
				WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*" + playerInfo.UserState)));
			return false;
		}
		if (playerInfo.IsBeForbid)
		{
			WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueueForbidMatchNode());
			return false;
		}
		return true;
	}

	/// <summary>
	/// 请求玩家信息
	/// </summary>
	public void reqPlayerInfo()
	{
		// Player info and binding info are requested together as two separate messages.
		WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_003_PlayerOp.make_003_ReqPlayerInfo());
		WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_003_PlayerOp.make_015_ReqQueryBindingInfo());
	}
}
