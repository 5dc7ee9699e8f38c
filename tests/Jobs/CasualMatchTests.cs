using Common;
using Xunit;
using ZALSALIO.p002_MatchOp;

namespace Tests.Jobs
{
    /// <summary>
    /// Casual match: the arena's casual button's click, the search, and a 2v2 match found,
    /// which the players confirm on the match confirmed screen, and the casual draft's choices and quick chat; a
    /// team's casual draft's map screen, its dungeon's details and, once the player is ready, its tip.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class CasualMatchTests
    {
        private static ZALSALIO_MatchPlayerInfo _player(long _uid)
        {
            ZALSALIO_MatchPlayerInfo player = new ZALSALIO_MatchPlayerInfo();
            player.setUid(_uid);
            player.setPlayerName("p" + _uid);
            player.setLineup(new Common_Lineup());
            return player;
        }

        [Fact]
        public void CasualMatchIsSearchedAndFoundPlayersConfirmOnTheConfirmScreen()
        {
            GameStart.login("casual_tester", "secret");
            long uid = WCGSingleton<WCGAccountMgr>.instance.UID;
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == uid && WCGSingleton<WCGPlayerMgr>.instance.playerInfo.playerStateMachine.curState.state == EWCGUserClientState.IDLE));

            // The arena's casual button, opened from the main screen, asks for the casual match it names
            GameStart.click(MatchTests.mainBtn(EWCGUIViewType.ARENA_FIGHT));
            Assert.True(GameStart.runUntil(() => WCGGGUIWndArenaFight.instance.isShow));
            GameStart.frames(1);
            // No unlock button stands over it (casual 1v1 open)
            WCGGGUIMonoBaseUnlockFuncItem unlock = WCGGGUIWndArenaFight.instance.wnd.GetComponentInChildren<WCGGGUIMonoCasualMatchBtn>().unlockBehaviourItem;
            Assert.False(unlock.unlockSoonClickBtn.activeInHierarchy || unlock.firstUnlockClickBtn.activeInHierarchy);
            GameStart.click(WCGGGUIWndArenaFight.instance.wnd.GetComponentInChildren<WCGGGUIMonoCasualMatchBtn>().matchBtn);
            Assert.Equal(1, MatchTests.lastSent<OBLANOR.p002_MatchOp.OBLANOR_002_002_ReqStartCasualMatch>().getCasualMatch());
            GameStart.receive(new ZALSALIO_002_001_ReqStartNormalMatchResult());
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMatch.instance.isShow));

            // 2v2 found: the game leaves the search for the confirm screen
            ZALSALIO_002_020_OnMatchConfirmInfoUpdate found = new ZALSALIO_002_020_OnMatchConfirmInfoUpdate();
            found.setExpiredTime(10000);
            found.addPlayerListA(_player(uid + 1));
            found.addPlayerListA(_player(uid));
            found.addPlayerListB(_player(uid + 2));
            found.addPlayerListB(_player(uid + 3));
            found.getPlayerListA()[0].getLineup().addActorList(TeamTests._cardChoices().getPendingSelectItems()[0]);
            // The player's own lineup: a card and a hero, as readying needs
            Common_ActorInfo hero = new Common_ActorInfo();
            hero.setActorId(105);
            found.getPlayerListA()[1].getLineup().addHeroActorList(hero);
            found.getPlayerListA()[1].getLineup().addActorList(TeamTests._cardChoices().getPendingSelectItems()[0]);
            GameStart.receive(found);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMatchToBeConfirmed.instance.isShow));
            // Two rows a side, the mate's and the player's each with its card and the player's with its hero, and no list's template shown, nor a robot's pickers on the players' rows
            WCGGGUIMonoMatchToBeConfirmed confirm = WCGGGUIWndMatchToBeConfirmed.instance.wnd;
            Assert.Equal((2, 2, 3), (confirm.teamMemberGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoTeamMemberGridItem>().Length, confirm.opponentGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoOpponentItem>().Length, confirm.teamMemberGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoTeamLineupGridItem>().Length));
            // The player's row (the first) shows hero 105's icon in its hero slot
            Assert.Equal("tex_1_105", Assert.Single(confirm.teamMemberGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoTeamMemberItem>()[0].hearGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoTeamLineupGridItem>()).icon.texture?.name);
            Assert.False(GameStart.templateShown(confirm, "raceSelect", "difficultySelect"));
            Assert.False(WCGGGUIAddSceneMatch.instance.isEntered);
            Assert.Equal(uid, WCGSingleton<WCGMatchMgr>.instance.selfCamp.playerList[0].UID);
            Assert.Equal("0/4", WCGGGUIWndMatchToBeConfirmed.instance.wnd.txtState.text);

            ZALSALIO_002_024_OnPlayerConfirmed confirmed = new ZALSALIO_002_024_OnPlayerConfirmed();
            confirmed.setUid(uid + 2);
            GameStart.receive(confirmed);
            Assert.Equal("1/4", WCGGGUIWndMatchToBeConfirmed.instance.wnd.txtState.text);

            // The player readies and its button hides; the room fails to fill, its message leads back
            // to the main screen, and the next match found shows the button again, which readies again
            GameStart.click(confirm.btnReady);
            MatchTests.lastSent<OBLANOR.p002_MatchOp.OBLANOR_002_006_ReqConfirmMatchReady>();
            confirmed.setUid(uid);
            GameStart.receive(confirmed);
            Assert.False(confirm.btnReady.activeSelf);
            ZALSALIO_002_002_NormalMatchingResult failed = new ZALSALIO_002_002_NormalMatchingResult();
            failed.setErrCode((int)EErrWCGPlayerMatchingErr.MATCH_READY_TIME_EXPIRED);
            GameStart.receive(failed);
            GameStart.click(WCGSingleton<WCGPGUIWndMes_OneBtn>.instance.wnd.btn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMain.instance.isShow));
            GameStart.receive(found);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMatchToBeConfirmed.instance.isShow));
            Assert.True(confirm.btnReady.activeInHierarchy);
            GameStart.click(confirm.btnReady);
            MatchTests.lastSent<OBLANOR.p002_MatchOp.OBLANOR_002_006_ReqConfirmMatchReady>();

            // The confirm type (casual) comes while the confirm screen is up: the draft is entered and, no race chosen yet, offers the races 1 and 2000
            ZALSALIO.p003_NormalOp.ZALSALIO_003_021_RetQueryConfirmType type = new ZALSALIO.p003_NormalOp.ZALSALIO_003_021_RetQueryConfirmType();
            type.setConfirmType((int)EWCGComfirmingStateType.CASUAL_MATCH);
            Assert.True(GameStart.receive(type));
            OBLANOR.p017_CasualOp.ZALSALIO_017_003_RetQueryCardChoices races = new OBLANOR.p017_CasualOp.ZALSALIO_017_003_RetQueryCardChoices();
            races.setCurState((int)ECardRandSelectStep.NONE);
            Assert.True(GameStart.receive(races));
            Assert.True(GameStart.runUntil(() => WCGGGUIWndRandomCardsSelect.instance.isShow));
            WCGGGUIMonoRandomCardsGridItem[] raceCells = WCGGGUIWndRandomCardsSelect.instance.wnd.selectCards.itemContainer.GetComponentsInChildren<WCGGGUIMonoRandomCardsGridItem>();
            Assert.Equal(2, raceCells.Length);
            GameStart.click(raceCells[1].btn);
            Assert.Equal(2000, MatchTests.lastSent<OBLANOR.p017_CasualOp.OBLANOR_017_005_ReqChooseRace>().getRace());
            GameStart.click(raceCells[0].btn);
            Assert.Equal(1, MatchTests.lastSent<OBLANOR.p017_CasualOp.OBLANOR_017_005_ReqChooseRace>().getRace());

            // The draft's quick chat, voice off: no speaker or microphone button, both chat type tabs (2v2), the fastchat phrases and a teammate's line with the name;
            // a phrase clicked on the room tab is sent as room chat from the draft's view and closes the chat
            Assert.True(GameStart.runUntil(() => WCGGGUIWndQuickChat.instance.isShow));
            WCGGGUIMonoQuickChat chat = WCGGGUIWndQuickChat.instance.wnd;
            Assert.False(chat.voice.btnSpeakerOn.activeInHierarchy || chat.voice.btnSpeakerOff.activeInHierarchy || chat.voice.btnMicroOn.activeInHierarchy || chat.voice.btnMicroOff.activeInHierarchy);
            Assert.Equal(2, chat.chatTypeTabList.FindAll(_tab => _tab.gameObject.activeInHierarchy).Count);
            WCGGGUIMonoCommonQuickChatItem[] phrases = chat.quickChatGridMono.itemContainer.GetComponentsInChildren<WCGGGUIMonoCommonQuickChatItem>();
            Assert.Equal(new[] { "Hello!", "Good luck!", "Well played!" }, System.Array.ConvertAll(phrases, _item => _item.chatText.text));
            Assert.False(GameStart.templateShown(chat));
            ZALSALIO.p013_ChatOp.ZALSALIO_013_011_OnTeamChatNotify line = new ZALSALIO.p013_ChatOp.ZALSALIO_013_011_OnTeamChatNotify();
            line.setLocation((int)EWCGChatUIView.QUALIFYING_CHAT);
            line.setUid(uid + 1);
            line.setType((int)EWCGChatType.TEAM);
            line.setText("Go left!");
            Assert.True(GameStart.receive(line));
            Assert.Equal("p" + (uid + 1) + ": Go left!", chat.chatText.context.text);
            GameStart.click(chat.chatTypeTabList.Find(_tab => _tab.chatType == EWCGChatType.ROOM).btnSelect);
            GameStart.click(phrases[1].btnGameObject);
            OBLANOR.p013_ChatOp.OBLANOR_013_001_ReqTeamChat said = MatchTests.lastSent<OBLANOR.p013_ChatOp.OBLANOR_013_001_ReqTeamChat>();
            Assert.Equal("Good luck!", said.getText());
            Assert.Equal((int)EWCGChatType.ROOM, said.getType());
            Assert.Equal((int)EWCGChatUIView.QUALIFYING_CHAT, said.getLocation());
            Assert.False(WCGGGUIAddSceneQuickChat.instance.isEntered);

            // Then the card choices
            OBLANOR.p017_CasualOp.ZALSALIO_017_003_RetQueryCardChoices choices = TeamTests._cardChoices();
            Assert.True(GameStart.receive(choices));
            Assert.Equal(1, WCGGGUIWndRandomCardsSelect.instance.wnd.selectCards.itemContainer.transform.childCount);
            Assert.DoesNotContain(WCGGGUIMonoMatchToBeConfirmed.objName, MainScreenTests._shownWindows());
            // The chosen card joins the player's own lineup in the team grid of the draft's team screen
            OBLANOR.p017_CasualOp.ZALSALIO_017_051_OnRandCardAdded added = new OBLANOR.p017_CasualOp.ZALSALIO_017_051_OnRandCardAdded();
            added.setActorInfo(choices.getPendingSelectItems()[0]);
            Assert.True(GameStart.receive(added));
            WCGGGUIMonoTeamMemberItem mine = WCGGGUIWndRandomCardsTeam.instance.wnd.myTeamGrid.itemContainer.GetComponentInChildren<WCGGGUIMonoTeamMemberItem>();
            Assert.Equal(1, mine.armsGrid.itemContainer.transform.childCount);
            // The mate's row (its card) beside it, and no list's template shown on the draft's screens, nor a robot's pickers on the players' rows
            Assert.Single(Assert.Single(WCGGGUIWndRandomCardsTeamMember.instance.wnd.teamMemberGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoTeamMemberItem>()).armsGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoTeamLineupGridItem>());
            Assert.False(GameStart.templateShown(WCGGGUIWndRandomCardsSelect.instance.wnd) || GameStart.templateShown(WCGGGUIWndRandomCardsTeam.instance.wnd, "raceSelect", "difficultySelect") || GameStart.templateShown(WCGGGUIWndRandomCardsTeamMember.instance.wnd, "raceSelect", "difficultySelect"));

            // Back to the login screen that the other tests start from
            _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.enterScene();
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
        }

        [Fact]
        public void TeamsCasualMapScreenShowsItsDungeonDetailAndOnceReadyATip()
        {
            GameStart.login("casual_map_tester", "secret");
            long uid = WCGSingleton<WCGAccountMgr>.instance.UID;
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == uid && WCGGGUIWndMain.instance.isShow));

            // A friend's invite to a team of two, accepted: the server's team info names the team's dungeon, 3
            ZALSALIO_002_009_OnMatchInvite invite = new ZALSALIO_002_009_OnMatchInvite();
            invite.setInviterUid(uid + 1);
            invite.setInviterName("p" + (uid + 1));
            invite.setDungeonId(3);
            invite.setTeamPlayerNum(2);
            Assert.True(GameStart.receive(invite));
            GameStart.click(WCGSingleton<WCGPGUIWndMes_TwoBtn>.instance.wnd.rightBtn);
            Assert.True(MatchTests.lastSent<OBLANOR.p002_MatchOp.OBLANOR_002_011_ReqJoinMatchTeam>().getIsAccept());
            ZALSALIO_002_014_OnMatchTeamInfoUpdate team = new ZALSALIO_002_014_OnMatchTeamInfoUpdate();
            team.setTeamId(77);
            team.setDungeonId(3);
            team.setMaxPlayerNum(2);
            foreach (long member in new long[] { uid + 1, uid })
            {
                ZALSALIO_MatchTeamMember info = new ZALSALIO_MatchTeamMember();
                info.setUid(member);
                info.setLineup(new Common_Lineup());
                team.addMembers(info);
            }
            Assert.True(GameStart.receive(team));
            Assert.True(GameStart.runUntil(() => WCGGGUIWndTeamMember.instance.isShow));

            // The team's match begins and is found; the casual draft shows the map screen, its tip box hidden
            Assert.True(GameStart.receive(new ZALSALIO_002_012_OnMatchBegin()));
            ZALSALIO_002_020_OnMatchConfirmInfoUpdate found = new ZALSALIO_002_020_OnMatchConfirmInfoUpdate();
            found.setExpiredTime(10000);
            found.addPlayerListA(_player(uid));
            found.addPlayerListA(_player(uid + 1));
            found.addPlayerListB(_player(uid + 2));
            found.addPlayerListB(_player(uid + 3));
            found.getPlayerListA()[1].getLineup().addActorList(TeamTests._cardChoices().getPendingSelectItems()[0]);
            Assert.True(GameStart.receive(found));
            ZALSALIO.p003_NormalOp.ZALSALIO_003_021_RetQueryConfirmType type = new ZALSALIO.p003_NormalOp.ZALSALIO_003_021_RetQueryConfirmType();
            type.setConfirmType((int)EWCGComfirmingStateType.CASUAL_MATCH);
            Assert.True(GameStart.receive(type));
            OBLANOR.p017_CasualOp.ZALSALIO_017_003_RetQueryCardChoices choices = TeamTests._cardChoices();
            Assert.True(GameStart.receive(choices));
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMatchMap.instance.isShow && WCGGGUIWndRandomCardsSelect.instance.isShow));
            WCGGGUIMonoMatchMap map = WCGGGUIWndMatchMap.instance.wnd;
            Assert.False(map.monoLoadingTip.gameObject.activeSelf);

            // The map details button opens the dungeon detail window of the team's dungeon
            GameStart.click(map.btnMapDetails);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndDungeonDetail.instance.isShow));
            Assert.Equal("Team Field", WCGGGUIWndDungeonDetail.instance.wnd.txtName.text);
            GameStart.click(WCGGGUIWndDungeonDetail.instance.wnd.btnClose);
            Assert.True(GameStart.runUntil(() => !WCGGGUIWndDungeonDetail.instance.isShow));

            // The card chosen and the draft done, the player's ready confirmed: the tip box shows a tip
            OBLANOR.p017_CasualOp.ZALSALIO_017_051_OnRandCardAdded added = new OBLANOR.p017_CasualOp.ZALSALIO_017_051_OnRandCardAdded();
            added.setActorInfo(choices.getPendingSelectItems()[0]);
            Assert.True(GameStart.receive(added));
            OBLANOR.p017_CasualOp.ZALSALIO_017_053_OnRandSelectStateChged finished = new OBLANOR.p017_CasualOp.ZALSALIO_017_053_OnRandSelectStateChged();
            finished.setNewState((int)ECardRandSelectStep.FINISHED);
            Assert.True(GameStart.receive(finished));
            Assert.True(GameStart.runUntil(() => WCGGGUIWndRandomCardsTeamReady.instance.isShow));
            // Two rows a side, the player's and the mate's each with its card, and no list's template shown, nor a robot's pickers on the players' rows
            WCGGGUIMonoRandomCardsTeamReady teamReady = WCGGGUIWndRandomCardsTeamReady.instance.wnd;
            Assert.Equal((2, 2, 2), (teamReady.myTeamMemberGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoTeamMemberGridItem>().Length, teamReady.opponentGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoOpponentItem>().Length, teamReady.myTeamMemberGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoTeamLineupGridItem>().Length));
            Assert.False(GameStart.templateShown(teamReady, "raceSelect", "difficultySelect"));
            GameStart.click(WCGGGUIWndRandomCardsTeamReady.instance.wnd.btnReady);
            MatchTests.lastSent<OBLANOR.p002_MatchOp.OBLANOR_002_006_ReqConfirmMatchReady>();
            ZALSALIO_002_024_OnPlayerConfirmed ready = new ZALSALIO_002_024_OnPlayerConfirmed();
            ready.setUid(uid);
            Assert.True(GameStart.receive(ready));
            Assert.True(GameStart.runUntil(() => map.monoLoadingTip.gameObject.activeSelf));
            Assert.Equal("Upgrade your cards to make your units stronger.", map.monoLoadingTip.txtTip.text);

            _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.enterScene();
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
        }
    }
}
