/*
 * Tests of the battle record flow, driven by logging in, clicking, polling with GameStart.runUntil
 * and feeding server messages built in the test through GameStart.receive. packRecord builds the
 * compressed, base64 record string that a record detail message carries, _camp builds the camps of
 * the record list messages, and _names reads the player names of opponent rows in self-then-enemy
 * order. The tests share the "ALMonoTaskMgr" collection, so xUnit runs them one at a time with the
 * other classes of that collection. The last test builds a lone analysis row and drives its
 * buttons.
 */
using Common;
using GarvaFen;
using SharpCompress.Compressors.LZMA;
using Xunit;
using ZALSALIO.p002_MatchOp;
using ZALSALIO.p003_NormalOp;
using ZALSALIO.p010_BattleOp;

namespace Tests.Jobs
{
    /// <summary>
    /// Replays and battle records: the main screen's record button opens the record
    /// window, empty while the server holds no record; the record list from the server fills the record
    /// manager and its window; the record's detail is unpacked and played by the replay dispatcher;
    /// a battle's settlement opens the data analysis of its players; an operation analysis's sum
    /// row expands and collapses its details.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class ReplayTests
    {
        /// <summary>A record as the server packs it: LZMA alone of an int count and each operation with a short length, in base64.</summary>
        internal static string packRecord(params byte[][] _opts)
        {
            // The size is 4 bytes for the int count plus, per operation, 2 for its short length
            // and its bytes; for operations of 10, 20 and 5 bytes that gives 4 + 12 + 22 + 7 = 45.
            ALBasicProtocolPack.ALProtocolBuf plain = ALBasicProtocolPack.ALProtocolBuf.allocate(4 + _opts.Sum(o => 2 + o.Length));
            plain.putInt(_opts.Length);
            foreach (byte[] opt in _opts)
            {
                // Each operation must be at most short.MaxValue (32767) bytes long for its length
                // to stay positive in this two-byte field.
                plain.putShort((short)opt.Length);
                foreach (byte b in opt)
                {
                    plain.put(b);
                }
            }
            // The string is laid out as the LZMA properties, then the plain length as an 8-byte
            // long in the machine's byte order, then the compressed bytes.
            MemoryStream coded = new MemoryStream();
            byte[] properties;
            // The false argument asks for plain LZMA rather than LZMA2. The encoder only finishes
            // writing into coded when it is disposed, so coded is read after this using block.
            using (LzmaStream encoder = new LzmaStream(new LzmaEncoderProperties(), false, coded))
            {
                // The size given to allocate equals what the loop writes, so the buffer holds only
                // the count and the operations.
                encoder.Write(plain.getBuf(), 0, plain.getBuf().Length);
                properties = encoder.Properties;
            }
            return System.Convert.ToBase64String(properties.Concat(System.BitConverter.GetBytes((long)plain.getBuf().Length)).Concat(coded.ToArray()).ToArray());
        }

        /// <summary>
        /// Every player of the camp gets _uids' uid, the name "player" followed by that uid and a
        /// lineup of one actor with id 101. The tests match the shown names against that pattern,
        /// and the detail window's one-unit-per-player check relies on the single actor.
        /// </summary>
        private static ZALSALIO_NormalBattleRecordCamp _camp(int _score, params long[] _uids)
        {
            ZALSALIO_NormalBattleRecordCamp camp = new ZALSALIO_NormalBattleRecordCamp();
            foreach (long uid in _uids)
            {
                ZALSALIO_NormalBattleRecordPlayerInfo player = new ZALSALIO_NormalBattleRecordPlayerInfo();
                player.setUid(uid);
                player.setPlayerName("player" + uid);
                player.setLineup(new Common_Lineup());
                Common_ActorInfo actor = new Common_ActorInfo();
                actor.setActorId(101);
                player.getLineup().addActorList(actor);
                camp.addPlayers(player);
            }
            camp.setScore(_score);
            return camp;
        }

        /// <summary>
        /// The self rows come first, then the enemy rows, each in their grid order.
        /// </summary>
        private static IEnumerable<string> _names(IEnumerable<WCGGGUIMonoRecordOpponent> _self, IEnumerable<WCGGGUIMonoRecordOpponent> _enemy)
        {
            return _self.Concat(_enemy).Select(_o => _o.monoPlayerIcon.txtName.text);
        }

        [Fact]
        public void RecordListShowsTheRecordAndItsDetailIsPlayedAsAReplay()
        {
            GameStart.login("replay_tester", "secret");
            long uid = WCGSingleton<WCGAccountMgr>.instance.UID;
            // The clicks below wait until the main stage runs, the player info carries the
            // account's UID and the dungeon map is initialised.
            Assert.True(GameStart.runUntil(() => ALGameStageCore.instance.curGameStage is WCGGStageMain && WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == uid && WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.isInited));

            // The main screen's record button asks for the list; the server stand-in holds none: the record screen's empty state
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMain.instance.isShow));
            GameStart.click(WCGGGUIWndMain.instance.wnd.battleRecordBtn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndBattleRecord.instance.isShow, 50));
            // No record list has been received yet, so the record window shows its no-record tip.
            Assert.True(WCGGGUIWndBattleRecord.instance.wnd.monoBattleRecordGrid.goNoRecordTip.activeSelf);
            GameStart.click(WCGGGUIWndBattleRecord.instance.wnd.btnClose);

            // A server that holds records answers with a won 1v1 record and an older lost 2v2 one
            ZALSALIO_NormalBattleRecordInfo info = new ZALSALIO_NormalBattleRecordInfo();
            // Record 77 puts the opponent (uid + 1) in camp 0 with score 1 and the player in camp
            // 1 with score 3; win index 1 names the player's camp, so the record reads as WIN.
            info.setRecordId(77);
            info.setDungeonId(1);
            // End time 2000 is later than record 78's 1000, so record 77 is expected at index 0 of
            // the record manager.
            info.setEndTimeSec(2000);
            info.addCamps(_camp(1, uid + 1));
            info.addCamps(_camp(3, uid));
            info.setWinCampIndex(1);
            ZALSALIO_NormalBattleRecordInfo info2v2 = new ZALSALIO_NormalBattleRecordInfo();
            info2v2.setRecordId(78);
            info2v2.setDungeonId(1);
            info2v2.setEndTimeSec(1000);
            // Here the player's camp is index 0 with score 2 and the winner is index 1 with score
            // 4, so this 2v2 record is a loss.
            info2v2.addCamps(_camp(2, uid, uid + 2));
            info2v2.addCamps(_camp(4, uid + 3, uid + 4));
            info2v2.setWinCampIndex(1);
            ZALSALIO_003_001_RetNormalBattleRecords list = new ZALSALIO_003_001_RetNormalBattleRecords();
            list.addRecords(info);
            list.addRecords(info2v2);
            Assert.True(GameStart.receive(list));
            Assert.True(GameStart.runUntil(() => WCGGGUIWndBattleRecord.instance.isShow, 50));
            BattleRecordInfo record = WCGSingleton<WCGBattleRecordMgr>.instance.getRecordByIndex(0);
            Assert.Equal(77, record.id);
            Assert.Equal(EWCGBattleResult.WIN, record.eResult);
            Assert.Equal(EWCGLiveCompetitionType.ONE_TO_ONE, record.type);
            // Each row shows its record's scores and players; the 2v2 row's detail button shows both camps
            WCGGGUIMonoBattleRecordItem[] rows = WCGGGUIWndBattleRecord.instance.wnd.GetComponentsInChildren<WCGGGUIMonoBattleRecordItem>();
            // Rows are picked by their score texts rather than by position. The self score follows
            // the player's camp whatever its index: 3 for record 77, where the player is in camp
            // 1, and 2 for record 78.
            WCGGGUIMonoBattleRecordItem row1v1 = rows.First(_i => _i.monoRecordBase.txtSelfScore.text == "3" && _i.monoRecordBase.txtEnemyScore.text == "1");
            // The player's own name leads, although the player's camp is second in record 77.
            Assert.Equal(new[] { "player" + uid, "player" + (uid + 1) }, _names(row1v1.monoOneToOne.monoSelfCampList, row1v1.monoOneToOne.monoEnemyCampList));
            WCGGGUIMonoBattleRecordItem row2v2 = rows.First(_i => _i.monoRecordBase.txtSelfScore.text == "2" && _i.monoRecordBase.txtEnemyScore.text == "4");
            // The 2v2 names run self camp (uid, uid + 2), then enemy camp (uid + 3, uid + 4).
            string[] players2v2 = { "player" + uid, "player" + (uid + 2), "player" + (uid + 3), "player" + (uid + 4) };
            Assert.Equal(players2v2, row2v2.monoTWoToTwo.monoSelfCampList.Concat(row2v2.monoTWoToTwo.monoEnemyCampList).Select(_o => _o.monoPlayerIcon.txtName.text));
            // Each row shows only its own block, 1v1 or 2v2, and no template stands shown
            Assert.True(GameStart.templateShown(row1v1, "monoOneToOne") && GameStart.templateShown(row2v2, "monoTWoToTwo"));
            Assert.False(GameStart.templateShown(row1v1, "monoTWoToTwo") || GameStart.templateShown(row2v2, "monoOneToOne") || GameStart.templateShown(WCGGGUIWndBattleRecord.instance.wnd));
            GameStart.click(row2v2.monoRecordBase.btnViewDetail);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndTwoToTwoOpponentDetail.instance.isShow, 50));
            Assert.Equal(players2v2, _names(WCGGGUIWndTwoToTwoOpponentDetail.instance.wnd.monoSelfCampList, WCGGGUIWndTwoToTwoOpponentDetail.instance.wnd.monoEnemyCampList));
            // each player's unit grid shows its one unit, and no template
            Assert.All(WCGGGUIWndTwoToTwoOpponentDetail.instance.wnd.monoSelfCampList.Concat(WCGGGUIWndTwoToTwoOpponentDetail.instance.wnd.monoEnemyCampList), _o => Assert.Single(_o.normalActorGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoLivePlayerInfoActorGridItem>()));
            Assert.False(GameStart.templateShown(WCGGGUIWndTwoToTwoOpponentDetail.instance.wnd));
            GameStart.click(WCGGGUIWndTwoToTwoOpponentDetail.instance.wnd.btnClose);
            // Clicking close hides the detail window at once, without waiting.
            Assert.False(WCGGGUIWndTwoToTwoOpponentDetail.instance.isShow);

            // The detail: the room info, then the battle's operations as the server sent them
            ZALSALIO_002_010_RetNormalRoomInfo room = new ZALSALIO_002_010_RetNormalRoomInfo();
            room.setDungeonId(1);
            // User g gets uid + g - 1, the name "player" + g and group g: the player is group 1
            // and "player2" is group 2, which is what the stage is checked against below.
            for (int g = 1; g <= 2; g++)
            {
                ZALSALIO_002_010_NormalRoomUserInfo user = new ZALSALIO_002_010_NormalRoomUserInfo();
                user.setUid(uid + g - 1);
                user.setCname("player" + g);
                user.setGroupId(g);
                user.setLineupInfo(new Common_Lineup());
                room.addUserInfo(user);
            }
            ZALSALIO_010_003_BattleStart start = new ZALSALIO_010_003_BattleStart();
            // The start's tick time of 5000 is why the replay's logic time must reach at least
            // 5000 ms.
            start.setCurBattleTickTime(5000);
            ZALSALIO_003_002_RetNormalBattleRecordDetail detail = new ZALSALIO_003_002_RetNormalBattleRecordDetail();
            detail.setRecordId(77);
            // The operations go in replay order: the room info, then the battle init info, then
            // the battle start.
            detail.setSRecord(packRecord(room.makePackage(), new ZALSALIO_010_001_RetBattleInitInfo().makeFullPackage(), start.makeFullPackage()));
            Assert.True(GameStart.receive(detail));

            // The replay counts as started only when the battle stage is a WCGGStageBattleReplay
            // whose battle manager reports the battle as begun.
            Assert.True(GameStart.runUntil(() => _AWCGGStageBattle.instance is WCGGStageBattleReplay && _AWCGGStageBattle.instance.BattleMgr.isBattleStart, 300));
            WCGGStageBattleReplay stage = (WCGGStageBattleReplay)_AWCGGStageBattle.instance;
            Assert.Equal(77, stage.BattleMgr.battleId);
            Assert.True(stage.BattleMgr.SelfTeam.GroupObj.id == 1 && stage.BattleMgr.BattleInfo.opponentList[1].playerName == "player2");
            Assert.True(stage.BattleMgr._logicTimeMS >= 5000);
            // Once the replay runs, the record list scene has been left and the replay UI scene
            // entered.
            Assert.False(_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBattleRecord>.instance.isEntered);
            Assert.True(_ATWCGBasicUIScene<WCGGUISceneReplay>.instance.isEntered);
            // The resource panel: each side's row shows its gold and rough
            WCGGGUIMonoBattleReplayRes res = WCGGGUIWndBattleReplayRes.instance.wnd;
            // Each side's resource grid is checked the same way, left then right.
            foreach (WCGGGUIMonoOpponentResGrid side in new[] { res.monoOpponentResGrid_left, res.monoOpponentResGrid_right })
            {
                WCGGGUIMonoOpponentResItem row = Assert.Single(side.itemContainer.GetComponentsInChildren<WCGGGUIMonoOpponentResItem>());
                // The tuple compares the gold and rough texts together; both are "0" because the
                // record holds no resource operations.
                Assert.Equal(("0", "0"), (row.monoGoldRes.txtResCount.text, row.monoRoughRes.txtResCount.text));
            }

            // Nobody is marked as given up on the replay's top bar
            WCGGGUIMonoReplayTopBar topBar = WCGGGUIWndReplayTopBar.instance.wnd;
            Assert.False(topBar.selfPlayerDate.giveUpPic.activeSelf || topBar.enemyPlayerDate.giveUpPic.activeSelf);

            // The replay's controls: fast forward doubles the speed, the play toggle pauses the battle
            WCGGGUIMonoBattleReplayControl control = WCGGGUIWndBattleReplayControl.instance.wnd;
            GameStart.click(control.btnFastFoward);
            // A single fast forward click moves the label from its start to "×2".
            Assert.Equal("×2", control.txtFastFoward.text);
            GameStart.click(control.monoTgePlay.btnSelect);
            // The play toggle's click pauses the battle manager and turns the toggle off.
            Assert.True(stage.BattleMgr.isPause);
            Assert.False(control.monoTgePlay.tgeSelect.isOn);

            // Leaving the replay goes back to the main stage
            stage.QuitBattle();
            // QuitBattle is followed by waiting for the battle stage to be cleared, then for the
            // main window, since both happen over later frames.
            Assert.True(GameStart.runUntil(() => null == _AWCGGStageBattle.instance, 50));
            // and leaves no replay window over the main screen
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMain.instance.isShow, 200));
            Assert.False(WCGGGUIWndBattleReplayControl.instance.isShow || WCGGGUIWndReplayTopBar.instance.isShow);
        }

        [Fact]
        public void RecordsAreListedNewestFirstAndAFailedDetailLeavesTheListOpen()
        {
            GameStart.login("replay_fail_tester", "secret");
            long uid = WCGSingleton<WCGAccountMgr>.instance.UID;
            // No dungeon map wait here, as this test never opens a replay.
            Assert.True(GameStart.runUntil(() => ALGameStageCore.instance.curGameStage is WCGGStageMain && WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == uid));
            ZALSALIO_003_001_RetNormalBattleRecords list = new ZALSALIO_003_001_RetNormalBattleRecords();
            // Records 1 and 2 end at 1000 and 2000, so newest first puts id 2 at index 0.
            for (int i = 1; i <= 2; i++)
            {
                ZALSALIO_NormalBattleRecordInfo info = new ZALSALIO_NormalBattleRecordInfo();
                info.setRecordId(i);
                info.setEndTimeSec(1000 * i);
                info.addCamps(_camp(0, uid));
                // Win index -1 names no camp, which the manager reads as DRAW.
                info.setWinCampIndex(-1);
                list.addRecords(info);
            }
            Assert.True(GameStart.receive(list));
            Assert.True(GameStart.runUntil(() => WCGGGUIWndBattleRecord.instance.isShow, 50));
            Assert.Equal(2, WCGSingleton<WCGBattleRecordMgr>.instance.getRecordByIndex(0).id);
            Assert.Equal(EWCGBattleResult.DRAW, WCGSingleton<WCGBattleRecordMgr>.instance.getRecordByIndex(0).eResult);

            ZALSALIO_003_002_RetNormalBattleRecordDetail detail = new ZALSALIO_003_002_RetNormalBattleRecordDetail();
            // A non-zero error code on the detail makes the game show the one-button failure
            // message instead of starting a replay.
            detail.setErrCode(1);
            detail.setRecordId(2);
            Assert.True(GameStart.receive(detail));
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPGUIWndMes_OneBtn>.instance.isShow, 20));
            Assert.Equal("Failed to get replay data！", WCGSingleton<WCGPGUIWndMes_OneBtn>.instance.wnd.textLabel.text);
            Assert.True(_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBattleRecord>.instance.isEntered);
            // The record list stays entered and the loading mist scene is never entered, so the
            // failure leaves the player on the list.
            Assert.False(_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLoadingMist>.instance.isEntered);

            GameStart.click(WCGSingleton<WCGPGUIWndMes_OneBtn>.instance.wnd.btn);
            GameStart.click(WCGGGUIWndBattleRecord.instance.wnd.btnClose);
            // Closing the message and then the list leaves the record addition scene.
            Assert.False(_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBattleRecord>.instance.isEntered);
        }

        [Fact]
        public void SettlementsDataButtonShowsEachPlayersRowsInTheDataAnalysis()
        {
            BattleTests._enterRoom("analysis_tester", 3, 4);
            Assert.True(GameStart.receive(new ZALSALIO_010_001_RetBattleInitInfo()));
            Assert.True(GameStart.receive(new ZALSALIO_010_003_BattleStart()));
            // The init info and the start are received before the end, so the battle is running
            // when it ends.
            Assert.True(GameStart.runUntil(() => _AWCGGStageBattle.instance.BattleMgr.isBattleStart, 50));

            // The server ends the 2v2 battle, camp 1 (groups 1 and 3) winning, and sends the result (no grade change)
            ZALSALIO_010_017_BattleEnd end = new ZALSALIO_010_017_BattleEnd();
            end.addWinGroupIds(1);
            end.addWinGroupIds(3);
            // Camp c takes groups c and c + 2, so camp 1 holds groups 1 and 3 and camp 2 holds
            // groups 2 and 4, matching the winning groups 1 and 3.
            for (int c = 1; c <= 2; c++)
            {
                ZALSALIO_010_017_Inter_Camp camp = new ZALSALIO_010_017_Inter_Camp();
                camp.setCampID(c);
                for (int g = c; g <= 4; g += 2)
                {
                    ZALSALIO_010_017_Inter_Group group = new ZALSALIO_010_017_Inter_Group();
                    group.setGroupId(g);
                    camp.addGroups(group);
                }
                end.addCampList(camp);
            }
            Assert.True(GameStart.receive(end));
            // The result message follows the end and opens the settlement's first page.
            Assert.True(GameStart.receive(new ZALSALIO_010_036_OnBattleResult()));

            // The settlement's pages: the result, the rewards, the camps, whose data button opens the analysis
            Assert.True(GameStart.runUntil(() => WCGGGUIWndBattleResult.instance.isShow, 100));
            GameStart.click(WCGGGUIWndBattleResult.instance.wnd.confirmBtn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndBattleSettlementReward.instance.isShow, 50));
            GameStart.click(WCGGGUIWndBattleSettlementReward.instance.wnd.btnClose);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndBattleSettlementOpponent.instance.isShow, 50));
            // The camps list their players' rows and no template stands shown
            WCGGGUIMonoBattleSettlementOpponent camps = WCGGGUIWndBattleSettlementOpponent.instance.wnd;
            // The settlement lists the self camp's rows (groups 1, 3), then the enemy camp's (2,
            // 4).
            Assert.Equal(new[] { "player1", "player3", "player2", "player4" }, camps.selfCamMono.itemContainer.GetComponentsInChildren<WCGGGUIMonoPlayerData>().Concat(camps.enemyCamMono.itemContainer.GetComponentsInChildren<WCGGGUIMonoPlayerData>()).Select(_r => _r.monoPlayerIcon.txtName.text));
            Assert.False(GameStart.templateShown(camps));
            GameStart.click(camps.btnViewData);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndDataAnalysis.instance.isShow, 50));

            // A row for each player in the units grid, shown first; the hero tab shows the heroes grid, the resource tab the resources grid; no tab shows a template
            WCGGGUIMonoDataAnalysis wnd = WCGGGUIWndDataAnalysis.instance.wnd;
            // The units grid is active on opening and the heroes grid is not.
            Assert.True(wnd.actorDataAnalysisGrid.gameObject.activeSelf);
            Assert.False(wnd.heroDataAnalysisGrid.gameObject.activeSelf);
            // Unlike the settlement, the analysis lists the players in group order 1 to 4.
            Assert.Equal(new[] { "player1", "player2", "player3", "player4" }, wnd.actorDataAnalysisGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoCommonActorAnalysisItem>().Select(_i => _i.playerNameText.text));
            Assert.False(GameStart.templateShown(wnd));
            GameStart.click(wnd._m_lDataAnalysisTabList.Find(_t => _t.tableType == DataAnalysisType.HERO).btnSelect);
            Assert.True(wnd.heroDataAnalysisGrid.gameObject.activeSelf);
            Assert.False(wnd.actorDataAnalysisGrid.gameObject.activeSelf);
            Assert.False(GameStart.templateShown(wnd));
            GameStart.click(wnd._m_lDataAnalysisTabList.Find(_t => _t.tableType == DataAnalysisType.RESOURCE).btnSelect);
            // The resource tab has one row per player, four in this 2v2 battle.
            Assert.Equal(4, wnd.resourceDataAnalysisGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoCommonResourceAnalysisItem>().Length);
            Assert.False(GameStart.templateShown(wnd));

            GameStart.click(wnd.closeBtn);
            Assert.False(_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneDataAnalysis>.instance.isEntered);
            // Confirming the camps page ends the settlement and clears the battle stage.
            GameStart.click(WCGGGUIWndBattleSettlementOpponent.instance.wnd.btnComfirm);
            Assert.True(GameStart.runUntil(() => null == _AWCGGStageBattle.instance, 50));
        }

        [Fact]
        public void OperationAnalysisSumRowsShowAndHideButtonsTellTheGridAndSwap()
        {
            // A team sum row as the grid sets it: the show button shown, the hide button hidden
            WCGGGUIMonoCommonOperationAnalysisItem mono = new UnityEngine.GameObject("operation row").AddComponent<WCGGGUIMonoCommonOperationAnalysisItem>();
            // Both buttons are assigned and parented to the row before the wrapper is built from
            // mono; btnHide starts hidden as for a collapsed sum row.
            mono.btnShow = new UnityEngine.GameObject("btnShow");
            mono.btnHide = new UnityEngine.GameObject("btnHide");
            mono.btnHide.SetActive(false);
            mono.btnShow.transform.SetParent(mono.transform);
            mono.btnHide.transform.SetParent(mono.transform);
            WCGGGUIWndCommonOperationAnalysisItem row = new WCGGGUIWndCommonOperationAnalysisItem(mono);
            List<bool> told = new List<bool>();
            // Only the show flag of each event is kept, in the order the events arrive.
            row.ClickShowHideBtn += (_show, _row) => told.Add(_show);

            GameStart.click(mono.btnShow);
            Assert.True(mono.btnHide.activeSelf && !mono.btnShow.activeSelf);
            GameStart.click(mono.btnHide);
            Assert.True(mono.btnShow.activeSelf && !mono.btnHide.activeSelf);
            // The show click reports true and the hide click reports false, once each.
            Assert.Equal(new[] { true, false }, told);
            // Destroying the row's object also removes the two button objects, as they are its
            // children.
            UnityEngine.Object.Destroy(mono.gameObject);
        }
    }
}
