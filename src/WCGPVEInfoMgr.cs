/*
 * Builds the campaign's chapter and level model from the reference tables and keeps the player's
 * progress in it. preInit must run first: it makes one chapter object per chapter reference,
 * attaches each level to its chapter and sorts them. init then marks the server's cleared levels
 * and picks the chapter to show, and updateLevelState moves progress forward after each win.
 * enterPVELevel records the level being played, which commitPVEBattle, PlayAgain, PlayNextLevel
 * and GetContinueState all read later. UI code listens through three delegate properties fired by
 * chgChaperIndex, showLevelDetail and the state flow.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 推图系统管理
/// </summary>
public class WCGPVEInfoMgr : WCGSingleton<WCGPVEInfoMgr>
{
    /// <summary>
    /// 章节信息列表
    /// </summary>
    private List<WCGPVEChaperInfo> _m_lChaperInfoList;
    /// <summary>
    /// 当前章节
    /// </summary>
    private WCGPVEChaperInfo _m_cCurChaperInfo;
    /// <summary>
    /// 当前关卡
    /// </summary>
    private WCGPVELevelInfo _m_CurLevelInfo;
    /// <summary>
    /// 当前的 UID
    /// </summary>
    private int _m_iCurUid;

    /// <summary>
    /// 临时变量
    /// </summary>
    private WCGPVEChaperInfo _m_cChaperTemp;
    /// <summary>
    /// 推图涉及AI的引用表，临时存储AI列表
    /// </summary>
    private List<WCGAIRefObj> _m_lAiRefInfoTempList = new List<WCGAIRefObj>();

    /// <summary>
    /// 关卡状态的改变，参数  LevelId  ，参数  FIGHT_LEVEL_STATE
    /// </summary>
    private Action<long, WCGPVEFightLevelState> _m_aPVEFightLevelStateChg;

    /// <summary>
    /// 章节改变
    /// </summary>
    private Action<WCGPVEChaperInfo> _m_aPVEFightChaperChg;

    /// <summary>
    /// 关卡改变
    /// </summary>
    private Action<WCGPVELevelInfo> _m_aPVEFightLevelChg;

    /// <summary>
    /// 推图引用概要信息
    /// </summary>
    private WCGPVELevelRefObj tempLevelRef;
    /// <summary>
    /// 章节引用概要信息
    /// </summary>
    private WCGPVEChaperRefObj tempChaperRef;
    /// <summary>
    /// 章节信息
    /// </summary>
    private WCGPVEChaperInfo tempChaperInfo;

    /// <summary>
    /// 构造 数据信息结构 
    /// </summary>
    public WCGPVEInfoMgr()
    {
        // Chapters are only appended by _preinitChaperInfo, so the list stays empty until preInit
        // runs.
        _m_lChaperInfoList = new List<WCGPVEChaperInfo>();
        _m_aPVEFightLevelStateChg = null;
    }

    /// <summary>
    /// 关卡状态的改变，参数  LevelId  ，参数  FIGHT_LEVEL_STATE
    /// </summary>
    public Action<long, WCGPVEFightLevelState> PVEFightLevelStateChg
    {
        get { return _m_aPVEFightLevelStateChg; }
        // The setter replaces the stored delegate, so a plain assignment drops every earlier
        // handler; += on the property keeps them because it reads, combines and writes back.
        set { _m_aPVEFightLevelStateChg = value; }
    } 

    /// <summary>
    /// 章节改变
    /// </summary>
    public Action<WCGPVEChaperInfo> PVEFightChaperChg
    {
        get { return _m_aPVEFightChaperChg; }
        // Invoked by chgChaperIndex with the chapter to display.
        set { _m_aPVEFightChaperChg = value; }
    }

    /// <summary>
    /// 关卡改变
    /// </summary>
    public Action<WCGPVELevelInfo> PVEFightLevelChg
    {
        get { return _m_aPVEFightLevelChg; }
        // Invoked by showLevelDetail; the argument is null when the level id is unknown.
        set { _m_aPVEFightLevelChg = value; }
    }

    /// <summary>
    /// 早初始化配置
    /// </summary>
    public void preInit()
    {
        // Order matters: levels are attached by looking up their chapter, so chapters must exist
        // first, and sorting only makes sense after every level has been added.
        _preinitChaperInfo();
        _preinitChaperLevelInfo();
        _preSortAlllevel();
    }

    /// <summary>
    /// 预初始化章节信息
    /// </summary>
    private void _preinitChaperInfo()
    {
        if (null == _m_lChaperInfoList)
        {
            return;
        }
        // Null entries are skipped, so the list holds one chapter per non-null reference.
        List<WCGPVEChaperRefObj> lChaperList = WCGSingleton<WCGRefCoreMgr>.instance.pveChaperMap.getAllRefList();
        if (null == lChaperList)
        {
            return;
        }

        for (int i = 0;i < lChaperList.Count;i ++)
        {
            tempChaperRef = lChaperList[i];
            if (null == tempChaperRef)
            {
                continue;
            }
            _m_lChaperInfoList.Add(new WCGPVEChaperInfo(tempChaperRef));
        }

        // Sorts ascending by ChaperID through WCGPVEChaperInfo.CompareTo. The first/last flags are
        // set on the sorted order: with ids 1002, 1000 and 1001 the flags land on 1000 and 1002. A
        // single chapter gets both flags.
        _m_lChaperInfoList.Sort();
        if (_m_lChaperInfoList.Count > 0)
        {
            _m_lChaperInfoList[0].IsFirst = true;
            _m_lChaperInfoList[_m_lChaperInfoList.Count - 1].IsLast = true;
        }
    }

    /// <summary>
    /// 预初始化章节推图信息
    /// </summary>
    private void _preinitChaperLevelInfo()
    {
        List<WCGPVELevelRefObj> lLevelList = WCGSingleton<WCGRefCoreMgr>.instance.pveLevelMap.getAllRefList();
        if (null == lLevelList)
        {
            return;
        }

        for (int i = 0;i < lLevelList.Count;i ++)
        {
            tempLevelRef = lLevelList[i];
            if (null == tempLevelRef)
            {
                continue;
            }

            // A level whose chaper_id matches no chapter is built into nothing and dropped at the
            // check below.
            tempChaperInfo = getChaper(tempLevelRef.chaper_id);

            // 放置推图涉及AI列表
            _m_lAiRefInfoTempList.Clear();
            // The shared temp list is cleared for each level. Its contents are copied into a new
            // list for the level, so levels never share one list. getRef results are added as
            // returned, even null ones; enterPVELevel skips those later.
            for (int j = 0; j < tempLevelRef.ai_id_list.Count; j++)
            {
                _m_lAiRefInfoTempList.Add(WCGSingleton<WCGRefCoreMgr>.instance.aiMap.getRef(tempLevelRef.ai_id_list[j]));
            } 


            if (null != tempChaperInfo && null != tempChaperInfo.LevelInfoList)
            {
                // Levels are added in reference-table order here; _preSortAlllevel later reorders
                // each chapter by LevelIndex.
                tempChaperInfo.LevelInfoList.Add(
                    new WCGPVELevelInfo(tempLevelRef,
                        ItemData.transfromUnifromInfo(tempLevelRef.rewardId), new List<WCGAIRefObj>(_m_lAiRefInfoTempList)));
            }
        }
    }

    /// <summary>
    /// 排序所有信息
    /// </summary>
    private void _preSortAlllevel()
    {
        if (null == _m_lChaperInfoList)
        {
            return;
        }
        for (int i = 0 ;i < _m_lChaperInfoList.Count;i ++)
        {
            _m_cChaperTemp = _m_lChaperInfoList[i];
            if (null == _m_cChaperTemp)
            {
                continue;
            }
            // Sorts by LevelIndex, so index 0 of a chapter is its lowest LevelIndex. init,
            // updateLevelState and PlayNextLevel rely on this when they treat [0] as the first
            // level.
            _m_cChaperTemp.sortLevel();
        }
    }

    /// <summary>
    /// 获取对应章节ID的信息
    /// </summary>
    /// <param name="_chaperID"> 章节ID </param>
    private WCGPVEChaperInfo getChaper(long _chaperID)
    {
        if (null == _m_lChaperInfoList)
        {
            return null;
        }
        for (int i = 0; i < _m_lChaperInfoList.Count; i++)
        {
            tempChaperInfo = _m_lChaperInfoList[i];
            if (null == tempChaperInfo)
            {
                continue;
            }
            // Linear scan; on duplicate ids the first chapter in the list wins.
            if (tempChaperInfo.ChaperID == _chaperID)
            {
                return tempChaperInfo;
            }
        }
        return null;
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="_LevelList">已完成的推图列表ID</param>
    public void init(List<long> _LevelList)
    {
        // A null list leaves every state untouched; an empty list means no progress yet.
        if (null == _LevelList)
        {
            return;
        }
        // 若没有进行过推图初始化，那么第一个章节第一个推图开启
        if (_LevelList.Count == 0)
        {
            // With no progress only the chapter with the fixed id 1000 gets its first level
            // opened. If that chapter is missing or empty the whole method returns, and no chapter
            // states are refreshed.
            _m_cCurChaperInfo = _getChaperInfo(1000);
            if (null == _m_cCurChaperInfo || _m_cCurChaperInfo.Count == 0)
            {
                return;
            }
            _m_cCurChaperInfo[0].FightLevelState = WCGPVEFightLevelState.CHALLENGE;
        }

        WCGPVEChaperInfo tempChaperInfo;
        WCGPVELevelInfo tempLevelInfo;

        for (int i = 0;i < _LevelList.Count;i ++)
        {
            // Ids matching no level are skipped. Every match is marked cleared before any chapter
            // is refreshed, so refreshState sees the full progress at once.
            tempLevelInfo = _getLevelInfo(_LevelList[i]);
            if (null == tempLevelInfo)
            {
                continue;
            }
            tempLevelInfo.FightLevelState = WCGPVEFightLevelState.CLEARANCE;
        }

        for (int i = 0;i < _m_lChaperInfoList.Count;i ++)
        {
            tempChaperInfo = _m_lChaperInfoList[i];
            if (null == tempChaperInfo)
            {
                continue;
            }
            // refreshState sets the chapter's state and current level from its levels' states, and
            // may promote a level that follows a cleared one to CHALLENGE.
            tempChaperInfo.refreshState();

            if (tempChaperInfo.ChaperState == WCGPVEChaperState.CHALLENGE)
            {
                if (null == _m_cCurChaperInfo)
                {
                    _m_cCurChaperInfo = tempChaperInfo;
                }
                else
                {
                    // Keeps the CHALLENGE chapter with the highest id. If chapters 1000 and 1003
                    // are both in CHALLENGE, 1003 becomes the chapter that chgChaperIndex() shows
                    // with no argument.
                    _m_cCurChaperInfo = tempChaperInfo.ChaperID > _m_cCurChaperInfo.ChaperID ? 
                        tempChaperInfo : _m_cCurChaperInfo;
                }
            }
        }

        tempChaperInfo = null;
        tempLevelInfo = null;
    }

    /// <summary>
    /// 获取对应章节ID的章节信息
    /// </summary>
    /// <param name="_chaperID"> 章节ID </param>
    private WCGPVEChaperInfo _getChaperInfo(long _chaperID)
    {
        if (null == _m_lChaperInfoList)
        {
            return null;
        }

        for (int i = 0;i < _m_lChaperInfoList.Count;i ++)
        {
            _m_cChaperTemp = _m_lChaperInfoList[i];
            if (null == _m_cChaperTemp)
            {
                continue;
            }
            if (_m_cChaperTemp.ChaperID == _chaperID)
            {
                return _m_cChaperTemp;
            }
        }
        return null;
    }

    /// <summary>
    /// 获取对应关卡ID的关卡信息
    /// </summary>
    /// <param name="_levelID"> 关卡ID </param>
    private WCGPVELevelInfo _getLevelInfo(long _levelID)
    {
        if (null == _m_lChaperInfoList)
        {
            return null;
        }

        for (int i = 0; i < _m_lChaperInfoList.Count; i++)
        {
            _m_cChaperTemp = _m_lChaperInfoList[i];
            if (null == _m_cChaperTemp)
            {
                continue;
            }
            for (int j = 0;j < _m_cChaperTemp.Count;j ++ )
            {
                // Returns the first level with this id across chapters in sorted order.
                if (_m_cChaperTemp[j].LevelID == _levelID)
                {
                    return _m_cChaperTemp[j];
                }
            }
        }
        return null;
    }

    /// <summary>
    /// 显示下一章节
    /// </summary>
    /// <param name="_chaperIndex"> 章节 index </param>
    public void showNextChaper(long _chaperIndex)
    {
        // FindIndex returns -1 for an unknown id. Clamp(-1 + 1) then gives index 0, so the first
        // chapter is shown.
        int iIndex = _m_lChaperInfoList.FindIndex(
            delegate(WCGPVEChaperInfo info)
            {
                return info.ChaperID == _chaperIndex;
            });
        // The clamp keeps the last chapter in place: with three chapters and the last one shown,
        // Clamp(3, 0, 2) gives 2.
        chgChaperIndex(_m_lChaperInfoList[Mathf.Clamp(iIndex + 1, 0, _m_lChaperInfoList.Count - 1)]);
    }

    /// <summary>
    /// 显示上一章节
    /// </summary>
    /// <param name="_chaperIndex"> 章节 index </param>
    public void showLastChaper(long _chaperIndex)
    {
        int iIndex = _m_lChaperInfoList.FindIndex(
            delegate(WCGPVEChaperInfo info)
            {
                return info.ChaperID == _chaperIndex;
            });
        // From the first chapter (index 0), Clamp(-1, 0, …) gives 0, so it stays on the first
        // chapter. An unknown id gives -2, which is also clamped to 0.
        chgChaperIndex(_m_lChaperInfoList[Mathf.Clamp(iIndex - 1, 0, _m_lChaperInfoList.Count)]);
    }

    /// <summary>
    /// 切换chaper， 不填参数 为选取服务器发来的推荐 chaper
    /// </summary>
    /// <param name="_chaperInfo"> 章节信息 </param>
    public void chgChaperIndex(WCGPVEChaperInfo _chaperInfo = null)
    {
        // A null argument falls back to the chapter chosen by init. The handler is called even
        // when both are null.
        _m_cChaperTemp = _chaperInfo == null ? _m_cCurChaperInfo : _chaperInfo;

        if (null != _m_aPVEFightChaperChg)
        {
            _m_aPVEFightChaperChg(_m_cChaperTemp);
        }
    }

    /// <summary>
    /// 请求关卡
    /// </summary>
    /// <param name="_LevelID"> 关卡ID </param>
    public void sendLevelReq(long _LevelID)
    {
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_009_LevelOp.make_002_ReqEnterPVELevel(_LevelID));
    }

    /// <summary>
    /// 提交战斗结果
    /// </summary>
    public void commitPVEBattle(int _res, int _useTime)
    {
        if (null == _m_CurLevelInfo)
        {
            return;
        }

        // The message takes the level id, then the time used, then the result, in a different
        // order from this method's parameters.
        WCGGSClientListener.instance.sendMesByLog(
            WCGGSWriter_009_LevelOp.make_003_ReqCommitPVEBattle(_m_CurLevelInfo.LevelID,
                _useTime, _res));
    }

    /// <summary>
    /// Req发送推图列表
    /// </summary>
    public void reqPVELevelList()
    {
        WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_009_LevelOp.make_001_ReqPVELevelList());
    }

    /// <summary>
    /// 进入推图关卡
    /// </summary>
    /// <param name="_levelID"> 推图关卡ID </param>
    public void enterPVELevel(long _levelID)
    {
        // The current level is replaced before any check below can return. A later commit, replay
        // or continue acts on this level even if entering stops early.
        _m_CurLevelInfo = _getLevelInfo(_levelID);
        if (null == _m_CurLevelInfo)
        {
            return;
        }

        WCGMapRefObj mapRef = null;
        // No dungeon reference means nothing is shown and no AI list is built.
        WCGDungeonRefObj dungenRef = WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.getRef(_m_CurLevelInfo.DungeonId);
        if (null == dungenRef)
        {
            return;
        }
        mapRef = WCGSingleton<WCGRefCoreMgr>.instance.mapMap.getRef(dungenRef.mapId);

        List<PVEAiPlayerInfo> aiPlayerInfoList = new List<PVEAiPlayerInfo>();
        if (null != _m_CurLevelInfo.AiInfoList)
        {
            WCGAIRefObj tempAiRefObj;
            for (int i = 0; i < _m_CurLevelInfo.AiInfoList.Count; i++)
            {
                tempAiRefObj = _m_CurLevelInfo.AiInfoList[i];
                if (null == tempAiRefObj)
                {
                    continue;
                }
                // Each AI gets the account UID plus an incremented counter. The counter is
                // private, only grows here and is never reset in this class, so AI ids from
                // successive entries do not repeat within one manager instance.
                aiPlayerInfoList.Add(new PVEAiPlayerInfo(
                    WCGSingleton<WCGAccountMgr>.instance.UID + (_m_iCurUid += 1),
                           tempAiRefObj.raceID,
                           tempAiRefObj.groupID,
                           tempAiRefObj.difficulty,
                           tempAiRefObj.auto_battle_id,
                           WCGAiPlayer.transformDateList(tempAiRefObj.normal_actor_info),
                           WCGAiPlayer.transformDateList(tempAiRefObj.hero_actor_info)));
            }
        }

        // The map check comes after the AI list is built; a missing map stops entry without any
        // scene change.
        if (null == mapRef)
        {
            return;
        }
        // 有指定选人设置
        if ((null != dungenRef.select_actor && dungenRef.select_actor.Count > 0)
                || (null != dungenRef.select_hero && dungenRef.select_hero.Count > 0)
                || dungenRef.select_race != 0)
        {
           
            WCGBattleTeamInfo _teamInfo = new WCGBattleTeamInfo();
            _teamInfo.setRaceId(dungenRef.select_race);
            _teamInfo.setActorIds(dungenRef.select_actor);
            _teamInfo.setHeroIds(dungenRef.select_hero);
            if (dungenRef.can_use_house)
            {
                // For house and bow tower, the first actor of that unit type for the team's race
                // is used; an empty or null list leaves that slot unset.
                List<WCGActorRefObj> houseList = WCGSingleton<WCGRefCoreMgr>.instance.getBattleRaceActors(_teamInfo.RaceId, EWCGActorUnitType.HOUSE);
                if(null != houseList && houseList.Count > 0)
                {
                    _teamInfo.setHouseActorId(houseList[0].id);
                }
            }
            if (dungenRef.can_use_bow)
            {
                List<WCGActorRefObj> bowList = WCGSingleton<WCGRefCoreMgr>.instance.getBattleRaceActors(_teamInfo.RaceId, EWCGActorUnitType.BOW_TOWER);
                
                if(null != bowList && bowList.Count > 0)
                {
                    _teamInfo.setBowTowerActorId(bowList[0].id);
                }
                
            }

            // The loading mist opens first. Its init callback starts the battle stage, and the
            // stage's own init callback closes the mist, so the mist covers the whole load.
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.enterScene();
             _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.regInitDelegate(
                    () =>
                    {
                        WCGGStageBattlePVE tempStage =
                            WCGGStageBattlePVE.enterBattleStage(mapRef.mapId, 
                                _teamInfo,
                                dungenRef,
                                dungenRef.cpt_lvl_extra_carry_list,
                                1,
                                aiPlayerInfoList);
                        tempStage.regInitDelegate(_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.quitScene);
                    });  
        }
        else
        {
            // In the team scene the player picks a team. The first delegate, the way back, returns
            // to the main scene's default view. The second starts the battle behind the loading
            // mist, as in the fixed-team path.
            _ATWCGBasicUIScene<WCGGUISceneTeam>.instance.EnterScene(dungenRef, delegate ()
            {
                _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterScene();
                _ATWCGBasicUIScene<WCGGUISceneMain>.instance.regEnterDelegate(_ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterDefaultView);
            }, 
                delegate (WCGBattleTeamInfo _teamInfo)
                {
                    _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.enterScene();
                    _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.regInitDelegate(
                    () =>
                    {
                        WCGGStageBattlePVE tempStage =
                            WCGGStageBattlePVE.enterBattleStage(mapRef.mapId, _teamInfo, dungenRef, dungenRef.cpt_lvl_extra_carry_list, 1, aiPlayerInfoList);
                        tempStage.regInitDelegate(_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.quitScene);
                    });
                }, true);
        }

        
    }

    /// <summary>
    /// 显示该关卡信息
    /// </summary>
    /// <param name="_levelID"> 关卡ID </param>
    public void showLevelDetail(long _levelID)
    {
        if (null != _m_aPVEFightLevelChg)
        {
            _m_aPVEFightLevelChg(_getLevelInfo(_levelID));
        }
    }

    /// <summary>
    /// 改变关卡状态，自动当前状态
    /// </summary>
    /// <param name="_levelID"> 关卡ID </param>
    public void updateLevelState(long _levelID)
    {
        // An unknown level id does nothing.
        WCGPVELevelInfo curLevel = _getLevelInfo(_levelID);
        if (null == curLevel)
        {
            return;
        }

        for (int i = 0;i < _m_lChaperInfoList.Count;i ++)
        {
            _m_cChaperTemp = _m_lChaperInfoList[i];
            if (null == _m_cChaperTemp)
            {
                continue;
            }
            if (_m_cChaperTemp.contansLevel(_levelID))
            {
                // chgCurLevelInfo only acts when this level is the chapter's current one. It marks
                // the level cleared, moves to the next level (or stays on the last) and refreshes
                // the chapter state.
                _m_cChaperTemp.chgCurLevelInfo(_levelID);
                if (_m_cChaperTemp.ChaperState == WCGPVEChaperState.CLEARANCE)
                {
                    // The next chapter is found by id + 1, so only consecutive ids chain. Clearing
                    // chapter 1000 opens 1001, but after 1002 nothing opens if the next id is
                    // 1005.
                    _m_cChaperTemp = _getChaperInfo(_m_cChaperTemp.ChaperID + 1);
                    // Only a chapter still in UNLOCK is opened, and the method ends here without
                    // scanning further chapters.
                    if (null == _m_cChaperTemp || _m_cChaperTemp.ChaperState != WCGPVEChaperState.UNLOCK)
                    {
                        return;
                    }
                    _m_cChaperTemp.ChaperState = WCGPVEChaperState.CHALLENGE;
                    // A chapter with no levels would throw at this index, because the indexer
                    // reads the list directly.
                    if (null != _m_cChaperTemp[0])
                    {
                        _m_cChaperTemp[0].FightLevelState = WCGPVEFightLevelState.CHALLENGE;
                    }
                }
            }
        }
    }

   

    /// <summary>
    /// Whether level _levelID has been cleared.
    /// </summary>
    public bool isPass(long _levelID)
    {
        WCGPVELevelInfo level = _getLevelInfo(_levelID);
        // An unknown id counts as not cleared.
        return null != level && level.FightLevelState == WCGPVEFightLevelState.CLEARANCE;
    }

    /// <summary>
    /// Whether every level of every chapter has been cleared.
    /// </summary>
    public bool isALLPass()
    {
        // Null chapters are skipped, so an empty chapter list or only empty chapters count as all
        // cleared.
        for (int i = 0; i < _m_lChaperInfoList.Count; i++)
        {
            _m_cChaperTemp = _m_lChaperInfoList[i];
            if (null == _m_cChaperTemp)
            {
                continue;
            }
            for (int j = 0; j < _m_cChaperTemp.Count; j++)
            {
                if (_m_cChaperTemp[j].FightLevelState != WCGPVEFightLevelState.CLEARANCE)
                {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Shows chapter _chaperID (an unknown id shows the recommended one).
    /// </summary>
    public void ChgToChaper(long _chaperID)
    {
        // An unknown id gives null, which chgChaperIndex turns into the current chapter.
        chgChaperIndex(_getChaperInfo(_chaperID));
    }

    /// <summary>
    /// Asks to enter the level that plays dungeon _dungeonId.
    /// </summary>
    public void directEnterDungeon(long _dungeonId)
    {
        // Chapters and levels are scanned in sorted order. The first level that uses the dungeon
        // is requested, and an unmatched dungeon sends nothing.
        for (int i = 0; i < _m_lChaperInfoList.Count; i++)
        {
            _m_cChaperTemp = _m_lChaperInfoList[i];
            if (null == _m_cChaperTemp)
            {
                continue;
            }
            for (int j = 0; j < _m_cChaperTemp.Count; j++)
            {
                if (_m_cChaperTemp[j].DungeonId == _dungeonId)
                {
                    sendLevelReq(_m_cChaperTemp[j].LevelID);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// The chapter after the one of the level last played (null when there is none).
    /// </summary>
    public WCGPVEChaperInfo NextNewestChaperInfo
    {
        // Uses the chapter of the level last entered and looks up id + 1. The result is null
        // before any enterPVELevel, or when no chapter has the next id.
        get
        {
            WCGPVEChaperInfo cur = _getChaperOfLevel(_m_CurLevelInfo);
            return null == cur ? null : _getChaperInfo(cur.ChaperID + 1);
        }
    }

    /// <summary>
    /// What may follow the level last played: its chapter's next level, else the next chapter
    /// (locked while the player's level is below the chapter's unlock level), else nothing.
    /// </summary>
    public EWCGPVEContinueState GetContinueState()
    {
        // The checks run in priority order. Example: on the last level of a chapter, with player
        // level 9 and the next chapter's first dungeon needing 10, the result is
        // NEXT_CHAPTER_LOCK. A next chapter with no levels counts as NO_NEXT.
        if (null != _getNextLevelInChaper())
        {
            return EWCGPVEContinueState.CAN_ENTER_NEXT_LEVEL;
        }
        WCGPVEChaperInfo next = NextNewestChaperInfo;
        if (null == next || next.Count == 0)
        {
            return EWCGPVEContinueState.NO_NEXT;
        }
        if (WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.LEVEL] < next.GetUnlockLevel())
        {
            return EWCGPVEContinueState.NEXT_CHAPTER_LOCK;
        }
        return EWCGPVEContinueState.CAN_ENTER_NEXT_CHAPTER;
    }

    /// <summary>
    /// Requests the level last entered again; before any enterPVELevel nothing is sent.
    /// </summary>
    public void PlayAgain()
    {
        if (null != _m_CurLevelInfo)
        {
            sendLevelReq(_m_CurLevelInfo.LevelID);
        }
    }

    /// <summary>
    /// Asks to enter the next level of the chapter, or the next chapter's first level.
    /// </summary>
    public void PlayNextLevel()
    {
        // Falls back to the first level of chapter id + 1. Entry is only requested here; the level
        // is set by enterPVELevel, not by this call.
        WCGPVELevelInfo next = _getNextLevelInChaper();
        if (null == next)
        {
            WCGPVEChaperInfo nextChaper = NextNewestChaperInfo;
            next = null == nextChaper || nextChaper.Count == 0 ? null : nextChaper[0];
        }
        if (null != next)
        {
            sendLevelReq(next.LevelID);
        }
    }

    private WCGPVEChaperInfo _getChaperOfLevel(WCGPVELevelInfo _level)
    {
        if (null == _level)
        {
            return null;
        }
        // Matches by level id, so the chapter found is the first one that contains that id.
        return _m_lChaperInfoList.Find(delegate(WCGPVEChaperInfo info) { return null != info && info.contansLevel(_level.LevelID); });
    }

    private WCGPVELevelInfo _getNextLevelInChaper()
    {
        WCGPVEChaperInfo cur = _getChaperOfLevel(_m_CurLevelInfo);
        if (null == cur)
        {
            return null;
        }
        // IndexOf compares references. The stored level object comes from these lists, so it is
        // found, and the last level gives index + 1 == Count, which returns null.
        int index = cur.LevelInfoList.IndexOf(_m_CurLevelInfo);
        return index >= 0 && index + 1 < cur.Count ? cur[index + 1] : null;
    }
}
