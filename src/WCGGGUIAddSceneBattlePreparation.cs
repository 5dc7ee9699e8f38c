/*
 * Holds the pre-battle state: the player's side and the enemy side, built from either room
 * message, and a countdown shown before the start. An operation serial is raised on entering, on
 * quitting, after the versus display and on each new start time. A countdown task shows nothing if
 * the serial has moved on since it was scheduled. Entering loads the preparation window, whose
 * callback shows it and plays the versus display that marks the scene initialised.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;
using ZALSALIO.p002_MatchOp;

// 战斗准备场景
public class WCGGGUIAddSceneBattlePreparation : _AWCGBasicAdditionUIScene
{
	private int	_m_iOpSerialize;
	private double _m_dStartTime;
	private int	_m_iShowTimeCount;
	private WCGMatchCampPlayerData	_m_dSelfCamp;
	private WCGMatchCampPlayerData	_m_dEnemyCamp;
	
	public WCGGGUIAddSceneBattlePreparation() : base()
	{
		_m_iOpSerialize	= 1;
		_m_dStartTime	= Time.unscaledTime;
		_m_iShowTimeCount	= 3;
	}
	public WCGMatchCampPlayerData selfCamp
	{
		get
		{
			return _m_dSelfCamp ;
		}
	}

	public WCGMatchCampPlayerData enemyCamp
	{
		get
		{
			return _m_dEnemyCamp ;
		}
	}

	/// <summary>
	/// 设置常规房间玩家的阵营数据
	/// </summary>
    public void setMatchCampData(ZALSALIO_002_010_RetNormalRoomInfo _msg)
    {
        WCGDungeonRefObj dungeonRefObj = WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.getRef(_msg.getDungeonId());
        if (dungeonRefObj == null)
        {
            Debug.LogError("Can not find dungeon! dungeon id: " + _msg.getDungeonId());
            return;
        }
        WCGMapRefObj mapRefObj = WCGSingleton<WCGRefCoreMgr>.instance.mapMap.getRef(dungeonRefObj.mapId);
        if (null == mapRefObj)
        {
            return;
        }

        // The self camp is the map camp containing the player's own group. Room users whose group
        // is in that camp go to selfInfotln and users in other camps to enemyInfotln; users whose
        // group is in no camp are left out.
        List<ZALSALIO_002_010_NormalRoomUserInfo> selfInfotln = new List<ZALSALIO_002_010_NormalRoomUserInfo>();
        List<ZALSALIO_002_010_NormalRoomUserInfo> enemyInfotln = new List<ZALSALIO_002_010_NormalRoomUserInfo>();

        WCGCampObj campObj = null;

        ZALSALIO_002_010_NormalRoomUserInfo roomUserInfo = null;
        ZALSALIO_002_010_NormalRoomUserInfo userInfo = null;

        //取得我自己
        for (int usernum = 0; usernum < _msg.getUserInfo().Count; usernum++)
        {
            roomUserInfo = _msg.getUserInfo()[usernum];
            if (roomUserInfo == null)
            {
                continue;
            }
            if (roomUserInfo.getUid() == WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID)
            {
                userInfo = roomUserInfo;
                break;
            }
        }

        for (int i = 0; i < mapRefObj.camp_list.Count; i++)
        {
            campObj = mapRefObj.camp_list[i];
            if (campObj == null)
            {
                continue;
            }

            //确定我方和敌方
            bool isSelf = false;

            for (int groupnum = 0; groupnum < campObj.group_list.Count; groupnum++)
            {
                if (campObj.group_list[groupnum] == userInfo.getGroupId())
                {
                    isSelf = true;
                    break;
                }
            }

            // Example: with camps {1,2} and {3,4} and own group 2, users in groups 1 and 2 go to
            // self, and users in groups 3 and 4 go to enemy.
            for (int usernum = 0; usernum < _msg.getUserInfo().Count; usernum++)
            {
                roomUserInfo = _msg.getUserInfo()[usernum];
                if (roomUserInfo == null)
                {
                    continue;
                }

                //确定我方和敌方
                if (campObj.group_list.Contains(roomUserInfo.getGroupId()))
                {
                    if (isSelf)
                        selfInfotln.Add(roomUserInfo);
                    else
                        enemyInfotln.Add(roomUserInfo);
                }
            }
        }

        _m_dSelfCamp = new WCGMatchCampPlayerData(selfInfotln);
        _m_dEnemyCamp = new WCGMatchCampPlayerData(enemyInfotln);
    }
	
	/// <summary>
	/// 设置匹配准备确认房间玩家的阵营数据
	/// </summary>
    public void setMatchCampData(ZALSALIO_002_020_OnMatchConfirmInfoUpdate _msg)
    {
        // Each player list becomes camp data stored by its own isSelfCamp flag; if both lists give
        // the same answer, list B replaces list A and the other side keeps its earlier value.
        WCGMatchCampPlayerData campData = new WCGMatchCampPlayerData(_msg.getPlayerListA());
        if (campData.isSelfCamp)
        {
            _m_dSelfCamp = campData;
        }
        else
        {
            _m_dEnemyCamp = campData;
        }
        campData = new WCGMatchCampPlayerData(_msg.getPlayerListB());

        if (campData.isSelfCamp)
        {
            _m_dSelfCamp = campData;
        }
        else
        {
            _m_dEnemyCamp = campData;
        }
    }

    /// <summary>
    /// Appends without clearing. A map camp's groups go to the first list if any group's team
    /// player is the current player, otherwise to the second; groups with no team in the battle are
    /// dropped.
    /// </summary>
    public void getCampGroupList(List<int> _campGroupIds_1, List<int> _enemyCamp)
    {
        WCGBattleMgr battleMgr = _AWCGGStageBattle.instance.BattleMgr;
        WCGCampObj campObj = null;
        WCGBattleTeam battleTeam = null;
        List<int> tmpList = new List<int>();

        for (int i = 0; i < battleMgr.MapRef.camp_list.Count; i++)
        {
            campObj = battleMgr.MapRef.camp_list[i];
            tmpList.Clear();
            bool isSelf = false;

            for (int j = 0; j < campObj.group_list.Count; j++)
            {
                int groupID = campObj.group_list[j];
                battleTeam = battleMgr.GetTeam(groupID);
                if (battleTeam == null)
                {
                    continue;
                }

                tmpList.Add(groupID);

                if (battleTeam.Player.isCurPlayer)
                {
                    isSelf = true;
                }
            }

            if (isSelf)
            {
                _campGroupIds_1.AddRange(tmpList);
            }
            else
            {
                _enemyCamp.AddRange(tmpList);
            }
        }
    }

    /// <summary>
    /// The voice room of the player's camp in this battle, the same for every player of the camp:
    /// its smallest player uid.
    /// </summary>
    public string groupId
    {
        get
        {
            // Zero means nothing found yet, and AI players are skipped. With non-AI uids 205 and
            // 130 the result is "battle130"; with none, or with no self camp data, it is
            // "battle0".
            long minUid = 0;
            for (int i = 0; _m_dSelfCamp != null && i < _m_dSelfCamp.playerList.Count; i++)
            {
                if (!_m_dSelfCamp.playerList[i].IsAI && (minUid == 0 || _m_dSelfCamp.playerList[i].UID < minUid))
                    minUid = _m_dSelfCamp.playerList[i].UID;
            }
            return "battle" + minUid;
        }
    }

    public int opSerialeze
	{
		get
		{
			return _m_iOpSerialize;
		}
	}
	
	public int showTimeCount
	{
		get
		{
			return _m_iShowTimeCount;
		}
	}

	protected override void _onEnterScene ()
	{
		addOpSerialize();
		WCGGGUIWndBattlePreparation.instance.load(_battlePreparationInited);
	}
	
	protected override void _onQuitScene ()
	{
		addOpSerialize();
		WCGGGUIWndBattlePreparation.instance.discard();
	}

	protected void _battlePreparationInited()
	{
		WCGGGUIWndBattlePreparation.instance.showWnd();
		WCGGGUIWndBattlePreparation.instance.showVSInfo(setSceneInited);
		addOpSerialize();
	}
	
	protected override void _onSceneInited ()
	{
		
	}
	
	public void addOpSerialize()
	{
		_m_iOpSerialize ++;
	}

	/// <summary>
	/// Takes the remaining time in milliseconds and delays the countdown task so its display begins
	/// showTimeCount seconds before the start time.
	/// </summary>
	public void setStartTime(long _startTimeLeftMS)
	{
		_m_dStartTime	= Time.unscaledTime + (double)_startTimeLeftMS/1000.0;
		// Over 4000 ms it shows 3; otherwise it shows the whole seconds left, truncated: 2500
		// gives 2 and exactly 4000 gives 4.
		_m_iShowTimeCount	= (_startTimeLeftMS > 4000)? 3: (int)(_startTimeLeftMS / 1000);
		addOpSerialize();
		// The delay is remaining seconds minus showTimeCount, because the unscaled time terms
		// cancel within one call. 10000 ms gives 10 - 3 = 7 s, 2500 ms gives 2.5 - 2 = 0.5 s and
		// 4000 ms gives 0 s.
		ALMonoTaskMgr.instance.addMonoTask(new WCGBattleTimeCountShowTask(_m_iOpSerialize), (float)(_m_dStartTime - Time.unscaledTime - this._m_iShowTimeCount));
	}

	public class WCGBattleTimeCountShowTask : _IALBaseMonoTask
	{
		private int	_m_iOpSerialize;

		public WCGBattleTimeCountShowTask(int _opSerialize)
		{
			_m_iOpSerialize	= _opSerialize;
		}
		
		public void	deal()
		{
			// A stale task returns here: a later addOpSerialize call means an enter, a quit, the
			// versus display or a newer start time came after scheduling.
			if(this._m_iOpSerialize != WCGSingleton<WCGGGUIAddSceneBattlePreparation>.instance.opSerialeze)
				return;
			WCGGGUIWndBattlePreparation.instance.showTimeCount(WCGSingleton<WCGGGUIAddSceneBattlePreparation>.instance.showTimeCount);
		}
	}
}
