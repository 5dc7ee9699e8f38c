using Common;
using UnityEngine;
using Xunit;
using ZALSALIO.p008_CustomGameOpt;

namespace Tests.Jobs
{
    /// <summary>
    /// Custom battle rooms (job 8): creating a room, the room's info that puts the player in the
    /// ready screen, and another player joining a slot (the battle would start after).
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

            ZALSALIO_CustomSlotGroup group = new ZALSALIO_CustomSlotGroup();
            group.addSlots(_slot(0, uid, true));
            ZALSALIO_CustomRoomSlot free = new ZALSALIO_CustomRoomSlot();
            free.setSlotId(1);
            group.addSlots(free);
            ZALSALIO_008_006_RetQueryCustomTeamInfo info = new ZALSALIO_008_006_RetQueryCustomTeamInfo();
            info.setTeamId(55);
            info.setDungeonId(1);
            info.addGroups(group);
            GameStart.receive(info);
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

            // Back to the login screen that the other tests start from
            _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.enterScene();
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
        }
    }
}
