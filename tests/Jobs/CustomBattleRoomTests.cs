using Common;
using Xunit;
using ZALSALIO.p008_CustomGameOpt;

namespace Tests.Jobs
{
    /// <summary>
    /// Custom battle rooms: creating a room, the room's info that puts the player in the
    /// ready screen, and another player joining a slot (a kick agreed after it left and another came kicks no one), then a robot in it, whose race picker steps through the races (the battle would start after); the room
    /// screen's join of a locked room and its create tab, with passwords and join grades, its maps' details, its 2v2 mode's rooms and a 2v2 room created, and the created room's
    /// ready screen left back to the main screen.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class CustomBattleRoomTests
    {
        private static ZALSALIO_CustomRoomSlot _slot(int _slotId, long _uid, bool _isHost)
        {
            ZALSALIO_CustomRoomPlayer player = new ZALSALIO_CustomRoomPlayer();
            player.setUid(_uid);
            player.setName("p" + _uid);
            player.setIsHost(_isHost);
            player.setIsOnline(true);
            player.setLineup(new Common_Lineup());
            ZALSALIO_CustomRoomSlot slot = new ZALSALIO_CustomRoomSlot();
            slot.setSlotId(_slotId);
            slot.setHasPlayer(true);
            slot.setPlayer(player);
            return slot;
        }

        /// <summary>The server's info of room 55 on dungeon 1: _uid hosts in slot 0 of the first camp, slot 1 of the second is free.</summary>
        private static ZALSALIO_008_006_RetQueryCustomTeamInfo _roomInfo(long _uid)
        {
            ZALSALIO_CustomSlotGroup group = new ZALSALIO_CustomSlotGroup(), other = new ZALSALIO_CustomSlotGroup();
            group.addSlots(_slot(0, _uid, true));
            ZALSALIO_CustomRoomSlot free = new ZALSALIO_CustomRoomSlot();
            free.setSlotId(1);
            other.addSlots(free);
            ZALSALIO_008_006_RetQueryCustomTeamInfo info = new ZALSALIO_008_006_RetQueryCustomTeamInfo();
            info.setTeamId(55);
            info.setDungeonId(1);
            info.addGroups(group);
            info.addGroups(other);
            return info;
        }

        /// <summary>A map's detail button opens the dungeon detail window of its map (the spawn and team skill boxes closed), which its close button closes.</summary>
        private static void _detailShows(WCGGGUIMonoCustomBattleDungeonItem _map, string _name, string _type)
        {
            GameStart.click(_map.btnDetail);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndDungeonDetail.instance.isShow));
            WCGGGUIMonoDungeonDetail detail = WCGGGUIWndDungeonDetail.instance.wnd;
            Assert.Equal((_name, _type, false, false), (detail.txtName.text, detail.txtType.text, detail.monoCreepsPointDetail.gameObject.activeSelf, detail.monoTeamSkillDetail.gameObject.activeSelf));
            Assert.False(GameStart.templateShown(detail));
            GameStart.click(detail.btnClose);
            Assert.True(GameStart.runUntil(() => !WCGGGUIWndDungeonDetail.instance.isShow));
        }

        [Fact]
        public void CreatedRoomShowsTheReadyScreenAndTakesAJoiningPlayer()
        {
            GameStart.login("custom_tester", "secret");
            long uid = WCGSingleton<WCGAccountMgr>.instance.UID;

            // The main screen's custom battle button, then the select screen's button of dungeon 1
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMain.instance.isShow && WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == uid));
            GameStart.click(WCGGGUIWndMain.instance.wnd.customBattleBtn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndCustomBattleSelect.instance.isShow));
            GameStart.click(WCGGGUIWndCustomBattleSelect.instance.wnd.matchBtnList[0].btn_map);
            Assert.Equal(1, MatchTests.lastSent<OBLANOR.p008_CustomGameOpt.OBLANOR_008_001_ReqSetupCustomTeam>().getDugeonId());
            GameStart.receive(new ZALSALIO_008_001_RetSetupCustomTeam());
            MatchTests.lastSent<OBLANOR.p008_CustomGameOpt.OBLANOR_008_006_ReqQueryCustomTeamInfo>();

            GameStart.receive(_roomInfo(uid));
            WCGCustomBattleTeamMemberMgr room = WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance;
            Assert.Equal(uid, room.HostID);
            Assert.Equal(uid, room.SelfSlotInfo.TeamMemberInfo.UID);
            Assert.False(room.getSlotInfoBySlotID(1).IsHasPlayer);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndCustomBattleReady.instance.isShow));

            // Another player takes slot 1
            ZALSALIO_008_030_OnCustomTeamMemberAdded added = new ZALSALIO_008_030_OnCustomTeamMemberAdded();
            added.setSlot(_slot(1, uid + 1, false));
            GameStart.receive(added);
            Assert.Equal(uid + 1, room.getSlotInfoBySlotID(1).TeamMemberInfo.UID);
            // The versus bar shows one member a camp, the other player's in the second, and no template, nor a robot's pickers on the players' rows
            WCGGGUIMonoCustomBattlePKBar pk = WCGGGUIWndCustomBattlePKBar.instance.wnd;
            Assert.Equal((1, "p" + (uid + 1)), (pk.team1.itemContainer.transform.childCount, pk.team2.itemContainer.GetComponentInChildren<WCGGGUIMonoTeamMemberItem>().txtEnemyMemberName.text));
            Assert.False(GameStart.templateShown(pk, "raceSelect", "difficultySelect"));
            // The host's kick on the player's row asks first; meanwhile the player leaves and another
            // takes slot 1, and the agree then kicks no one
            GameStart.click(pk.team2.itemContainer.GetComponentInChildren<WCGGGUIMonoTeamMemberItem>().btnKick);
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPGUIWndMes_TwoBtn>.instance.isShow));
            ZALSALIO_008_031_OnCustomTeamMemberLeaved left = new ZALSALIO_008_031_OnCustomTeamMemberLeaved();
            left.setSlotId(1);
            GameStart.receive(left);
            added.setSlot(_slot(1, uid + 3, false));
            GameStart.receive(added);
            GameStart.click(WCGSingleton<WCGPGUIWndMes_TwoBtn>.instance.wnd.rightBtn);
            Assert.DoesNotContain(WCGGSMsgDealer.instance.getNeedSendBackMsg(WCGGSMsgDealer.instance.getListFirstSendedMsgSerialize()), _msg => _msg is OBLANOR.p008_CustomGameOpt.OBLANOR_008_011_ReqKickCustomTeamMember);
            // The player leaves and a robot takes slot 1: its row shows its pickers and no grade
            GameStart.receive(left);
            added.setSlot(_slot(1, uid + 2, false));
            added.getSlot().getPlayer().setIsAI(true);
            GameStart.receive(added);
            WCGGGUIMonoTeamMemberItem robot = pk.team2.itemContainer.GetComponentInChildren<WCGGGUIMonoTeamMemberItem>();
            Assert.Equal((true, true, false), (robot.raceSelect.gameObject.activeInHierarchy, robot.difficultySelect.gameObject.activeInHierarchy, robot.monoEnemyMemberGrade.gameObject.activeInHierarchy));
            // Its race picker, after Humans, steps through Orcs, Random and Humans, each sent
            foreach ((string race, long raceId) in new[] { ("Orcs", 2000L), ("Random", 0L), ("Humans", 1L) })
            {
                GameStart.click(robot.raceSelect.changeBtn);
                Assert.Equal((race, raceId), (robot.raceSelect.textShow.text, MatchTests.lastSent<OBLANOR.p008_CustomGameOpt.OBLANOR_008_016_ReqChangeRobotSetting>().getRace()));
            }

            // The server takes the player out of the room (no room left for the other tests), and
            // back to the login screen that the other tests start from
            GameStart.receive(new ZALSALIO_008_035_OnLeaveCustomTeam());
            Assert.Empty(room.GroupInfoList);
            _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.enterScene();
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
        }

        [Fact]
        public void RoomScreenJoinsALockedRoomWithItsPasswordAndCreatesOneWithAPassword()
        {
            GameStart.login("custom_room_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGGUISceneMain.instance.isInited && WCGGGUIWndMain.instance.isShow));
            // A started game's empty view queue (the game keeps the earlier tests' nodes across logins)
            WCGSingleton<WCGGUIQueueMgr>.instance.Clear();
            // The arena fight's custom battle button opens the room screen on its join tab
            GameStart.click(MatchTests.mainBtn(EWCGUIViewType.ARENA_FIGHT));
            Assert.True(GameStart.runUntil(() => WCGGGUIWndArenaFight.instance.isShow));
            GameStart.click(WCGGGUIWndArenaFight.instance.wnd.customBattleBtn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndCustomBattleRoomList.instance.isShow));

            // The server's list holds a locked room; its join asks for the password, which is
            // refused when too short and sent when good
            Common_CustomRoomListItem locked = new Common_CustomRoomListItem();
            locked.setRoomId(4321);
            locked.setIsNeedPassord(true);
            locked.setRoomState((int)EWCGCustomRoomState.CAN_FIGHT);
            ZALSALIO_008_018_RetCustomRoomList list = new ZALSALIO_008_018_RetCustomRoomList();
            list.addRooms(locked);
            Assert.True(GameStart.receive(list));
            WCGGGUIMonoCustomBattleRoomList rooms = WCGGGUIWndCustomBattleRoomList.instance.wnd;
            // One room listed, no template shown; the room screen's tabs show no badge
            Assert.Equal((1, false), (rooms.monoRoomGrid.itemContainer.transform.childCount, GameStart.templateShown(rooms)));
            Assert.DoesNotContain(WCGGGUIWndCustomBattleRoom.instance.wnd.monoTabList, _t => _t.monoTab.monoRedTip.gameObject.activeInHierarchy);
            GameStart.click(rooms.monoRoomGrid.itemContainer.transform.GetChild(0).GetComponent<WCGGGUIMonoCustomBattleRoomItem>().btnJoin);
            Assert.True(rooms.monoCheckPsw.gameObject.activeSelf);
            rooms.monoCheckPsw.inputPassWord.text = "ab1";
            GameStart.click(rooms.monoCheckPsw.btnConfirm);
            Assert.Equal("The password is too short or too long.", WCGGGUIWndCenterTips.instance.wnd.txtInfoObj.text.text);
            Assert.True(rooms.monoCheckPsw.gameObject.activeSelf);
            rooms.monoCheckPsw.inputPassWord.text = "abcd1";
            GameStart.click(rooms.monoCheckPsw.btnConfirm);
            OBLANOR.p008_CustomGameOpt.OBLANOR_008_022_ReqJoinCustomRoom join = MatchTests.lastSent<OBLANOR.p008_CustomGameOpt.OBLANOR_008_022_ReqJoinCustomRoom>();
            Assert.Equal((4321L, "abcd1"), (join.getRoomId(), join.getPassword()));
            Assert.False(rooms.monoCheckPsw.gameObject.activeSelf);

            // The mode list, closed on all modes until its button, and its 2v2 asks for that mode's rooms; a 2v2 room names its map
            Assert.Equal(("All modes", false), (rooms.txtMatchType.text, rooms.monoBattleModeList.gameObject.activeSelf));
            GameStart.click(rooms.btnMatchMode);
            GameStart.click(rooms.monoBattleModeList.monoBattleModeButtonList.Find(_b => _b.type == EWCGCustomMatchType.TWO_TO_TWO).monoModeSelectButton.btnSelect);
            Assert.Equal((int)EWCGCustomMatchType.TWO_TO_TWO, MatchTests.lastSent<OBLANOR.p008_CustomGameOpt.OBLANOR_008_018_ReqCustomRoomList>().getType());
            Common_CustomRoomListItem pair = new Common_CustomRoomListItem();
            pair.setRoomId(4322);
            pair.setMatchType((int)EWCGCustomMatchType.TWO_TO_TWO);
            pair.setDungeonId(3);
            ZALSALIO_008_018_RetCustomRoomList twos = new ZALSALIO_008_018_RetCustomRoomList();
            twos.addRooms(pair);
            Assert.True(GameStart.receive(twos));
            Assert.Equal("2 vs 2", rooms.monoRoomGrid.itemContainer.transform.GetChild(0).GetComponent<WCGGGUIMonoCustomBattleRoomItem>().txtMapName.text);

            // The create tab's page: its 2v2 tab lists the 2v2 map, preselected, whose room is created with a password
            GameStart.click(WCGGGUIWndCustomBattleRoom.instance.wnd.monoTabList.Find(_t => _t.type == EWCGCustomBattleRoomTab.CREATE).monoTab.btnSelect);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndCustomBattleRoomCreate.instance.isShow && !WCGGGUIWndCustomBattleRoomList.instance.isShow));
            WCGGGUIMonoCustomBattleRoomCreate create = WCGGGUIWndCustomBattleRoomCreate.instance.wnd;
            // Its join grade arrows step from Recruit up to Legend
            foreach (string grade in new[] { "Bronze", "Silver", "Gold", "Legend" })
            {
                GameStart.click(create.btnNextGrade);
                Assert.Equal(grade, create.monoGradeIcon.txtGradesDesc.text);
            }
            // and on round to Recruit, whose badge hides Legend's score again
            GameStart.click(create.btnNextGrade);
            Assert.Equal(("Recruit", 0f), (create.monoGradeIcon.txtGradesDesc.text, create.monoGradeIcon.txtLegendScore.transform.lossyScale.x));
            _detailShows(create.monoDungeonGrid.itemContainer.transform.GetChild(0).GetComponent<WCGGGUIMonoCustomBattleDungeonItem>(), "Duel Field", "1 vs 1");
            GameStart.click(create.monoTabList.Find(_t => _t.type == EWCGCustomMatchType.TWO_TO_TWO).monoTab.btnSelect);
            WCGGGUIMonoCustomBattleDungeonItem map = create.monoDungeonGrid.itemContainer.transform.GetChild(0).GetComponent<WCGGGUIMonoCustomBattleDungeonItem>();
            Assert.Equal("2 vs 2", map.txtTogBg.text);
            // (nor the open map a lock tip)
            Assert.Equal((1, false), (create.monoDungeonGrid.itemContainer.transform.childCount, GameStart.templateShown(create, "btnLockTip", "txtUnlockTip")));
            Assert.DoesNotContain(create.monoTabList, _t => _t.monoTab.monoRedTip.gameObject.activeInHierarchy);
            // nor an unlock button
            Assert.DoesNotContain(create.monoTabList, _t => _t.monoTab.unlockItem.unlockSoonClickBtn.activeInHierarchy || _t.monoTab.unlockItem.firstUnlockClickBtn.activeInHierarchy);
            _detailShows(map, "Team Field", "2 vs 2");
            create.inputPassWord.text = "wxyz9";
            GameStart.click(create.btnCreate);
            OBLANOR.p008_CustomGameOpt.OBLANOR_008_019_ReqConfigCustomRoom config = MatchTests.lastSent<OBLANOR.p008_CustomGameOpt.OBLANOR_008_019_ReqConfigCustomRoom>();
            Assert.Equal((3L, "wxyz9"), (config.getDungeonId(), config.getPassword()));

            // The created room's info shows the ready screen alone; left, the select screen's back leads to the main screen with no room window,
            // and the room screen's view queue node (and the arena screen's) is gone: the top bar's mailbox closes back to the main screen
            ZALSALIO_008_006_RetQueryCustomTeamInfo created = _roomInfo(WCGSingleton<WCGAccountMgr>.instance.UID);
            created.setDungeonId(3);
            Assert.True(GameStart.receive(created));
            Assert.True(GameStart.runUntil(() => WCGGGUIWndCustomBattleReady.instance.isShow));
            Assert.False(WCGGGUIWndCustomBattleRoom.instance.isShow || WCGGGUIWndCustomBattleRoomCreate.instance.isShow);
            Assert.True(GameStart.receive(new ZALSALIO_008_035_OnLeaveCustomTeam()));
            Assert.True(GameStart.runUntil(() => WCGGGUIWndCustomBattleSelect.instance.isShow));
            GameStart.click(WCGGGUIWndCustomBattleSelect.instance.wnd.backBtn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMain.instance.isShow));
            Assert.False(WCGGGUIWndCustomBattleRoom.instance.isShow || WCGGGUIWndCustomBattleRoomCreate.instance.isShow);
            MainScreenTests._mailboxClosesToTheMainScreen();

            _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.enterScene();
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
        }
    }
}
