/*
 * Shows the map of the current match from WCGMatchMgr and starts a looping loading tip once the
 * local player is ready. While the window is shown it listens to the manager's voice and
 * player-info change events, and both go to one handler that checks readiness again.
 * _m_bStarShowTip keeps the loop from being started twice. _m_iOpSerialize is captured by each
 * loop task, and any increment of it ends a running loop.
 */
using UnityEngine;
using Common;
using GarvaFen;

//===================================================
public class WCGGGUIWndMatchMap : _AWCGGGUIBasicWnd<WCGGGUIMonoMatchMap>
{
	protected WCGGGUIWndMatchMap()
		: base(EALUIWndLayer.NORMAL)
	{

	}

	public static WCGGGUIWndMatchMap instance
	{
		get
		{
			if (_g_instance == null)
			{
				_g_instance = new WCGGGUIWndMatchMap();
			}

			return _g_instance;
		}
	}

	protected override string _monoAssetPath
	{
		get { return WCGGGUIMonoMatchMap.assetPath; }
	}

	protected override string _monoObjName
	{
		get { return WCGGGUIMonoMatchMap.objName; }
	}

	protected override ALResourceCore _resourceCore
	{
		get { return WCGGameResCore.instance; }
	}

	//===============================================
	protected override void _onShowWnd()
	{
		// Both events use one handler and are removed on hide, so changes reach this window only
		// while it is shown.
		WCGSingleton<WCGMatchMgr>.instance.onVoiceChg += _onMatchPlayerInfoChg;
		WCGSingleton<WCGMatchMgr>.instance.onMatchPlayerInfoChg += _onMatchPlayerInfoChg;

		if (_m_wMapImage != null)
		{
			_m_wMapImage.showWnd();
		}

		_refreshWnd();
	}

	protected override void _onHideWnd()
	{
		WCGSingleton<WCGMatchMgr>.instance.onVoiceChg -= _onMatchPlayerInfoChg;
		WCGSingleton<WCGMatchMgr>.instance.onMatchPlayerInfoChg -= _onMatchPlayerInfoChg;
	}

	protected override void _onReset()
	{
		if (_m_wLoadingTipWnd != null)
		{
			_m_wLoadingTipWnd.resetWnd();
		}

		if (_m_wMapImage != null)
		{
			_m_wMapImage.discardTexture();
		}

		// Clearing the flag lets the next ready state start a fresh loop, and the serial bump ends
		// the old one.
		_m_bStarShowTip = false;

		++_m_iOpSerialize;
	}

	protected override void _onDiscard()
	{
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

		_m_bStarShowTip = false;

		++_m_iOpSerialize;
	}

	protected override void _onWndInitDone()
	{
		if (null == wnd)
		{
			return;
		}

		if (wnd.monoLoadingTip != null)
		{
			_m_wLoadingTipWnd = new WCGGGUIWndLoadingTip(wnd.monoLoadingTip);
		}

		_m_wMapImage = new WCGGuiWndTexture(wnd.imgMap);

		ALUGUICommon.combineBtnClick(wnd.btnMapDetails, _onClickMapDetailsBtn);

		_m_bStarShowTip = false;
	}


	private void _refreshWnd()
	{
		if (wnd == null)
		{
			return;
		}

		// This increment also ends a loading-tip loop that is already running. Since
		// _m_bStarShowTip stays set, _tryShowLoadingTip starts no new loop until reset or discard
		// clears the flag.
		++_m_iOpSerialize;

		WCGMapRefObj mapRefObj = WCGSingleton<WCGMatchMgr>.instance.mapRefObj;
	
		if (mapRefObj != null)
		{
			ALUGUICommon.setLabelTxt(wnd.txtMapName, WCGSingleton<WCGTextTranslate>.instance.getLanguage(mapRefObj.name));

			if (_m_wMapImage != null)
			{
				_m_wMapImage.setTexture(mapRefObj.tex_sandtable);
			}
		}
		_tryShowLoadingTip(WCGSingleton<WCGMatchMgr>.instance.selfCamp);
	}

	private void _tryShowLoadingTip(WCGMatchCampPlayerData _selfCamp)
	{	
		if (_selfCamp == null)
		{
			return;
		}
		// A loop starts only when the local player is ready and none has been started since the
		// last reset or discard.
		if (_selfCamp.selfPlayer.IsReady
			&& !_m_bStarShowTip)
		{
			_m_bStarShowTip = true;

			++_m_iOpSerialize;
			_showLoadingTip();
		}
	}

	private void _showLoadingTip()
	{	
		// The serial is not bumped here. The finished task therefore queues a new one with the
		// same serial, and the tip keeps cycling until the serial changes or the window hides.
		ALMonoTaskMgr.instance.addMonoTask(
			new WCGMonoTaskLoopShowLoadingTip(()=>{ return wnd == null || !isShow;}, _m_iOpSerialize, _m_wLoadingTipWnd, ()=>{ return _m_iOpSerialize;}, _showLoadingTip)
			);
	}

	private void _onClickMapDetailsBtn(UnityEngine.GameObject _go)
	{
		WCGDungeonRefObj dungeonRef = WCGSingleton<WCGMatchMgr>.instance.dungeonRefObj;
		if (dungeonRef == null)
		{
			UnityEngine.Debug.LogError("=====dungeonRef is null");
			return;
		}

		WCGDungeonDetailRefObj drDetailRefObj = WCGSingleton<WCGRefCoreMgr>.instance.dungeonDetailMap.getRef(dungeonRef.id);
		if (drDetailRefObj == null)
		{
			UnityEngine.Debug.LogError(string.Format("副本详情表没有dungeonId： {0} 的数据", dungeonRef.id));
			return;
		}
		
		WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueueDungeonDetailNode(drDetailRefObj));
	}

	///////////////////////////////////
	private void _onMatchPlayerInfoChg(WCGTeamMemberInfo _player)
	{
		// Any non-null player change triggers the readiness check; the player's own data is not
		// inspected.
		if (_player == null)
		{
			return;
		}

		_tryShowLoadingTip(WCGSingleton<WCGMatchMgr>.instance.selfCamp);
	}

	//=====================================
	private static WCGGGUIWndMatchMap _g_instance = new WCGGGUIWndMatchMap();

	private WCGGGUIWndLoadingTip _m_wLoadingTipWnd;

	private int _m_iOpSerialize = 1;

	//地图图片
	private WCGGuiWndTexture _m_wMapImage;

	private bool _m_bStarShowTip;
}
