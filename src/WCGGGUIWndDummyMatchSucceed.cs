/*
 * Shows a scripted match-found screen. refreshWindow looks up the map and team config for a
 * dungeon and shows the map image. It fills the left grid with the local player's line-up taken
 * from that dungeon, and the right grid with one robot opponent. setCountDownTime arms a
 * countdown; the UPDATE handler, registered only while the window is shown, turns it into a
 * seconds label through remainingTimeChg. The map-details button queues a dungeon-detail node for
 * the stored dungeon.
 */
using System.Collections.Generic;
using UnityEngine;
using Common;
using GarvaFen;

//===================================================
public class WCGGGUIWndDummyMatchSucceed : _AWCGGGUIBasicWnd<WCGGGUIMonoMatchToBeConfirmed>
{
	protected WCGGGUIWndDummyMatchSucceed()
		: base(EALUIWndLayer.NORMAL)
	{

	}

	public static WCGGGUIWndDummyMatchSucceed instance
	{
		get
		{
			if (_g_instance == null)
			{
				_g_instance = new WCGGGUIWndDummyMatchSucceed();
			}

			return _g_instance;
		}
	}

	public int opSerialize
	{
		get
		{
			return _m_iOpSerialize;
		}
	}

	protected override string _monoAssetPath
	{
		get { return WCGGGUIMonoMatchToBeConfirmed.assetPath; }
	}

	protected override string _monoObjName
	{
		get { return WCGGGUIMonoMatchToBeConfirmed.objName; }
	}

	protected override ALResourceCore _resourceCore
	{
		get { return WCGGameResCore.instance; }
	}

	//===============================================
	protected override void _onShowWnd()
	{
		WinMsg.RegisterMsg(WinMsgType.UPDATE, _update);
	}
	
	protected override void _onHideWnd()
	{
		WinMsg.UnregisterMsg(WinMsgType.UPDATE, _update);

		// Leaves the countdown and dungeon-detail addition scenes along with this screen. Each
		// quitScene runs only if that scene is currently entered.
		if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCountdownTime>.instance.isEntered)
		{
			_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCountdownTime>.instance.quitScene();
		}

		if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneDungeonDetail>.instance.isEntered)
		{
			_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneDungeonDetail>.instance.quitScene();
		}
	}

	protected override void _onReset()
	{
		// Bumps the serial exposed through opSerialize; refreshWindow and discard bump it as well.
		++_m_iOpSerialize;

		if (_m_wLeftSubWnd != null)
		{
			_m_wLeftSubWnd.discard();
		}

		if (_m_wRightSubWnd != null)
		{
			_m_wRightSubWnd.discard();
		}

		if(_m_wLoadingTipWnd != null)
		{
			_m_wLoadingTipWnd.resetWnd();
		}

		if (_m_wMapImage != null)
		{
			_m_wMapImage.discardTexture();
		}
	}

	protected override void _onDiscard()
	{
		++_m_iOpSerialize;

		if (_m_wLeftSubWnd != null)
		{
			_m_wLeftSubWnd.discard();
		}
		_m_wLeftSubWnd = null;


		if (_m_wRightSubWnd != null)
		{
			_m_wRightSubWnd.discard();
		}
		_m_wRightSubWnd = null;


		if (_m_wLoadingTipWnd != null)
		{
			_m_wLoadingTipWnd.discard();
		}
		_m_wLoadingTipWnd = null;

		if (_m_wMapImage != null)
		{
			_m_wMapImage.discard();
		}
		_m_wMapImage = null;

		// With the dungeon dropped, the map-details button does nothing until refreshWindow runs
		// again.
		_m_drDungeonRef = null;
	}

	protected override void _onWndInitDone()
	{
		if (null == wnd)
		{
			return;
		}

		if (null != wnd.teamMemberGrid)
		{
			_m_wLeftSubWnd = new WCGGGUIWndTeamMemberGrid(wnd.teamMemberGrid);
		}

		if (null != wnd.opponentGrid)
		{
			_m_wRightSubWnd = new WCGGGUIWndOpponentGrid(wnd.opponentGrid);
		}

		ALUGUICommon.combineBtnClick(wnd.btnReady, _onClickReadyBtn);

		if (wnd.monoLoadingTip != null)
		{
			_m_wLoadingTipWnd = new WCGGGUIWndLoadingTip(wnd.monoLoadingTip);
		}

		_m_wMapImage = new WCGGuiWndTexture(wnd.imgMap);

		ALUGUICommon.combineBtnClick(wnd.btnMapDetails, _onClickMapDetailsBtn);

		// Both lists are created once here and reused: refreshWindow clears them rather than
		// allocating new ones.
		_m_lSelfPlayerList = new List<WCGTeamMemberInfo>();
		_m_lEnemyPlayerList = new List<WCGTeamMemberInfo>();
	}

	public void setCountDownTime(int _countTime)
	{
		// Stores an absolute deadline in whole realtime seconds. For example, 10 seconds requested
		// at realtime 100.7 gives 110.
		_m_lCountTimeSec = _countTime + (long)UnityEngine.Time.realtimeSinceStartup;
		_m_bIsStopCountDonwTime = false;
	}

	public void refreshWindow(WCGDungeonRefObj _dungeonRef)
	{
		// Without a prefab or a dungeon nothing changes, and the serial is bumped only after this
		// check passes.
		if (wnd == null || _dungeonRef == null)
		{
			return;
		}

		++_m_iOpSerialize;

		// Stored before the lookups, so the map-details button works even if a later lookup fails
		// and the refresh stops early.
		_m_drDungeonRef = _dungeonRef;

		WCGMapRefObj mapRefObj = WCGSingleton<WCGRefCoreMgr>.instance.mapMap.getRef(_dungeonRef.mapId);
		// A missing map or team config logs an error and returns, so both grids keep their
		// previous contents.
		if (mapRefObj == null)
		{
			UnityEngine.Debug.LogError("Error! can not find map Ref, mapId:  " + _dungeonRef.mapId);
			return;
		}

		WCGTeamConfigRefObj teamConfigRefObj = WCGSingleton<WCGRefCoreMgr>.instance.teamConfigMap.getRef(_dungeonRef.team_config_id);
		if (teamConfigRefObj == null)
		{
			UnityEngine.Debug.LogError("Error! can not find team config, team_config_id:  " + _dungeonRef.team_config_id);
			return;
		}
		ALUGUICommon.setLabelTxt(wnd.txtMapName, WCGSingleton<WCGTextTranslate>.instance.getLanguage(mapRefObj.name));

		if (_m_wMapImage != null)
		{
			_m_wMapImage.setTexture(mapRefObj.tex_sandtable);
		}

		if (_m_wMapImage != null)
		{
			_m_wMapImage.showWnd();
		}

		_m_lSelfPlayerList.Clear();

		// The local player's line-up comes from the dungeon's preset race, team config, actors and
		// heroes, and the player starts as not ready.
		_m_tmiSelfPlayer = new WCGTeamMemberInfo(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.makeSelfPlayer());

		WCGBattleTeamInfo teamInfo = new WCGBattleTeamInfo();

		teamInfo.setRaceId(_m_drDungeonRef.select_race);
		teamInfo.setTeamConfigID(_m_drDungeonRef.team_config_id);
		teamInfo.setActorIds(_m_drDungeonRef.select_actor);
		teamInfo.setHeroIds(_m_drDungeonRef.select_hero);
		_m_tmiSelfPlayer.refreshLineUpInfo(teamInfo.toData());			
		_m_tmiSelfPlayer.refreshReadyState(false);
		
		_m_lSelfPlayerList.Add(_m_tmiSelfPlayer);

		if (_m_wLeftSubWnd != null)
		{
			_m_wLeftSubWnd.setItemsList(_m_lSelfPlayerList, true);
		}

		_m_lEnemyPlayerList.Clear();


		// There is exactly one opponent, a robot that is shown as already ready.
		WCGTeamMemberInfo robotPlayer = new WCGTeamMemberInfo(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.makeRobotPlayer());
		robotPlayer.refreshReadyState(true);
		
		_m_lEnemyPlayerList.Add(robotPlayer);


		if (_m_wRightSubWnd != null)
		{
			_m_wRightSubWnd.setItemsList(_m_lEnemyPlayerList);
		}
	}

	private void _onClickReadyBtn(UnityEngine.GameObject _go)
	{
	}

	public void remainingTimeChg(long _lefeTime)
	{
		if (wnd == null)
		{
			return;
		}

		// Skips redundant label writes. Because _m_iShowTimes starts at -1, the first non-negative
		// value is always written.
		if (_m_iShowTimes == _lefeTime)
		{
			return;
		}

		_m_iShowTimes = _lefeTime;

		// Positive seconds use the translated left-time text; zero or a negative value clears the
		// label.
		if (_lefeTime > 0)
		{
			ALUGUICommon.setLabelTxt(wnd.txtTime, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*left_time_second", _m_iShowTimes));
		}
		else
		{
			ALUGUICommon.setLabelTxt(wnd.txtTime, string.Empty);
		}
	}

	private void _update(object[] _objs)
	{
		if (_m_bIsStopCountDonwTime)
		{
			return;
		}

		// With a deadline of 110, realtime 105.2 gives 5 seconds left. The label changes only when
		// this whole-second value changes.
		_m_lCurLeftTimeSec = _m_lCountTimeSec - (long)UnityEngine.Time.realtimeSinceStartup;

		if (_m_lCurLeftTimeSec != _m_lLastLeftTimeSec)
		{
			_m_lLastLeftTimeSec = _m_lCurLeftTimeSec;

			remainingTimeChg(_m_lLastLeftTimeSec);
		}

		// Once the deadline passes the countdown stops, and later frames do nothing until
		// setCountDownTime arms it again.
		if (_m_lCurLeftTimeSec <= 0)
		{
			_m_bIsStopCountDonwTime = true;
			return;
		}
	}

	private void _onClickMapDetailsBtn(UnityEngine.GameObject _go)
	{
		if (_m_drDungeonRef == null)
		{
			return;
		}

		// Detail rows are keyed by the dungeon id; a missing row only logs an error and queues
		// nothing.
		WCGDungeonDetailRefObj drDetailRefObj = WCGSingleton<WCGRefCoreMgr>.instance.dungeonDetailMap.getRef(_m_drDungeonRef.id);
		if (drDetailRefObj == null)
		{
			UnityEngine.Debug.LogError(string.Format("副本详情表没有dungeonId： {0} 的数据", _m_drDungeonRef.id));
			return;
		}
		
		WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueueDungeonDetailNode(drDetailRefObj));
	}

	//=====================================
	private static WCGGGUIWndDummyMatchSucceed _g_instance = new WCGGGUIWndDummyMatchSucceed();

	private WCGGGUIWndTeamMemberGrid _m_wLeftSubWnd;
	private WCGGGUIWndOpponentGrid _m_wRightSubWnd;
	private WCGGGUIWndLoadingTip _m_wLoadingTipWnd;

	private int _m_iOpSerialize = 1;

	//倒计时时间
	private long _m_lCountTimeSec;
	private long _m_lCurLeftTimeSec;
	private long _m_iShowTimes = -1;
	private long _m_lLastLeftTimeSec;
	private bool _m_bIsStopCountDonwTime = true;

	//地图图片
	private WCGGuiWndTexture _m_wMapImage;
	private WCGDungeonRefObj _m_drDungeonRef;

	//玩家阵容信息
	private WCGTeamMemberInfo _m_tmiSelfPlayer;
	private List<WCGTeamMemberInfo> _m_lSelfPlayerList;
	private List<WCGTeamMemberInfo> _m_lEnemyPlayerList;
}
