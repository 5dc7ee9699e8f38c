/*
 * Backs one clickable dungeon entry. At construction it resolves the dungeon's reference data and,
 * through that, the map reference. Its button then sends the click down a path chosen by the
 * dungeon type. Race tests and PVE tests start a battle stage behind the loading mist scene, and
 * PVP chooses between solo and team play. Custom battles pass the item's info and both references
 * to whoever set clickDelegate. The empty showWnd and hideWnd overrides mean showing or hiding
 * through this class changes nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;


using GarvaFen;

public class _ATWCGGGUIWndDungeonItem<T> : _ATALBasicUISubWnd<T> where T:WCGGGUIMonoBaseDungeonItem
{
    //---------------------------------------------------------------------------
    //---------------------------- 成员变量 ---------------------------------------
    protected WCGDungeonRefObj _m_drDungeonRef;
    /// <summary>
    /// Filled only when the dungeon reference was found, because its id comes from that reference.
    /// </summary>
    protected WCGMapRefObj _m_mapRef;
    
    protected System.Action<WCGGUIDungeonInfo,WCGMapRefObj, WCGDungeonRefObj> _m_dClickDelegate;
    
    /// <summary>
    /// Both references are looked up once, here. When the dungeon id has no reference, both stay
    /// null, and a later click logs an error and stops before any type-specific path.
    /// </summary>
    public _ATWCGGGUIWndDungeonItem(T _wnd) : base(_wnd) 
    {
        if (wnd.dungeonInfo != null)
        {
           _m_drDungeonRef = WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.getRef(wnd.dungeonInfo.dungeonId);
           if (_m_drDungeonRef != null)
           {
               _m_mapRef = WCGSingleton<WCGRefCoreMgr>.instance.mapMap.getRef(_m_drDungeonRef.mapId);
           }
        }
    }
    
    //---------------------------------------------------------------------------
    //-------------------------------- 接口 -----------------------------------------
    
    public WCGDungeonRefObj dungeonRef { get { return _m_drDungeonRef; } }
    
    public WCGMapRefObj mapRef { get { return _m_mapRef; } }
    
    
    /// <summary>
    /// Used only by the custom battle type and skipped when null; it receives the item's dungeon
    /// info, the map reference and the dungeon reference.
    /// </summary>
    public System.Action<WCGGUIDungeonInfo,WCGMapRefObj, WCGDungeonRefObj> clickDelegate 
    {
        get { return _m_dClickDelegate; }
        set { _m_dClickDelegate = value; }
    }

    public virtual void   _onClickSelectButton(GameObject _go)
    {
        if (_m_drDungeonRef == null)
        {
           UnityEngine.Debug.LogError("Can not Find dungeon ref for id: " + wnd.dungeonInfo.dungeonId); 
           return;
        }
        
        if (_m_mapRef == null)
        {
            UnityEngine.Debug.LogError("Can not Find map ref for id: " + dungeonRef.mapId);
            return;
        }

        // Qualifying and PVE AI test entries do nothing on click, and a type not listed here falls
        // through the same way.
        switch (wnd.dungeonInfo.dungeonType)
        {
            case EWCGGUIDungeonType.RACE_TEST: _onRaceTestFight(); break;
            case EWCGGUIDungeonType.PVE_TEST: _onPVETestFight(); break;
            case EWCGGUIDungeonType.QUALIFYING: break;
            case EWCGGUIDungeonType.PVP:        _onPVPFight();  break;
            case EWCGGUIDungeonType.CUSTOM_BATTLE: { if (_m_dClickDelegate != null) { _m_dClickDelegate(wnd.dungeonInfo, _m_mapRef, _m_drDungeonRef); } ;} break;
            case EWCGGUIDungeonType.PVE_AI_TEST: break;
        }
    }

    //---------------------------------------------------------------------------
    //-------------------------------- 操作 -----------------------------------------
    public override void showWnd() { }
    public override void hideWnd() { }
    protected override void _onShowWnd() { }
    protected override void _onHideWnd() { }
    protected override void _onReset() { }
    protected override void _onDiscard() { }

    protected override void _onWndInitDone() 
    {
        if (null == wnd)
            return;
        
        ALUGUICommon.combineBtnClick(wnd.btn_map, _onClickSelectButton);
    }

    protected void _onPVPFight()
    {
        // When the dungeon presets neither heroes nor actors, the player's team is decided at play
        // time. The map's group count is halved with integer division: 4 entries give 2 and offer
        // the solo-or-team choice, while 2 or 3 entries give 1 and go straight to solo. Otherwise
        // the preset race, actors and heroes are confirmed directly, with the last two arguments
        // passed as 0.
        if ((_m_drDungeonRef.select_hero == null || _m_drDungeonRef.select_hero.Count <= 0) &&
            (_m_drDungeonRef.select_actor == null || _m_drDungeonRef.select_actor.Count <= 0))
        { 
            // 打开队伍选择界面    
            if (_m_mapRef.player_group_list.Count / 2 > 1)
            {
                _showConfirmTeamTip();
            }
            else
            {
                _soloFight();
            }
        }
        else
        {
            WCGSingleton<WCGBattleInteract>.instance.ConfirmSelect(
                _m_drDungeonRef,
                _m_drDungeonRef.select_race,
                _m_drDungeonRef.select_actor,
                _m_drDungeonRef.select_hero,
                0,
                0);
        }

    }

    protected void _showConfirmTeamTip()
    { 
         // All three texts are fetched from the translation service by key; the first button runs
         // the solo path and the second the team path.
         WCGPMesMgr.instance.showTwoBtnMes(
             WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*isteamfight"),
             WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*singlefight"),
         ()=> { _soloFight(); },
             WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*teamfight"),
         () => 
         {
             _onTeamFight();
         
         }); 
    }
    
    protected void _soloFight()
    {
        // The first callback returns to the main scene's default view without confirming anything.
        // The second confirms the chosen team for this dungeon, then returns to the main scene the
        // same way.
        _ATWCGBasicUIScene<WCGGUISceneTeam>.instance.EnterScene(_m_drDungeonRef,
            () =>
            {
                _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterScene();
                _ATWCGBasicUIScene<WCGGUISceneMain>.instance.regEnterDelegate(
                    _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterDefaultView);
            },
            (WCGBattleTeamInfo _info) =>
            {
                WCGSingleton<WCGBattleInteract>.instance.ConfirmSelect(_m_drDungeonRef, _info);
                _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterScene();
                _ATWCGBasicUIScene<WCGGUISceneMain>.instance.regEnterDelegate(
                    _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterDefaultView);
            }
            ,
            true);
    }

    /// <summary>
    /// Finding a team entry for the player's own UID means the player already has a team, so the
    /// team member scene opens unless it is already entered. Without an entry, only a create-team
    /// message carrying this dungeon's id is sent; no scene is opened here.
    /// </summary>
    protected void _onTeamFight()
    {
        // 判断队伍界面是否存在
        if (WCGSingleton<WCGTeamMemberMgr>.instance.getTeamMemberInfoByUID(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID) != null)
        {
            if (!_ATWCGBasicUIScene<WCGGUISceneTeamMember>.instance.isEntered)
            {
                //打开队伍界面
                _ATWCGBasicUIScene<WCGGUISceneTeamMember>.instance.EnterScene(            
                () =>
                {
                    _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterScene();
                    _ATWCGBasicUIScene<WCGGUISceneMain>.instance.regEnterDelegate(
                        _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterDefaultView);
                });
            }

        }
        else
        {
            // 发送创建队伍协议
            WCGSingleton<WCGTeamMemberProtocol>.instance.sendCreateTeamMsg(wnd.dungeonInfo.dungeonId);
        }


    }

    protected void _onRaceTestFight()
    {

        // The mist scene is entered first, and the battle stage is started only from the mist's
        // init delegate. The stage's own init delegate then quits the mist, so the mist stays up
        // for the whole stage load.
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.enterScene();
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.regInitDelegate(()=> 
            {
            // 战斗状态            
                WCGGStageBattleTest gStage = WCGGStageBattleTest.enterBattleStage(wnd.dungeonInfo.dungeonId);
                gStage.regInitDelegate(_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.quitScene);
            
            });
             

    }
    
    /// <summary>
    /// Returns at once if either reference is missing. A dungeon with a preset team starts the
    /// battle directly. Otherwise the team scene collects the team: its first callback returns to
    /// the main scene, and its second starts the battle behind the mist with the chosen team. Both
    /// paths pass the optional AI player list through unchanged.
    /// </summary>
    protected void _onPVETestFight( int groupID = 0, List<PVEAiPlayerInfo> _aiPlayerInfoList = null )
    {
        if (_m_mapRef == null || _m_drDungeonRef == null)
        {
            return;
        }

        // Any preset actor, any preset hero or a nonzero race counts as a fixed team, which is
        // built here without opening the team scene.
        if ((dungeonRef.select_actor != null && dungeonRef.select_actor.Count>0) ||
            (dungeonRef.select_hero != null && dungeonRef.select_hero.Count>0) ||
            (dungeonRef.select_race != 0))
        {
            WCGBattleTeamInfo _teamInfo = new WCGBattleTeamInfo();
            _teamInfo.setRaceId(dungeonRef.select_race);
            _teamInfo.setActorIds(dungeonRef.select_actor);
            _teamInfo.setHeroIds(dungeonRef.select_hero);
            // A house actor is added only when the dungeon allows it and the race has at least
            // one, and the first in the list is taken; the bow tower below follows the same rule.
            if (dungeonRef.can_use_house)
            {
                List<WCGActorRefObj> houseActors = WCGSingleton<WCGRefCoreMgr>.instance.getBattleRaceActors(_teamInfo.RaceId, EWCGActorUnitType.HOUSE);
                if (houseActors != null && houseActors.Count > 0)
                {
                    _teamInfo.setHouseActorId(houseActors[0].id);
                } 
            }
            if (dungeonRef.can_use_bow)
            {
                List<WCGActorRefObj> tower_bow_actors = WCGSingleton<WCGRefCoreMgr>.instance.getBattleRaceActors(_teamInfo.RaceId, EWCGActorUnitType.BOW_TOWER);
                if (tower_bow_actors != null && tower_bow_actors.Count > 0)
                {
                    _teamInfo.setBowTowerActorId(tower_bow_actors[0].id);
                }
            }
            // Uses the same mist-then-stage order as the race test, so the loading screen covers
            // the stage start.
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.enterScene();
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.regInitDelegate(() =>
            {
                WCGGStageBattleSingle gStage = WCGGStageBattleSingle.enterBattleStage(mapRef.mapId, _teamInfo, dungeonRef, 
                    dungeonRef.cpt_lvl_extra_carry_list, dungeonRef.hide_wnd_type_list, 1, _aiPlayerInfoList);
                gStage.regInitDelegate(_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.quitScene);
            
            });

            

        }
        else
        {
        //打开队伍界面
        _ATWCGBasicUIScene<WCGGUISceneTeam>.instance.EnterScene(dungeonRef,
            () =>
            {
                _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterScene();
                _ATWCGBasicUIScene<WCGGUISceneMain>.instance.regEnterDelegate(
                    _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterDefaultView);
            },
            (WCGBattleTeamInfo _teamInfo) =>
            {
                _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.enterScene();
                _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.regInitDelegate(() =>
                {
                    // Checked again here because the stage starts later, from inside the mist's
                    // init delegate, not when the team was confirmed.
                    if(dungeonRef == null)
                    {
                        return;
                    }
                    WCGGStageBattleSingle gStage = WCGGStageBattleSingle.enterBattleStage(mapRef.mapId, _teamInfo, dungeonRef, 
                        dungeonRef.cpt_lvl_extra_carry_list, dungeonRef.hide_wnd_type_list, 1, _aiPlayerInfoList);
                    gStage.regInitDelegate(_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.quitScene);
            
                });

            }
            ,
            true);
        }

    }

}
