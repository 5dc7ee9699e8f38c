/*
 * Shows battle face objects on the battle face window. Face resources load through
 * WCGGBattleAddFaceLoadInfo objects cached by the resource's index name, so a repeated face reuses
 * its loader instead of creating another. Quitting discards every cached loader, clears the cache
 * and discards the window.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

// 场上右侧系统ui窗口
public class WCGGGUIAddSceneBattleRaceFace : _AWCGBasicAdditionUIScene
{
	private Dictionary<string, WCGGBattleAddFaceLoadInfo>	_m_dicFaceLoadInfoDic;

	public WCGGGUIAddSceneBattleRaceFace():base()
	{
		_m_dicFaceLoadInfoDic = new Dictionary<string, WCGGBattleAddFaceLoadInfo>();
	}

	protected override void _onEnterScene()
	{
		WCGGGUIWndBattleFace.instance.load(setSceneInited);
	}
	
	protected override void _onQuitScene()
	{
		foreach (WCGGBattleAddFaceLoadInfo loadInfo in _m_dicFaceLoadInfoDic.Values)
		{
			if (loadInfo != null)
			{
				loadInfo.discard();
			}
		}

		_m_dicFaceLoadInfoDic.Clear();

        WCGGGUIWndBattleFace.instance.discard();
	}
	
	protected override void _onSceneInited()
	{
		WCGGGUIWndBattleFace.instance.showWnd();
	}

	public void load(WCGBattleFaceResPathInfo _pathInfo, System.Action _doneDelegate)
	{
		if(null == _pathInfo)
		{
			return;
		}

		// The same index name means the same loader; a repeated request calls load again on the
		// existing loader with its new done delegate.
		string	mapIndexName	= _pathInfo.makeIndexName();

		if (_m_dicFaceLoadInfoDic.ContainsKey(mapIndexName))
		{
			_m_dicFaceLoadInfoDic[mapIndexName].load(_doneDelegate);
		}
		else
		{
			WCGGBattleAddFaceLoadInfo loadInfo = new WCGGBattleAddFaceLoadInfo(_pathInfo);
			_m_dicFaceLoadInfoDic.Add(mapIndexName, loadInfo);
			loadInfo.load(_doneDelegate);
		}
	}

	public void showAddFaceObj(int _groupId, long _faceId, WCGRaceRefObj _raceRef)
	{
		if (_raceRef == null)
		{
			return;
		}

		WCGFaceInBattleRefObj faceRefObj = _raceRef.getRaceFace(_faceId);

		if (null == faceRefObj)
		{
			Debug.LogError("找不到faceId: " + _faceId + " 的WCGFaceInBattleRefObj! raceId:  " + _raceRef.raceId);
			return;
		}

		// Looks up or creates the cached loader as load does. Once the loader reports done, the
		// face is added for the group together with the loader itself, whose goFace can be null
		// after a failed load.
		string mapIndexName = faceRefObj.face_res.makeIndexName();
		WCGGBattleAddFaceLoadInfo faceLoadInfo = null;

		if (_m_dicFaceLoadInfoDic.ContainsKey(mapIndexName))
		{
			faceLoadInfo = _m_dicFaceLoadInfoDic[mapIndexName];
		}
		else
		{
			faceLoadInfo = new WCGGBattleAddFaceLoadInfo(faceRefObj.face_res);
			_m_dicFaceLoadInfoDic.Add(mapIndexName, faceLoadInfo);
		}

        faceLoadInfo.load(() =>
        {
            WCGGGUIWndBattleFace.instance.addNewFace(_groupId, _faceId, faceLoadInfo);
        });
	}
}
