/*
 * Keeps the unlock state of game functions and dungeons for the player, built from reference
 * tables and refreshed as the player's level changes. init copies every non-null function-unlock
 * and dungeon row into data entries, records the player's level and subscribes to level-up and
 * card-atlas messages. On either message each entry rechecks its state against the stored level. A
 * level-up also shows the unlock scene while the main UI stage is active, and a card change
 * broadcasts ON_UNLOCK_STATE_CHANGE. Lookups scan the function list and use the first entry of the
 * given type.
 */
using UnityEngine;
using System.Collections.Generic;

public class WCGUnlockFuncMgr : WCGSingleton<WCGUnlockFuncMgr>
{
	/// <summary>
	/// Scratch references reused by every loop; they hold the last entry visited and carry no
	/// meaning between calls.
	/// </summary>
	private WCGUnlockFuncData _m_dTempUnLockFuncRef;
	private WCGUnlockDungeonData _m_dTempUnlockMapRef;
	private List<WCGUnlockFuncData> _m_lUnlockFuncRefList = new List<WCGUnlockFuncData> ();
	private List<WCGUnlockDungeonData> _m_lUnlockMapRefList = new List<WCGUnlockDungeonData> ();
	/// <summary>
	/// Level used for all state checks; set by init and by each level-up message, reset to 0 by
	/// clear.
	/// </summary>
	private int _m_iPlayerLevel = 0;
	/// <summary>
	/// Result buffer reused by getNeedShowFuncData and cleared at the start of each call.
	/// </summary>
	private List<WCGUnlockBaseData> _m_lAllNeedShowData = new List<WCGUnlockBaseData>();

	private bool _m_bIsInit = false;
	public WCGUnlockFuncMgr()
	{
	}

    // 获取功能解锁类型
	public EWCGUnlockType getUnlockType (EWCGLockFuncType _lockFuncType)
	{
        if (_m_lUnlockFuncRefList == null)
        {
            return EWCGUnlockType.NONE;
        }
        for (int i = 0; i < _m_lUnlockFuncRefList.Count; i++)
        {
            _m_dTempUnLockFuncRef = _m_lUnlockFuncRefList[i];
            if (_m_dTempUnLockFuncRef == null)
            {
                continue;
            }
            if (_m_dTempUnLockFuncRef.UnlockFuncType == _lockFuncType)
            {
                return _m_dTempUnLockFuncRef.UnlockType;
            }
        }
        return EWCGUnlockType.NONE;
	}

	public bool isUnlock (EWCGLockFuncType _lockFuncType)
	{
		// With no matching entry getUnlockType gives NONE, so an unknown function counts as
		// locked.
		EWCGUnlockType lock_type = getUnlockType(_lockFuncType);
		return (lock_type == EWCGUnlockType.FIRST_UNLOCK) || (lock_type == EWCGUnlockType.UNLOCK)
			|| (lock_type == EWCGUnlockType.FIRST_UNLOCK_UNCLICK);
	}

	public void init ()
	{
		// A second call returns at once, so the tables are read and the handlers registered once
		// until clear resets the flag.
		if (_m_bIsInit)
		{
			return;
		}
		
		_m_bIsInit = true;
        _m_lUnlockFuncRefList.Clear();
        _m_lUnlockMapRefList.Clear();

		int _tot_count = WCGSingleton<WCGRefCoreMgr>.instance.functionUnlockMap.refList.Count;
        WCGUnlockFuncRefObj _r_ref;
		for (int i = 0; i < _tot_count; i++)
		{
			_r_ref = WCGSingleton<WCGRefCoreMgr> .instance.functionUnlockMap.refList[i];
			if (_r_ref == null)
			{
				continue;
			}
            _m_lUnlockFuncRefList.Add(new WCGUnlockFuncData(_r_ref.name, _r_ref.funcIcon, _r_ref.lv_unlock, _r_ref.lv_show, _r_ref.unlock_func_type, _r_ref.condition, _r_ref.unlock_condition_tip));
		}
		WCGDungeonRefObj _tr_ref;
		_tot_count = WCGSingleton<WCGRefCoreMgr>.instance.dungeonRefList.Count;
		for (int i = 0; i < _tot_count; i++)
		{
			_tr_ref = WCGSingleton<WCGRefCoreMgr> .instance.dungeonRefList[i];
			if (_tr_ref == null)
			{
				continue;
			}
			_m_lUnlockMapRefList.Add(new WCGUnlockDungeonData(_tr_ref.id, _tr_ref.dungeon_name, _tr_ref.dungeon_icon, _tr_ref.dungeon_unlock_level));
		}
		// The level is read here because later changes arrive only through ON_LEVEL_UP; init does
		// not call _updateUnlockState, so states stay as constructed until updateUnlockState or a
		// message runs.
		_m_iPlayerLevel = (int)(WCGSingleton<WCGPlayerMgr>.instance.playerInfo [EWCGPlayerParam.LEVEL]);
		WinMsg.RegisterMsg(WinMsgType.ON_LEVEL_UP, new BroadcastCallBack(_onPlayerInfoChg));
        WinMsg.RegisterMsg(WinMsgType.CARD_ATLAS_STATE_CHANGE, new BroadcastCallBack(_onCardInfoChg));
	}

	// 外部获取数据
	public int getUnlockLevel (EWCGLockFuncType _type)
	{
        for (int i = 0; i < _m_lUnlockFuncRefList.Count; i++)
        {
            _m_dTempUnLockFuncRef = _m_lUnlockFuncRefList[i];
            if (_m_dTempUnLockFuncRef == null)
            {
                continue;
            }
            if (_m_dTempUnLockFuncRef.UnlockFuncType == _type)
            {
                return _m_dTempUnLockFuncRef.UnlockLevel;
            }
        }
		// A function with no entry has unlock level 0.
		return 0;
	}

	public string getUnlockTip (EWCGLockFuncType _type)
	{
        if (_m_lUnlockFuncRefList == null)
        {
            return null;
        }
        for (int i = 0; i < _m_lUnlockFuncRefList.Count; i++)
        {
            _m_dTempUnLockFuncRef = _m_lUnlockFuncRefList[i];
            if (_m_dTempUnLockFuncRef == null)
            {
                continue;
            }
            if (_m_dTempUnLockFuncRef.UnlockFuncType == _type)
            {
                return _m_dTempUnLockFuncRef.LockTip;
            }
        }
		return null;
	}

    // 更新解锁数据
	public void _updateUnlockState ()
	{
		for (int i = 0; i < _m_lUnlockFuncRefList.Count; i++)
		{
			_m_dTempUnLockFuncRef = _m_lUnlockFuncRefList[i];
			if (_m_dTempUnLockFuncRef == null)
			{
				continue;
			}
			// Each function entry rechecks its state against the stored player level, and dungeon
			// entries follow in the second loop.
			_m_dTempUnLockFuncRef.checkState(_m_iPlayerLevel);
		}
		for (int i = 0; i < _m_lUnlockMapRefList.Count; i++)
		{
			_m_dTempUnlockMapRef = _m_lUnlockMapRefList[i];
			if (_m_dTempUnlockMapRef == null)
			{
				continue;
			}
			_m_dTempUnlockMapRef.checkState(_m_iPlayerLevel);
		}
	}
	public EWCGUnlockType GetFuncLockType(EWCGLockFuncType _unlockFuncType)
	{
		for (int i = 0; i < _m_lUnlockFuncRefList.Count; i++)
		{
			_m_dTempUnLockFuncRef = _m_lUnlockFuncRefList[i];
			if (_m_dTempUnLockFuncRef == null)
			{
				continue;
			}
			if (_m_dTempUnLockFuncRef.UnlockFuncType == _unlockFuncType)
			{
				return _m_dTempUnLockFuncRef.UnlockType;
			}
		}
		// Unlike getUnlockType, a function with no entry is reported as UNLOCK here.
		return EWCGUnlockType.UNLOCK;
	}

	public void updateUnlockState ()
	{
		_updateUnlockState();
	}

	private void _onPlayerInfoChg (params object[] _objs)
	{
		if (_objs == null || _objs.Length < 1)
		{
			return;
		}
		WCGPlayerInfo _info = _objs[0] as WCGPlayerInfo;
		// The new level comes from the first message argument, read as a WCGPlayerInfo.
		_m_iPlayerLevel = (int)_info [EWCGPlayerParam.LEVEL];
		_updateUnlockState();
		// The scene is shown only after the states are updated, so it sees the unlocks for the new
		// level.
		_checkShowsEnable();
	}
    private void _onCardInfoChg(params object[] _objs)
    {
        _updateUnlockState();
        WinMsg.SendMsg(WinMsgType.ON_UNLOCK_STATE_CHANGE);
    }

	private void _checkShowsEnable ()
	{
		if (_ATWCGBasicGameStage.curWCGGameStageType == EWCGUIStageType.MAIN)
		{
			_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneUnlockFuncShow>.instance.showScene (null, 0L);
		}
	}

    // 首次显示
	public void firstClickDown (EWCGLockFuncType _lockFuncType)
	{
        if (_m_lUnlockFuncRefList == null)
        {
            return;
        }
		for (int i = 0; i < _m_lUnlockFuncRefList.Count; i++)
		{
			_m_dTempUnLockFuncRef = _m_lUnlockFuncRefList[i];
			if (_m_dTempUnLockFuncRef == null)
			{
				continue;
			}
			// Every matching entry is marked, not just the first, unlike the lookups above.
			if (_m_dTempUnLockFuncRef.UnlockFuncType == _lockFuncType)
			{
				_m_dTempUnLockFuncRef.setClickDown();
			}
		}
	}
	public void afterFirstUnlockShowDeal (EWCGLockFuncType _lockFuncType, float _delatTime)
	{
        if (_m_lUnlockFuncRefList == null)
        {
            return;
        }
		for (int i = 0; i < _m_lUnlockFuncRefList.Count; i++)
		{
			_m_dTempUnLockFuncRef = _m_lUnlockFuncRefList[i];
			if (_m_dTempUnLockFuncRef == null)
			{
				continue;
			}
			if (_m_dTempUnLockFuncRef.UnlockFuncType == _lockFuncType)
			{
				_m_dTempUnLockFuncRef.setFirsUnlockShow(_delatTime);
			}
		}
	}

	public void firstClickDown (long _mapID)
	{
        if (_m_lUnlockMapRefList == null)
        {
            return;
        }
		for (int i = 0; i < _m_lUnlockMapRefList.Count; i++)
		{
			_m_dTempUnlockMapRef = _m_lUnlockMapRefList[i];
			if (_m_dTempUnlockMapRef == null)
			{
				continue;
			}
			// Dungeon entries are matched by id instead of by function type.
			if (_m_dTempUnlockMapRef.DungeonID == _mapID)
			{
				_m_dTempUnlockMapRef.setClickDown();
			}
		}
	}
	/// <summary>
	/// An entry is returned when its unlock level equals _level; functions also need
	/// ConditionEnable, and dungeons must be in FIRST_UNLOCK. The same list object is returned each
	/// time, so the next call empties what a caller holds.
	/// </summary>
	public List<WCGUnlockBaseData> getNeedShowFuncData (long _level)
	{
        if (_m_lAllNeedShowData == null)
        {
            return null;
        }
        _m_lAllNeedShowData.Clear();
        if (_m_lUnlockFuncRefList != null)
        {
            for (int i = 0; i < _m_lUnlockFuncRefList.Count; i++)
            {
                _m_dTempUnLockFuncRef = _m_lUnlockFuncRefList[i];
                if (_m_dTempUnLockFuncRef == null)
                {
                    continue;
                }
                if (_m_dTempUnLockFuncRef.UnlockLevel == _level && _m_dTempUnLockFuncRef.ConditionEnable)
                {
					_m_lAllNeedShowData.Add(_m_dTempUnLockFuncRef);
                }
            }
        }
		if (_m_lUnlockMapRefList != null)
		{
			for (int i = 0; i < _m_lUnlockMapRefList.Count; i++)
			{
				_m_dTempUnlockMapRef = _m_lUnlockMapRefList[i];
				if (_m_dTempUnlockMapRef == null)
				{
					continue;
				}
				if (_m_dTempUnlockMapRef.UnlockType == EWCGUnlockType.FIRST_UNLOCK && _m_dTempUnlockMapRef.UnlockLevel == _level)
				{
					_m_lAllNeedShowData.Add(_m_dTempUnlockMapRef);
				}
			}
		}
		return _m_lAllNeedShowData;
	}


	public void clear ()
	{
		_m_lUnlockFuncRefList.Clear ();
		_m_dTempUnLockFuncRef = null;
		// Resetting the flag lets the next init rebuild the lists and register the message
		// handlers again.
		_m_bIsInit = false;
		_m_iPlayerLevel = 0;
		WinMsg.UnregisterMsg(WinMsgType.ON_LEVEL_UP, new BroadcastCallBack(_onPlayerInfoChg));
		WinMsg.UnregisterMsg(WinMsgType.CARD_ATLAS_STATE_CHANGE, new BroadcastCallBack(_onCardInfoChg));

	}
}
