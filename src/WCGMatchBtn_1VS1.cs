/*
 * Match-button behaviour for the LABER_1VS1 queue. Open state and countdowns come from the shared
 * WCGAllTpyeMatchBaseInfoMgr entry for this type, and a click always starts a solo match.
 */
using UnityEngine;

public class WCGMatchBtn_1VS1 : _AWCGBasicMatchBtnObj
{
	public override EWCGMatchingType matchType
	{
		get { return EWCGMatchingType.LABER_1VS1; }
	}

	public override int getCloseDuration()
	{
		WCGMatchOpenStateInfo stateInfo = WCGSingleton<WCGAllTpyeMatchBaseInfoMgr>.instance.getOpenStateInfoWithType(matchType);

		// Only a closed queue has a closing countdown; missing state or an open queue gives 0.
		if (stateInfo == null || stateInfo.IsOpen)
		{
			return 0;
		}

		// CountDownTime is compared against whole seconds since startup; for example,
		// CountDownTime 1000 at realtimeSinceStartup 940.7 truncates to 940 and yields 60.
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
		WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
		// _directEnterMatch is ignored here: the UI stack is rolled back once as if by Esc, then a
		// normal-match request for the mode's default_dungeon is sent.
		WCGGSClientListener.sendMsgByLog(WCGGSWriter_002_MatchOp.make_001_ReqStartNormalMatch(WCGSingleton<WCGRefCoreMgr>.instance.matchBaseInfoMap.getRef((int)matchType).default_dungeon));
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
