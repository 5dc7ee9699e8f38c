using Common;
using UnityEngine;
using Xunit;
using ZALSALIO.p002_MatchOp;

namespace Tests.Jobs
{
    /// <summary>
    /// Qualifying (ranked) match: the ranked window from the main screen (whose return leads
    /// back to the main screen), its 1v1 button and 2v2 panel, the arena's team-with-a-friend button, a friend's team (its leader in the first slot),
    /// the server's answers to the match request, the match found and the players' confirms, and the matched battle lost with a grade drop
    /// (the result's grade step shows the new grade's badge; a drop from the legend grade shows its score's fall under the down arrow), and the qualifying reward preview with its two steps.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class MatchTests
    {
        private static ZALSALIO_MatchPlayerInfo _player(long _uid, string _name)
        {
            ZALSALIO_MatchPlayerInfo player = new ZALSALIO_MatchPlayerInfo();
            player.setUid(_uid);
            player.setPlayerName(_name);
            player.setLineup(new Common_Lineup());
            return player;
        }

        /// <summary>The main screen's button that opens _view.</summary>
        internal static GameObject mainBtn(EWCGUIViewType _view)
        {
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMain.instance.isShow));
            // a button hooks its click in its Start, on the frame after it is shown
            GameStart.frames(1);
            return Array.Find(WCGGGUIWndMain.instance.wnd.GetComponentsInChildren<WCGGUIMonoMainBtn>(), _b => _b.GoToViewType == _view).Btn;
        }

        /// <summary>The last request that the game sent to the game server (kept for resending until confirmed), leaving out the heartbeats (the connection's and the battle's), which go every 5 seconds of real time and so may follow the request once frames have run.</summary>
        internal static T lastSent<T>()
        {
            List<ALBasicProtocolPack._IALProtocolStructure> kept = WCGGSMsgDealer.instance.getNeedSendBackMsg(WCGGSMsgDealer.instance.getListFirstSendedMsgSerialize());
            return Assert.IsType<T>(kept.FindLast(_msg => !(_msg is OBLANOR.p001_BasicOp.OBLANOR_001_002_HeartPack || _msg is OBLANOR.p010_BattleOp.OBLANOR_010_006_BattleHeartPack)));
        }

        /// <summary>The last request of type T that the game sent to the game server, whatever was sent after it.</summary>
        internal static T lastSentOf<T>()
        {
            return Assert.IsType<T>(WCGGSMsgDealer.instance.getNeedSendBackMsg(WCGGSMsgDealer.instance.getListFirstSendedMsgSerialize()).FindLast(_msg => _msg is T));
        }

        /// <summary>Whether _t is shown as far as scale goes: no object from it up to the root is scaled to nothing (as the game hides by scale).</summary>
        internal static bool scaledIn(Transform _t)
        {
            for (; _t != null; _t = _t.parent) if (_t.localScale == Vector3.zero) return false;
            return true;
        }

        /// <summary>How many of a grade badge's stars have played its star animation _anim (the show or the rise that shows a star).</summary>
        internal static int starsPlayed(WCGGGUIMonoGrade _badge, EWCGGradeStarAnim _anim)
        {
            string played = _badge.getStarAnimData(_anim).animName;
            return _badge.monoStarList.FindAll(_s => null != _s.anim.GetClip(played)).Count;
        }

        /// <summary>Whether a grade badge shows no score and no arrow, as one below the legend does.</summary>
        internal static bool noScore(WCGGGUIMonoGrade _badge)
        {
            return !(_badge.upArrowMark.activeInHierarchy || _badge.downArrowMark.activeInHierarchy || _badge.txtScore.gameObject.activeInHierarchy || _badge.txtDeltaScore.gameObject.activeInHierarchy);
        }

        /// <summary>Logs the match tester in and waits until the player is idle; the player's uid.</summary>
        private static long _loginIdle()
        {
            GameStart.login("match_tester", "secret");
            long uid = WCGSingleton<WCGAccountMgr>.instance.UID;
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == uid && WCGSingleton<WCGPlayerMgr>.instance.playerInfo.playerStateMachine.curState.state == EWCGUserClientState.IDLE));
            return uid;
        }

        [Fact]
        public void RankedMatchIsSearchedFoundAndConfirmed()
        {
            long uid = _loginIdle();
            // A started game's empty view queue (the game keeps the earlier tests' nodes across logins)
            WCGSingleton<WCGGUIQueueMgr>.instance.Clear();
            // The main screen's windows, once the login's are gone
            Assert.True(GameStart.runUntil(() => WCGGUISceneMain.instance.isInited && WCGGGUIWndMain.instance.isShow));
            HashSet<string> mainWindows = MainScreenTests._shownWindows();
            // The ranked main button's screen returns to the main screen's windows alone and takes its
            // view queue node: the top bar's mailbox then closes back to the main screen
            GameStart.click(mainBtn(EWCGUIViewType.QUALIFYING));
            Assert.True(GameStart.runUntil(() => WCGGGUIWndQualifying.instance.isShow));
            GameStart.click(WCGGGUIWndQualifying.instance.wnd.btnReturn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMain.instance.isShow));
            Assert.Subset(mainWindows, MainScreenTests._shownWindows());
            MainScreenTests._mailboxClosesToTheMainScreen();

            // The server raises the player to Bronze with one star
            ZALSALIO.p003_NormalOp.ZALSALIO_003_053_OnGradesInfoUpdate bronze = new ZALSALIO.p003_NormalOp.ZALSALIO_003_053_OnGradesInfoUpdate();
            bronze.setGrades(1);
            bronze.setStarhoner(1);
            GameStart.receive(bronze);
            GameStart.click(mainBtn(EWCGUIViewType.QUALIFYING));
            Assert.True(GameStart.runUntil(() => WCGGGUIWndQualifying.instance.isShow));
            GameStart.frames(1);
            // The player's grade badge shows, one for the second showing too: Bronze's, with one of
            // its two stars and no score
            Transform gradePos = WCGGGUIWndQualifying.instance.wnd.gradePos;
            Assert.True(GameStart.runUntil(() => 1 == gradePos.childCount && gradePos.GetChild(0).gameObject.activeSelf, 50));
            WCGGGUIMonoGrade badge = gradePos.GetChild(0).GetComponent<WCGGGUIMonoGrade>();
            Assert.True(GameStart.runUntil(() => "Bronze" == badge.txtGradeName.text, 100));
            Assert.Equal(1, starsPlayed(badge, EWCGGradeStarAnim.SHOW));
            Assert.True(noScore(badge));

            // No unlock button stands over the 1v1 button (ranked 1v1 open); its click, and the server answers that the search has begun
            WCGGGUIMonoBaseUnlockFuncItem unlock = WCGGGUIWndQualifying.instance.wnd.GetComponentInChildren<WCGGGUIMonoQualifyingMatchBtn>().unlockBehaviourItem;
            Assert.False(unlock.unlockSoonClickBtn.activeInHierarchy || unlock.firstUnlockClickBtn.activeInHierarchy);
            GameStart.click(WCGGGUIWndQualifying.instance.wnd.GetComponentInChildren<WCGGGUIMonoQualifyingMatchBtn>().matchBtn);
            Assert.Equal(1, lastSent<OBLANOR.p002_MatchOp.OBLANOR_002_001_ReqStartNormalMatch>().getDungeonId());
            GameStart.receive(new ZALSALIO_002_001_ReqStartNormalMatchResult());
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMatch.instance.isShow));

            // A match is found: the player's camp and the enemy's, and the game confirms by itself (1v1)
            ZALSALIO_002_020_OnMatchConfirmInfoUpdate found = new ZALSALIO_002_020_OnMatchConfirmInfoUpdate();
            found.setExpiredTime(10000);
            found.addPlayerListA(_player(uid, "match_tester"));
            found.addPlayerListB(_player(uid + 1000, "enemy"));
            GameStart.receive(found);
            WCGMatchMgr match = WCGSingleton<WCGMatchMgr>.instance;
            Assert.Equal("enemy", match.enemyCamp.playerList[0].Name);
            Assert.Equal(uid, match.selfCamp.selfPlayer.UID);
            Assert.False(match.IsSelfReady);

            ZALSALIO_002_024_OnPlayerConfirmed confirmed = new ZALSALIO_002_024_OnPlayerConfirmed();
            confirmed.setUid(uid);
            GameStart.receive(confirmed);
            Assert.True(match.IsSelfReady);
            Assert.Equal(1, match.IsReadyNum);

            // The matched battle is lost and its result drops the player from Bronze to Recruit: the
            // result's confirm shows the grade step, where Bronze's badge drains its star and Recruit's
            // badge then shows, its one star drained to the result's none, before the reward; nothing
            // is logged as an error. The reward and the camps lead back to the main screen.
            BattleTests._startBattle(null);
            _endWithGrade(2, 0);
            List<string> errors = new List<string>();
            Application.LogCallback keep = (_text, _stack, _type) => { if (LogType.Error == _type) errors.Add(_text); };
            Application.logMessageReceived += keep;
            GameStart.click(WCGGGUIWndBattleResult.instance.wnd.confirmBtn);
            WCGGGUIMonoGrade recruit = null;
            Assert.True(GameStart.runUntil(() => null != (recruit = Array.Find(WCGGGUIWndGradeBackGroud.instance.wnd.rectGrade.GetComponentsInChildren<WCGGGUIMonoGrade>(), _g => "Recruit" == _g.txtGradeName.text && _g.gameObject.activeSelf)), 300));
            Assert.True(GameStart.runUntil(() => 1 == starsPlayed(recruit, EWCGGradeStarAnim.DOWN), 100));
            Assert.True(GameStart.runUntil(() => WCGGGUIWndBattleSettlementReward.instance.isShow, 300));
            Application.logMessageReceived -= keep;
            Assert.Empty(errors);
            GameStart.click(WCGGGUIWndBattleSettlementReward.instance.wnd.btnClose);
            GameStart.click(WCGGGUIWndBattleSettlementOpponent.instance.wnd.btnComfirm);
            Assert.True(GameStart.runUntil(() => null == _AWCGGStageBattle.instance && WCGGGUIWndMain.instance.isShow, 300));

            WCGGGUIAddSceneMatch.instance.quitScene();
            WCGGGUIAddSceneQualifying.instance.quitScene();
            GameStart.runUntil(() => false, 3);
        }

        [Fact]
        public void BattleThatRaisesThePlayerToTheLegendGradeGoesOnToTheReward()
        {
            BattleTests._startBattle("legend_tester");
            // The player at the grade below the legend grade (4, the grades table's last), then won up to it
            ZALSALIO.p003_NormalOp.ZALSALIO_003_053_OnGradesInfoUpdate below = new ZALSALIO.p003_NormalOp.ZALSALIO_003_053_OnGradesInfoUpdate();
            below.setGrades(3);
            below.setStarhoner(4);
            Assert.True(GameStart.receive(below));
            _endWithGrade(1, 4);
            // The grade step (the legend badge comes in, its score unchanged at none) ends and the reward follows
            GameStart.click(WCGGGUIWndBattleResult.instance.wnd.confirmBtn);
            Assert.True(WCGGGUIWndGradeBackGroud.instance.isShow);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndBattleSettlementReward.instance.isShow, 300));
            GameStart.click(WCGGGUIWndBattleSettlementReward.instance.wnd.btnClose);
            GameStart.click(WCGGGUIWndBattleSettlementOpponent.instance.wnd.btnComfirm);
            Assert.True(GameStart.runUntil(() => null == _AWCGGStageBattle.instance && WCGGGUIWndMain.instance.isShow, 300));
            // The server's legend score (120): the ranked screen's legend badge shows it
            ZALSALIO.p003_NormalOp.ZALSALIO_003_053_OnGradesInfoUpdate scored = new ZALSALIO.p003_NormalOp.ZALSALIO_003_053_OnGradesInfoUpdate();
            scored.setGrades(4);
            scored.setLegendscore(120);
            Assert.True(GameStart.receive(scored));
            GameStart.click(mainBtn(EWCGUIViewType.QUALIFYING));
            Transform gradePos = WCGGGUIWndQualifying.instance.wnd.gradePos;
            Assert.True(GameStart.runUntil(() => WCGGGUIWndQualifying.instance.isShow && 1 == gradePos.childCount && "120" == gradePos.GetChild(0).GetComponent<WCGGGUIMonoGrade>().txtScore.text, 100));
            GameStart.click(WCGGGUIWndQualifying.instance.wnd.btnReturn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMain.instance.isShow));
        }

        [Fact]
        public void BattleThatDropsThePlayerFromTheLegendGradeShowsItsScoreFallUnderTheDownArrow()
        {
            BattleTests._startBattle("legend_loser");
            // The player at the legend grade with 100 points, then lost down to the grade below it
            ZALSALIO.p003_NormalOp.ZALSALIO_003_053_OnGradesInfoUpdate legend = new ZALSALIO.p003_NormalOp.ZALSALIO_003_053_OnGradesInfoUpdate();
            legend.setGrades(4);
            legend.setLegendscore(100);
            Assert.True(GameStart.receive(legend));
            _endWithGrade(2, 3);
            // The grade step, then the reward: the legend badge showed its score's fall of 100 under the down arrow alone
            GameStart.click(WCGGGUIWndBattleResult.instance.wnd.confirmBtn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndBattleSettlementReward.instance.isShow, 300));
            WCGGGUIMonoGrade badge = Array.Find(WCGGGUIWndGradeBackGroud.instance.wnd.rectGrade.gameObject.GetComponentsInChildren<WCGGGUIMonoGrade>(true), _g => "Legend" == _g.txtGradeName.text);
            Assert.Equal(("100", false, true), (badge.txtDeltaScore.text, badge.upArrowMark.activeSelf, badge.downArrowMark.activeSelf));
            GameStart.click(WCGGGUIWndBattleSettlementReward.instance.wnd.btnClose);
            GameStart.click(WCGGGUIWndBattleSettlementOpponent.instance.wnd.btnComfirm);
            Assert.True(GameStart.runUntil(() => null == _AWCGGStageBattle.instance && WCGGGUIWndMain.instance.isShow, 300));
        }

        [Fact]
        public void QualifyingRewardPreviewShowsBothStepsAndClosesByItsButton()
        {
            GameStart.start();
            WCGGGUIWndQualifyingRewardPreview preview = WCGGGUIWndQualifyingRewardPreview.instance;
            preview.load(preview.showWnd);
            Assert.True(GameStart.runUntil(() => preview.isShow, 100));
            WCGQualifyRewardPreviewData data = new WCGQualifyRewardPreviewData();
            data.nowStepName = "Bronze";
            data.nextStepName = "Silver";
            preview.showRewardPreview(data);
            Assert.Equal(("Bronze", "Silver"), (preview.wnd.nowStepTitle.text, preview.wnd.nextStepTitle.text));
            GameStart.click(preview.wnd.btnClose);
            Assert.False(preview.isShow);
            preview.discard();
        }

        /// <summary>The battle's end, _winGroupId winning of two camps, and its result at grade _grades, up to the result window.</summary>
        private static void _endWithGrade(int _winGroupId, int _grades)
        {
            ZALSALIO.p010_BattleOp.ZALSALIO_010_017_BattleEnd end = new ZALSALIO.p010_BattleOp.ZALSALIO_010_017_BattleEnd();
            end.addWinGroupIds(_winGroupId);
            for (int c = 1; c <= 2; c++)
            {
                ZALSALIO.p010_BattleOp.ZALSALIO_010_017_Inter_Camp camp = new ZALSALIO.p010_BattleOp.ZALSALIO_010_017_Inter_Camp();
                camp.setCampID(c);
                end.addCampList(camp);
            }
            Assert.True(GameStart.receive(end));
            ZALSALIO.p010_BattleOp.ZALSALIO_010_036_OnBattleResult result = new ZALSALIO.p010_BattleOp.ZALSALIO_010_036_OnBattleResult();
            result.setGrades(_grades);
            Assert.True(GameStart.receive(result));
            Assert.True(GameStart.runUntil(() => WCGGGUIWndBattleResult.instance.isShow, 100));
        }

        [Fact]
        public void TeamMatchIsSearchedForTheRankedWindowsTeamDungeon()
        {
            long uid = _loginIdle();
            GameStart.click(mainBtn(EWCGUIViewType.QUALIFYING));
            Assert.True(GameStart.runUntil(() => WCGGGUIWndQualifying.instance.isShow));

            // 2v2 opens, closes and opens again (each time with the seconds to its next change):
            // the panel shows the one time text of the state it is in
            WCGGGUIMonoQualifyingMulti multi = WCGGGUIWndQualifying.instance.wnd.monoMultiFight;
            foreach (bool open in new bool[] { true, false, true })
            {
                ZALSALIO.p001_NormalOp.ZALSALIO_001_011_Ret2v2OpenState state = new ZALSALIO.p001_NormalOp.ZALSALIO_001_011_Ret2v2OpenState();
                state.setIsOpen(open);
                state.setTime2NextState(open ? 300 : 200);
                GameStart.receive(state);
                Assert.True(GameStart.runUntil(() => !scaledIn(open ? multi.goDisable.transform : multi.goEnable.transform), 10));
            }
            Assert.True(scaledIn(multi.txtEnableTime.transform) && !scaledIn(multi.txtDisableTime.transform));

            // The 2v2 panel's team-up and random match buttons ask for the panel's dungeon, the 2v2 one
            GameStart.click(multi.btnTeamFriend);
            Assert.Equal(3, lastSent<OBLANOR.p002_MatchOp.OBLANOR_002_007_ReqSetupMatchTeam>().getDungeonId());
            GameStart.click(WCGGGUIWndQualifying.instance.wnd.monoMultiFight.btnRandomMatch);
            Assert.Equal(3, lastSent<OBLANOR.p002_MatchOp.OBLANOR_002_001_ReqStartNormalMatch>().getDungeonId());
            GameStart.receive(new ZALSALIO_002_001_ReqStartNormalMatchResult());
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMatch.instance.isShow));

            WCGGGUIAddSceneMatch.instance.quitScene();
            WCGGGUIAddSceneQualifying.instance.quitScene();
            GameStart.runUntil(() => false, 3);
        }

        [Fact]
        public void TeamWithAFriendShowsBothMembersAndTheLeadersButtonsAct()
        {
            long uid = _loginIdle();
            Assert.True(GameStart.runUntil(() => WCGGUISceneMain.instance.isInited && WCGGGUIWndMain.instance.isShow));
            ZALSALIO.p007_FriendOp.ZALSALIO_007_030_OnAddNewFriend friend = new ZALSALIO.p007_FriendOp.ZALSALIO_007_030_OnAddNewFriend();
            friend.setUid(uid + 1);
            friend.setName("pal");
            friend.setIsOnline(true);
            GameStart.receive(friend);
            // The arena's team-with-a-friend button, with no unlock button standing on it, asks for a team of the 2v2 dungeon
            GameStart.click(mainBtn(EWCGUIViewType.ARENA_FIGHT));
            Assert.True(GameStart.runUntil(() => WCGGGUIWndArenaFight.instance.isShow));
            WCGGGUIMonoMatchMultiItem teamUp = Assert.Single(WCGGGUIWndArenaFight.instance.wnd.monoMultiFight.multiQualifyGoList);
            Assert.False(teamUp.goEnableMonoLock.unlockSoonClickBtn.activeInHierarchy);
            // With no open state for 2v2 known, neither its open nor its closed panel shows
            Assert.False(scaledIn(teamUp.goEnable.transform) || scaledIn(teamUp.goDisable.transform));
            GameStart.click(teamUp.BtnTeamFriend);
            Assert.Equal(3, lastSent<OBLANOR.p002_MatchOp.OBLANOR_002_007_ReqSetupMatchTeam>().getDungeonId());
            // The server's team after the 2v2 team-up: the player leads it alone
            ZALSALIO_002_014_OnMatchTeamInfoUpdate team = new ZALSALIO_002_014_OnMatchTeamInfoUpdate();
            team.setTeamId(uid);
            team.setDungeonId(3);
            team.setMaxPlayerNum(2);
            team.addMembers(new ZALSALIO_MatchTeamMember());
            team.getMembers()[0].setUid(uid);
            team.getMembers()[0].setCname("match_tester");
            team.getMembers()[0].setLineup(new Common_Lineup());
            team.getMembers()[0].getLineup().addActorList(TeamTests._cardChoices().getPendingSelectItems()[0]);
            GameStart.receive(team);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndTeamMember.instance.isShow && WCGGGUIWndFriendInviteListBar.instance.isShow));

            // The invite bar's friend is invited and joins
            GameStart.click(Assert.Single(WCGGGUIWndFriendInviteListBar.instance.wnd.friendListGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoFriendInviteListGridItem>()).btnInvite);
            Assert.Equal(uid + 1, lastSent<OBLANOR.p002_MatchOp.OBLANOR_002_008_ReqInvitePlayer>().getInvitedUid());
            ZALSALIO_002_023_OnMatchTeamMemberAdded joined = new ZALSALIO_002_023_OnMatchTeamMemberAdded();
            joined.setMember(new ZALSALIO_MatchTeamMember());
            joined.getMember().setUid(uid + 1);
            joined.getMember().setCname("pal");
            GameStart.receive(joined);
            // Both show, the leader in the first slot with its lineup change, the friend with its kick
            List<WCGGGUIMonoTeamMemberItem> slots = WCGGGUIWndTeamMember.instance.wnd.teamMemberList;
            Assert.Equal(("match_tester", "pal"), (slots[0].txtTeamMemberName.text, slots[1].txtTeamMemberName.text));
            Assert.True(slots[0].btnChange.activeSelf && slots[1].btnKick.activeSelf);
            // Only the marks that fit show: no robot's texts on a player, the own team's grade badge alone, no offline mark on the empty third slot
            Assert.False(slots[0].txtRobotName.gameObject.activeInHierarchy || slots[1].txtRobotName.gameObject.activeInHierarchy);
            Assert.True(slots[1].monoTeamMemberGrade.gameObject.activeInHierarchy && !slots[1].monoEnemyMemberGrade.gameObject.activeInHierarchy);
            Assert.False(slots[2].GoIsOffLine.activeInHierarchy);
            // The leader's lineup shows its one card; no list's template shows, nor the invite bar's
            Assert.Single(slots[0].armsGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoTeamLineupGridItem>());
            Assert.False(GameStart.templateShown(WCGGGUIWndTeamMember.instance.wnd) || GameStart.templateShown(WCGGGUIWndFriendInviteListBar.instance.wnd));
            // The invite bar's close hides its friend's row, invite button and itself, its open shows them again
            WCGGGUIMonoFriendInviteListBar bar = WCGGGUIWndFriendInviteListBar.instance.wnd;
            GameObject invite = Assert.Single(bar.friendListGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoFriendInviteListGridItem>()).btnInvite;
            GameStart.click(bar.btnCloseFriendList);
            Assert.False(invite.activeInHierarchy || bar.btnCloseFriendList.activeInHierarchy);
            GameStart.click(bar.btnOpenFriendList);
            Assert.True(invite.activeInHierarchy);
            // With the friend removed the bar tells of no friend; its close hides that too, its open shows it again
            ZALSALIO.p007_FriendOp.ZALSALIO_007_033_OnRemoveOneFriend removed = new ZALSALIO.p007_FriendOp.ZALSALIO_007_033_OnRemoveOneFriend();
            removed.setUid(uid + 1);
            GameStart.receive(removed);
            GameStart.click(bar.btnCloseFriendList);
            Assert.False(bar.goNoFriend.activeInHierarchy);
            GameStart.click(bar.btnOpenFriendList);
            Assert.True(bar.goNoFriend.activeInHierarchy);
            // With both ready the leader's game starts the match; the ready friend's join told again counts it once, so not before
            foreach (long member in new[] { uid + 1, uid })
            {
                ZALSALIO_002_028_OnTeamMemberSetReady ready = new ZALSALIO_002_028_OnTeamMemberSetReady();
                ready.setUid(member);
                ready.setIsReady(true);
                GameStart.receive(ready);
                if (member == uid) continue;
                joined.getMember().setIsReady(true);
                GameStart.receive(joined);
                Assert.Equal(uid + 1, lastSent<OBLANOR.p002_MatchOp.OBLANOR_002_008_ReqInvitePlayer>().getInvitedUid());
            }
            Assert.Equal(uid, lastSent<OBLANOR.p002_MatchOp.OBLANOR_002_018_ReqTeamStartMatch>().getTeamId());
            GameStart.click(slots[1].btnKick);
            Assert.Equal(uid + 1, lastSent<OBLANOR.p002_MatchOp.OBLANOR_002_019_ReqTeamKickMember>().getMemberUid());
            // The lineup change opens the team window in the team's place; the 2v2 takes a hero: race 1's hero 105, unlocked and picked, joins the team's hero grid
            GameStart.click(slots[0].btnChange);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndTeam.instance.isShow && !WCGGGUIWndTeamMember.instance.isShow));
            Assert.True(GameStart.receive(TeamTests._unlocked(105)));
            WCGGGUIMonoTeam lineup = WCGGGUIWndTeam.instance.wnd;
            GameStart.click(lineup.raceTabList[0].btnSelect);
            GameStart.click(lineup.raceArmsGridList[3].gridAreaUIObj.GetComponentsInChildren<WCGGGUIMonoCommonActorItem>()[0].btnSelect);
            Assert.Equal("tex_1_105", Assert.Single(lineup.teamHeroGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoCommonActorItem>()).imgArms.texture?.name);
            // and the Footman, unlocked and picked, joins the team's arms grid; Save, OK sends the lineup with both (the unit first)
            Assert.True(GameStart.receive(TeamTests._unlocked(101)));
            GameStart.click(Assert.Single(lineup.raceArmsGridList[0].gridAreaUIObj.GetComponentsInChildren<WCGGGUIMonoCommonActorItem>()).btnSelect);
            Assert.Single(lineup.teamArmsGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoCommonActorItem>());
            GameStart.click(lineup.btnSave);
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPGUIWndMes_TwoBtn>.instance.isShow));
            GameStart.click(WCGSingleton<WCGPGUIWndMes_TwoBtn>.instance.wnd.rightBtn);
            Common_Lineup saved = lastSent<OBLANOR.p002_MatchOp.OBLANOR_002_016_ReqSetTeamLineup>().getLineupInfo();
            Assert.Equal((101L, 105L), (saved.getActorList()[0].getActorId(), Assert.Single(saved.getHeroActorList()).getActorId()));

            // Back to the team, which the server then breaks up: the main screen, with no team or invite bar left
            GameStart.click(WCGGGUIWndTeam.instance.wnd.btnReturn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndTeamMember.instance.isShow));
            GameStart.receive(new ZALSALIO_002_015_OnLeaveMatchTeam());
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMain.instance.isShow));
            Assert.False(WCGGGUIWndTeamMember.instance.isShow || WCGGGUIWndFriendInviteListBar.instance.isShow);
            WCGSingleton<WCGGame>.instance.relogin();
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
        }

        [Fact]
        public void TeamLedByAFriendShowsTheLeaderFirstAndThePlayerNext()
        {
            long uid = _loginIdle();
            Assert.True(GameStart.runUntil(() => WCGGUISceneMain.instance.isInited && WCGGGUIWndMain.instance.isShow));
            // The friend's team, which the player has joined: the server lists the player before its leader
            ZALSALIO_002_014_OnMatchTeamInfoUpdate team = new ZALSALIO_002_014_OnMatchTeamInfoUpdate();
            team.setTeamId(uid + 1);
            team.setDungeonId(3);
            team.setMaxPlayerNum(2);
            foreach ((long member, string name) in new[] { (uid, "match_tester"), (uid + 1, "pal") })
            {
                ZALSALIO_MatchTeamMember info = new ZALSALIO_MatchTeamMember();
                info.setUid(member);
                info.setCname(name);
                team.addMembers(info);
            }
            GameStart.receive(team);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndTeamMember.instance.isShow));
            // The leader takes the first slot and the player the next, with its lineup change
            List<WCGGGUIMonoTeamMemberItem> slots = WCGGGUIWndTeamMember.instance.wnd.teamMemberList;
            Assert.Equal(("pal", "match_tester"), (slots[0].txtTeamMemberName.text, slots[1].txtTeamMemberName.text));
            Assert.True(slots[0].goTeamLeaderTag.activeSelf && slots[1].btnChange.activeSelf);

            GameStart.receive(new ZALSALIO_002_015_OnLeaveMatchTeam());
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMain.instance.isShow));
            WCGSingleton<WCGGame>.instance.relogin();
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
        }

        [Fact]
        public void SeasonSettlementKeepsThePlayersRankAndShowsItsReward()
        {
            GameStart.login("match_tester", "secret");
            long uid = WCGSingleton<WCGAccountMgr>.instance.UID;
            ZALSALIO.p003_NormalOp.ZALSALIO_003_008_RetSeasonRankList ranks = new ZALSALIO.p003_NormalOp.ZALSALIO_003_008_RetSeasonRankList();
            foreach (long player in new long[] { uid + 1, uid + 2, uid })
            {
                ZALSALIO_RankInfo rank = new ZALSALIO_RankInfo();
                rank.setRank(ranks.getRankList().Count + 1);
                rank.setUid(player);
                rank.setGrades(1);
                rank.setStarhoner(1);
                ranks.addRankList(rank);
            }
            // The qualifying screen's ranking list is opened with the ranks and closed
            GameStart.click(mainBtn(EWCGUIViewType.QUALIFYING));
            Assert.True(GameStart.runUntil(() => WCGGGUIWndQualifying.instance.isShow));
            GameStart.click(WCGGGUIWndQualifying.instance.wnd.btnRanking);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndRanking.instance.isShow));
            GameStart.receive(ranks);
            // Each row's grade icon: Bronze's two star places, one of them with its star
            WCGGGUIMonoGradeIcon icon = null;
            Assert.True(GameStart.runUntil(() => null != (icon = WCGGGUIWndRanking.instance.wnd.monoGrid.gridAreaUIObj.GetComponentInChildren<WCGGGUIMonoGradeIcon>()), 10));
            Assert.Equal(2, icon.starBgList.FindAll(scaledIn).Count);
            Assert.Single(icon.starList.FindAll(scaledIn));
            GameStart.click(WCGGGUIWndRanking.instance.wnd.btnClose);
            Assert.True(GameStart.runUntil(() => !WCGGGUIWndRanking.instance.isShow));

            // The season ends: the game picks up the settlement reward (10 gems for the rank, a potion for the grade), then shows it with the rank it had
            GameStart.receive(new ZALSALIO.p003_NormalOp.ZALSALIO_003_057_OnUpdateSeasonBalance());
            lastSent<OBLANOR.p003_NormalOp.OBLANOR_003_009_ReqPickUpSeasonBalanceReward>();
            ZALSALIO.p003_NormalOp.ZALSALIO_003_009_RetPickUpSeasonBalanceReward rewards = new ZALSALIO.p003_NormalOp.ZALSALIO_003_009_RetPickUpSeasonBalanceReward();
            ZALSALIO_UniformItem gems = new ZALSALIO_UniformItem(), potion = new ZALSALIO_UniformItem();
            gems.setUniformId(1);
            gems.setCount(10);
            rewards.addRankRewards(gems);
            potion.setUniformId(2001);
            potion.setCount(1);
            rewards.addGradesRewards(potion);
            GameStart.receive(rewards);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndQualifyingSettlement.instance.isShow));
            Assert.Equal(3, WCGGGUIAddSceneQualifyingSeasonSettlement.instance.seasonResult.lastRanking);
            // Its pages in turn: the rank, its reward's card, the grade (Recruit's one star place), the grade's reward card, the new season's grade (Recruit)
            WCGGGUIMonoQualifyingSettlement pages = WCGGGUIWndQualifyingSettlement.instance.wnd;
            GameStart.click(pages.monoRankingSettlement.btnClose);
            GameStart.click(pages.monoRankingReward.btnGetReward);
            Assert.Equal("x10", Assert.Single(pages.monoRankingReward.monoRewardGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoCommonItem>()).txtNum.text);
            Assert.False(GameStart.templateShown(pages));
            GameStart.click(pages.monoRankingReward.btnClose);
            Assert.Single(pages.monoGradeSettlement.monoGradeIcon.starBgList.FindAll(scaledIn));
            GameStart.click(pages.monoGradeSettlement.btnClose);
            GameStart.click(pages.monoGradeReward.btnGetReward);
            Assert.Equal("x1", Assert.Single(pages.monoGradeReward.monoRewardGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoCommonItem>()).txtNum.text);
            Assert.False(GameStart.templateShown(pages));
            GameStart.click(pages.monoGradeReward.btnClose);
            Assert.Single(pages.monoSeasonReset.monoGradeIcon.starBgList.FindAll(scaledIn));
            GameStart.click(pages.monoSeasonReset.btnClose);
            Assert.False(WCGGGUIAddSceneQualifyingSeasonSettlement.instance.isEntered);
            WCGGGUIAddSceneQualifying.instance.quitScene();
        }

        [Fact]
        public void RankedButtonSendsNothingWhileThePlayerIsSearching()
        {
            GameStart.login("match_tester", "secret");
            WCGPlayerInfo player = WCGSingleton<WCGPlayerMgr>.instance.playerInfo;
            Assert.True(GameStart.runUntil(() => player.playerStateMachine.curState.state == EWCGUserClientState.IDLE));
            ZALSALIO_002_040_OnPlayerStateChanged searching = new ZALSALIO_002_040_OnPlayerStateChanged();
            searching.setCurState((int)EWCGUserState.SEARCHING);
            GameStart.receive(searching);
            int kept = WCGGSMsgDealer.instance.sendBackMsgCount;

            WCGSingleton<WCGQualifyingMatchBtnMgr>.instance.OnBtnClick(EWCGMatchingType.LABER_1VS1, true);

            Assert.Equal(kept, WCGGSMsgDealer.instance.sendBackMsgCount);
            ZALSALIO_002_040_OnPlayerStateChanged idle = new ZALSALIO_002_040_OnPlayerStateChanged();
            idle.setCurState((int)EWCGUserState.IDLE);
            GameStart.receive(idle);
        }
    }
}
