/*
 * Match-button behaviour for the LABER_3VS3 queue, identical in flow to the 2v2 button apart from
 * its type and lock function. Countdowns are read from the shared open-state entry, and a click
 * either enters matching directly or routes through the player's team.
 */
using UnityEngine;

public class WCGMatchBtn_3VS3 : _AWCGBasicMatchBtnObj
{
	public override EWCGMatchingType matchType
	{
		get { return EWCGMatchingType.LABER_3VS3; }
	}

	public override int getCloseDuration()
	{
		// A closed queue reports seconds until CountDownTime; for example, 2000 minus a truncated
		// 1880 gives 120. A missing state or an open queue gives 0.
		WCGMatchOpenStateInfo stateInfo = WCGSingleton<WCGAllTpyeMatchBaseInfoMgr>.instance.getOpenStateInfoWithType(matchType);

		if (stateInfo == null || stateInfo.IsOpen)
		{
			return 0;
		}

		return (int)(stateInfo.CountDownTime - (long)Time.realtimeSinceStartup);
	}

	public override int getOpenDuration()
	{
		WCGMatchOpenStateInfo stateInfo = WCGSingleton<WCGAllTpyeMatchBaseInfoMgr>.instance.getOpenStateInfoWithType(matchType);

		if (stateInfo == null || stateInfo.IsOpen == false)
		{
			return 0;
		}

		return (int)(stateInfo.CountDownTime - (long)Time.realtimeSinceStartup);
	}

	public override void OnBtnClicked(bool _directEnterMatch)
	{
		// When true, no team is needed: the UI is rolled back once and a normal match for
		// default_dungeon is requested.
		if (true == _directEnterMatch)
		{
			WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
			WCGGSClientListener.sendMsgByLog(WCGGSWriter_002_MatchOp.make_001_ReqStartNormalMatch(WCGSingleton<WCGRefCoreMgr>.instance.matchBaseInfoMap.getRef((int)matchType).default_dungeon));
		}
		else
		{
			// A player already in a team opens the team-member window; otherwise a create-team
			// request is sent with the mode's default_dungeon.
			WCGTeamMemberInfo teamMemberInfo = WCGSingleton<WCGTeamMemberMgr>.instance.getTeamMemberInfoByUID(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID);

			if (teamMemberInfo != null)
			{
				WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueTeamMemberNode());
			}
			else
			{
				WCGSingleton<WCGTeamMemberProtocol>.instance.sendCreateTeamMsg(WCGSingleton<WCGRefCoreMgr>.instance.matchBaseInfoMap.getRef((int)matchType).default_dungeon);
			}
		}
	}

	public override EWCGUnlockType getLockState()
	{
		return WCGSingleton<WCGUnlockFuncMgr>.instance.GetFuncLockType(getLockFunc());
	}

	public override bool isForbidden()
	{
		return WCGSingleton<WCGPlayerMgr>.instance.playerInfo.IsBeForbid;
	}

	public override bool isOpen()
	{
		WCGMatchOpenStateInfo stateInfo = WCGSingleton<WCGAllTpyeMatchBaseInfoMgr>.instance.getOpenStateInfoWithType(matchType);

		if (stateInfo == null || stateInfo.IsOpen == false)
		{
			return false;
		}

		return true;
	}
}
