/*
 * Gives the base manager the windows of the replay screen. It reuses the battle view and tips of
 * the live battle manager and adds replay control, replay resources, top bar and opponent team
 * windows, behind one manager built by the initializer.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

public class WCGGGUIReplayWndMgr : _AALUIWndMgr
{
	
	protected WCGGGUIReplayWndMgr() : base(true)
	{

	}

	public static WCGGGUIReplayWndMgr instance
	{
		get
		{
			if (_g_instance == null)
				_g_instance = new WCGGGUIReplayWndMgr();
			return _g_instance;
		}
	}
	
	
	private static WCGGGUIReplayWndMgr _g_instance = new WCGGGUIReplayWndMgr();
	
	protected override void _getLoadObjList(System.Collections.Generic.List<_AALBasicLoadObj> _recList)
	{
		// A null list leaves nothing to do.
		if (null == _recList)
			return;

		_recList.Add(WCGGGUIWndBattle.instance);
		_recList.Add(WCGGGUIWndBattleTips.instance);	
		_recList.Add(WCGGGUIWndBattleReplayControl.instance);	
		_recList.Add(WCGGGUIWndBattleReplayRes.instance);
		_recList.Add(WCGGGUIWndReplayTopBar.instance);	
		_recList.Add(WCGGGUIWndReplayOpponentTeam.instance);
	}
}
