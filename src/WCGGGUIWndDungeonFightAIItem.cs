/*
 * Dungeon list entry that starts a test PVE fight against AI players. init stores the group id and
 * builds a PVEAiPlayerInfo for each usable AI entry. A click on the map button passes that id and
 * list to _onPVETestFight when a dungeon reference is set. init needs _onWndInitDone to have run
 * first, since that method creates the list.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndDungeonFightAIItem : _ATWCGGGUIWndDungeonItem<WCGGGUIMonoBaseDungeonItem>
{
	private int _m_iGroupId;

	private List<PVEAiPlayerInfo> _m_lAiPlayerInfoList;

	/// <summary>
	/// Counter added to the account UID to give each AI a distinct id; it is never reset, so ids
	/// keep rising across init calls.
	/// </summary>
	private int _m_iCurUid;

	public WCGGGUIWndDungeonFightAIItem(WCGGGUIMonoBaseDungeonItem _wnd)
		: base(_wnd)
	{
	}

	protected override void _onWndInitDone()
	{
		ALUGUICommon.combineBtnClick(base.wnd.btn_map, _onClickFightAIBtn);
		_m_lAiPlayerInfoList = new List<PVEAiPlayerInfo>();
	}

	private void _onClickFightAIBtn(GameObject _go)
	{
		if (_m_drDungeonRef != null)
		{
			_onPVETestFight(_m_iGroupId, _m_lAiPlayerInfoList);
		}
	}

	public void init(int _groupID, List<AIplayerInfo> _playerInfo)
	{
		_m_iGroupId = _groupID;
		if (_playerInfo == null)
		{
			return;
		}
		// Null entries, and entries whose aiID has no AI record, are skipped without using an id;
		// accepted entries are appended to the existing list.
		int i = 0;
		while (i < _playerInfo.Count)
		{
			AIplayerInfo aiPlayer = _playerInfo[i];
			if (aiPlayer == null)
			{
				i++;
				continue;
			}
			WCGAIRefObj aiRef = WCGSingleton<WCGRefCoreMgr>.instance.aiMap.getRef(aiPlayer.aiID);
			if (aiRef == null)
			{
				i++;
				continue;
			}
			// For example, with UID 1000 and a fresh counter, the first two accepted AIs get ids
			// 1001 and 1002.
			_m_lAiPlayerInfoList.Add(new PVEAiPlayerInfo(WCGSingleton<WCGAccountMgr>.instance.UID + (++_m_iCurUid), aiPlayer.raceID, aiPlayer.groupID, aiRef.difficulty, aiRef.auto_battle_id, WCGAiPlayer.transformDateList(aiRef.normal_actor_info), WCGAiPlayer.transformDateList(aiRef.hero_actor_info)));
			i++;
		}
	}
}
