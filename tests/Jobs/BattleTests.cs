using Common;
using GarvaFen;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;
using ZALSALIO.p002_MatchOp;
using ZALSALIO.p010_BattleOp;

namespace Tests.Jobs
{
    /// <summary>
    /// Network battle: the matched room enters the battle stage, the server's battle init
    /// info puts the map's units and its start begins the battle, an emote picked in the quick chat goes
    /// out and one handed in shows over its sender's side, a card that the player puts goes
    /// out as the game's message and the server's put answer deploys the card's unit (one at a spot
    /// with no free cell of the player's side leaves it in the card's stock); the server's
    /// end and result open the settlement, whose grade, reward (the result's experience runs the player's
    /// level bar, its other items show as tiles) and camp steps lead back to the main screen.
    /// In the battle the units, the map's cities and the lineups' heroes show their health bars, the
    /// minimap zooms and sends its markers, the tech button shows the tech tree's rows and a card's long
    /// press its unit's stats; a resync from the server's snapshot goes on with the lineups' heroes and the camps' surrender votes, a shield
    /// restored from saved buff info ends when it breaks, and a
    /// queued replace-seat that copies a unit's path comes back from the reconnect's command snapshot as that command.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class BattleTests
    {
        /// <summary>Logs _user in (null: the player logged in) and hands the game a matched room of _players players of dungeon _dungeonId (1v1 of dungeon 1 unless given; the player's lineup of race _race with actor _actorId, race 1 with actor 101 unless given, as every other's; each lineup with hero _heroId if given), up to the battle stage's enter request.</summary>
        internal static long _enterRoom(string _user, int _dungeonId = 1, int _players = 2, int _race = 1, int _actorId = 101, long _heroId = 0)
        {
            if (null != _user) GameStart.login(_user, "secret");
            long uid = WCGSingleton<WCGAccountMgr>.instance.UID;
            Assert.True(GameStart.runUntil(() => ALGameStageCore.instance.curGameStage is WCGGStageMain && WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == uid && WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.isInited));

            // The match is done: the room of the players, the player's lineup of race _race with actor _actorId, the others' of race 1 with actor 101
            ZALSALIO_002_010_RetNormalRoomInfo room = new ZALSALIO_002_010_RetNormalRoomInfo();
            room.setDungeonId(_dungeonId);
            for (int g = 1; g <= _players; g++)
            {
                Common_ActorInfo actor = new Common_ActorInfo();
                actor.setActorId(1 == g ? _actorId : 101);
                actor.setLvl(1);
                Common_Lineup lineup = new Common_Lineup();
                lineup.setRaceId(1 == g ? _race : 1);
                lineup.addActorList(actor);
                if (0 != _heroId)
                {
                    Common_ActorInfo hero = new Common_ActorInfo();
                    hero.setActorId(_heroId);
                    hero.setLvl(1);
                    lineup.addHeroActorList(hero);
                }
                ZALSALIO_002_010_NormalRoomUserInfo user = new ZALSALIO_002_010_NormalRoomUserInfo();
                user.setUid(uid + g - 1);
                user.setCname("player" + g);
                user.setGroupId(g);
                user.setLineupInfo(lineup);
                room.addUserInfo(user);
            }
            Assert.True(GameStart.receive(room));
            Assert.True(GameStart.runUntil(() => _AWCGGStageBattle.instance is WCGGStageBattleNormal && _AWCGGStageBattle.instance.isInited, 300));
            MatchTests.lastSent<OBLANOR.p010_BattleOp.OBLANOR_010_001_ReqEnterBattle>();
            return uid;
        }

        [Fact]
        public void RoomBattleRunsFromInitInfoToSettlement()
        {
            long uid = _enterRoom("battle_tester");

            // The server's init info and start; the 1v1 battle's voice switch is off, and the mic and speaker buttons under it are not shown
            Assert.True(GameStart.receive(new ZALSALIO_010_001_RetBattleInitInfo()));
            WCGGGUIMonoCommonVoice voice = WCGGGUIWndBattleVoiceBar.instance.wnd.voice;
            Assert.False(voice.btnMicroOff.activeInHierarchy || voice.btnSpeakerOff.activeInHierarchy);
            // The quick chat's face tab lists the player's race's three emotes, and the one clicked goes out
            GameStart.click(WCGGGUIWndBattleTopBar.instance.wnd.communicationBtn);
            WCGGGUIMonoBattleCommunication chat = WCGGGUIWndBattleCommunication.instance.wnd;
            // Its tabs show no red badge (nothing counts for them)
            Assert.DoesNotContain(chat.monoTabList, _tab => _tab.monoTab.monoRedTip.gameObject.activeInHierarchy);
            GameStart.click(Assert.Single(chat.monoTabList, _tab => EWCGBattleCommunicationType.FACE == _tab.type).monoTab.btnSelect);
            WCGGGUIMonoCommonSelectButton[] faces = chat.monoFaceWnd.monoFaceGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoCommonSelectButton>();
            Assert.Equal(3, faces.Length);
            Assert.False(chat.monoFaceWnd.monoDisableReceive.monoRedTip.gameObject.activeInHierarchy);
            GameStart.click(faces[1].btnSelect);
            Assert.Equal(2, MatchTests.lastSent<OBLANOR.p010_BattleOp.OBLANOR_010_035_SendBattleFace>().getFaceId());
            // The enemy's emote shows in the enemy side's first slot
            ZALSALIO_010_035_SendBattleFace face = new ZALSALIO_010_035_SendBattleFace();
            face.setGroupId(2);
            face.setFaceId(3);
            face.setRaceId(1);
            Assert.True(GameStart.receive(face));
            WCGGGUIMonoBattleFace shown = WCGGGUIWndBattleFace.instance.wnd;
            Assert.True(GameStart.runUntil(() => shown.monoEnemyCampFaceList[0].gameObject.activeSelf, 30));
            Assert.DoesNotContain(shown.monoSelfCampFaceList, _slot => _slot.gameObject.activeSelf);
            WCGBattleMgr battle = _AWCGGStageBattle.instance.BattleMgr;
            List<WCGActorLogic> actors = new List<WCGActorLogic>();
            battle.GetActorList(battle.GetTeam(1), 101L, actors);
            Assert.Single(actors);
            ZALSALIO_010_003_BattleStart start = new ZALSALIO_010_003_BattleStart();
            start.setCurBattleTickTime(1000);
            Assert.True(GameStart.receive(start));
            Assert.True(GameStart.runUntil(() => battle.isBattleStart && battle._logicTimeMS > 1000, 100));
            Assert.Equal(uid, battle.SelfTeam.Player.uid);
            // Nobody on the top bar's camps is marked as given up
            WCGGGUIMonoBattleTopBar topBar = WCGGGUIWndBattleTopBar.instance.wnd;
            Assert.False(topBar.selfPlayerDate.giveUpPic.activeSelf || topBar.enemyPlayerDate.giveUpPic.activeSelf);
            // The battle bar shows the card's stock
            Assert.Equal("x1", Assert.Single(WCGGGUIWndBattleBar.instance.wnd.monoArmsGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoBattleGridActorItem>()).txtArmsNum.text);

            // The player puts the card: the game sends the put with the card and the spot
            WCGActorRefObj actorRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(101);
            Assert.True(WCGSingleton<WCGBattleInteract>.instance.PutActor(new DLMapPos(2, 2), actorRef, actorRef.GetLevelInfo(1), battle.SelfTeam, 1));
            OBLANOR.p010_BattleOp.OBLANOR_010_010_PutActor put = MatchTests.lastSent<OBLANOR.p010_BattleOp.OBLANOR_010_010_PutActor>();
            Assert.Equal(101, put.getActorId());
            Assert.Equal(2, put.getPutX());
            ZALSALIO_010_010_PutActorRes res = new ZALSALIO_010_010_PutActorRes();
            res.setGroupId(1);
            res.setOpBattleTickTime(battle._logicTimeMS + 200);
            res.setActorId(101);
            res.setActorCount(1);
            res.setPutX(put.getPutX());
            res.setPutY(put.getPutY());
            Assert.True(GameStart.receive(res));
            // The server's put at its tick deploys the card's waiting unit next to the spot
            Assert.True(GameStart.runUntil(() => actors[0].AI.opState == EWCGActorOpState.BATTLE, 100));
            Assert.Equal(0, battle.SelfTeam.CardMgr.GetProduce(101).RealHaveCount);
            Assert.True(Math.Abs(actors[0].CenterPos.x - 2) <= 1 && Math.Abs(actors[0].CenterPos.z - 2) <= 1);

            // The player at level 1 with 40 of its 100 experience
            Assert.True(GameStart.receive(ShopJobTests._paramUpdate(EWCGPlayerParam.LEVEL, 1)));
            Assert.True(GameStart.receive(ShopJobTests._currency(EWCGCurrency.P_EXP, 40)));

            // The server ends the battle with group 1 winning, then sends the result: the settlement opens
            ZALSALIO_010_017_BattleEnd end = new ZALSALIO_010_017_BattleEnd();
            end.addWinGroupIds(1);
            for (int c = 1; c <= 2; c++)
            {
                ZALSALIO_010_017_Inter_Camp camp = new ZALSALIO_010_017_Inter_Camp();
                camp.setCampID(c);
                camp.setScore(c == 1 ? 3 : 1);
                // each camp's player, at Bronze with one star
                ZALSALIO_010_017_Inter_Group group = new ZALSALIO_010_017_Inter_Group();
                group.setGroupId(c);
                group.setGrades(1);
                group.setStarhoner(1);
                camp.addGroups(group);
                end.addCampList(camp);
            }
            Assert.True(GameStart.receive(end));
            Assert.Equal(EWCGTeamState.WIN, battle.SelfTeam.TeamState);
            Assert.Equal(EWCGTeamState.LOSE, battle.GetTeam(2).TeamState);
            ZALSALIO_010_036_OnBattleResult result = new ZALSALIO_010_036_OnBattleResult();
            result.setGrades(1);
            result.setStarhoner(1);
            // It carries 150 experience and 10 gems; nothing is logged from here until the reward's bar has run
            foreach (long[] item in new[] { new long[] { 4, 150 }, new long[] { 1, 10 } })
            {
                ZALSALIO_UniformItemChg chg = new ZALSALIO_UniformItemChg();
                chg.setUniformId(item[0]);
                chg.setCount((int)item[1]);
                result.addItemList(chg);
            }
            List<string> errors = new List<string>();
            Application.LogCallback keep = (_text, _stack, _type) => { if (LogType.Error == _type || LogType.Exception == _type) errors.Add(_text); };
            Application.logMessageReceived += keep;
            Assert.True(GameStart.receive(result));
            WCGGGUIAddSceneBattleSettlement settlement = _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBattleSettlement>.instance;
            Assert.True(GameStart.runUntil(() => settlement.isEntered && WCGGGUIWndBattleResult.instance.isShow, 100));
            Assert.Equal(3, settlement.battleResult.selfCamp.score);
            Assert.Equal(2, settlement.battleResult.enemyCamp.campId);

            // The result's confirm: the grade step (the new player's Recruit badge fills its one star
            // and goes up to Bronze's, which shows its name and rises to one of its two stars; neither
            // being a legend grade, whose badge shows a score, neither shows a score or an arrow),
            // then the reward, then the camps (the player's row with Bronze's icon and its star),
            // whose confirm leads back to the main screen.
            GameStart.click(WCGGGUIWndBattleResult.instance.wnd.confirmBtn);
            Assert.True(WCGGGUIWndGradeBackGroud.instance.isShow);
            WCGGGUIMonoGrade recruit = Assert.Single(WCGGGUIWndGradeBackGroud.instance.wnd.rectGrade.GetComponentsInChildren<WCGGGUIMonoGrade>()), bronze = null;
            Assert.True(MatchTests.noScore(recruit));
            Assert.True(GameStart.runUntil(() => "Recruit" == recruit.txtGradeName.text && 1 == MatchTests.starsPlayed(recruit, EWCGGradeStarAnim.UP), 300));
            Assert.True(GameStart.runUntil(() => null != (bronze = Array.Find(WCGGGUIWndGradeBackGroud.instance.wnd.rectGrade.GetComponentsInChildren<WCGGGUIMonoGrade>(), _g => "Bronze" == _g.txtGradeName.text)), 300));
            Assert.True(bronze.starGo.activeSelf && !bronze.legendGo.activeSelf);
            Assert.True(GameStart.runUntil(() => 1 == MatchTests.starsPlayed(bronze, EWCGGradeStarAnim.UP), 10));
            Assert.True(MatchTests.noScore(bronze));
            Assert.False(WCGGGUIWndBattleSettlementReward.instance.isShow);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndBattleSettlementReward.instance.isShow, 300));
            Assert.False(WCGGGUIWndGradeBackGroud.instance.isShow);
            // The experience runs the player's bar from Lv.1 40/100 to Lv.2 90/200, and the reward's one tile is the gems
            WCGGGUIMonoBattleSettlementReward reward = WCGGGUIWndBattleSettlementReward.instance.wnd;
            Assert.True(GameStart.runUntil(() => "Lv.2" == reward.monoPlayer.textPlayerLevel.text && "90/200" == reward.monoPlayer.textPlayerExp.text, 300));
            WCGGGUIMonoCommonItem tile = Assert.Single(reward.monoRewardItemGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoCommonItem>());
            Assert.Equal(("Gem", "x10"), (tile.txtName.text, tile.txtNum.text));
            Application.logMessageReceived -= keep;
            Assert.Empty(errors);
            GameStart.click(WCGGGUIWndBattleSettlementReward.instance.wnd.btnClose);
            Assert.True(WCGGGUIWndBattleSettlementOpponent.instance.isShow);
            // Each camp's row, none marked as given up
            WCGGGUIMonoBattleSettlementOpponent camps = WCGGGUIWndBattleSettlementOpponent.instance.wnd;
            foreach (WCGGGUIMonoBattleSettlementPlayerGrid camp in new[] { camps.selfCamMono, camps.enemyCamMono })
            {
                Assert.False(Assert.Single(camp.itemContainer.GetComponentsInChildren<WCGGGUIMonoPlayerData>()).giveUpPic.activeSelf);
            }
            // the player's row shows Bronze's icon with its two star slots and one star
            WCGGGUIMonoGradeIcon icon = camps.selfCamMono.itemContainer.GetComponentInChildren<WCGGGUIMonoGradeIcon>();
            Assert.Equal(2, icon.starBgList.FindAll(MatchTests.scaledIn).Count);
            Assert.Single(icon.starList.FindAll(MatchTests.scaledIn));
            GameStart.click(WCGGGUIWndBattleSettlementOpponent.instance.wnd.btnComfirm);
            Assert.True(GameStart.runUntil(() => null == _AWCGGStageBattle.instance && WCGGGUIWndMain.instance.isShow, 300));
        }

        /// <summary>_enterRoom, then the server's init info and start: the battle is on.</summary>
        internal static WCGBattleMgr _startBattle(string _user, int _race = 1, int _actorId = 101, long _heroId = 0, int _dungeonId = 1, int _players = 2)
        {
            _enterRoom(_user, _dungeonId, _players, _race, _actorId, _heroId);
            Assert.True(GameStart.receive(new ZALSALIO_010_001_RetBattleInitInfo()));
            ZALSALIO_010_003_BattleStart start = new ZALSALIO_010_003_BattleStart();
            start.setCurBattleTickTime(1000);
            Assert.True(GameStart.receive(start));
            WCGBattleMgr battle = _AWCGGStageBattle.instance.BattleMgr;
            Assert.True(GameStart.runUntil(() => battle.isBattleStart && battle._logicTimeMS > 1000, 100));
            return battle;
        }

        /// <summary>Whether _unit's health bar shows over it in the bar window, at its health.</summary>
        internal static bool bloodBarShows(WCGActorLogic _unit)
        {
            WCGGGUIWndBloodBar bar = null == _unit.ActorView ? null : _unit.ActorView._m_bbBloodBar;
            return null != bar && bar.wnd.transform.parent == WCGGGUIWndBloodNoOp.instance.wnd.transform && bar.wnd.gameObject.activeInHierarchy
                && MatchTests.scaledIn(bar.wnd.transform) && bar.wnd.sldBlood.value == _unit.valueMgr.HpRate;
        }

        /// <summary>Whether the battle's alerts show one alone, of event _type (no template stands shown beside it).</summary>
        internal static bool alertShows(EWCGEventType _type)
        {
            WCGGGUIMonoBattleWarningItem[] shown = Array.FindAll(WCGGGUIWndBattleWarnings.instance.wnd.GetComponentsInChildren<WCGGGUIMonoBattleWarningItem>(), _a => _a.gameObject.activeInHierarchy && MatchTests.scaledIn(_a.transform));
            return 1 == shown.Length && _type == shown[0].eventType;
        }

        [Fact]
        public void UnitsShowHealthBarsThatFallWhenHit()
        {
            // Each lineup holds hero 105, which comes in beside its side's city on the map
            WCGBattleMgr battle = _startBattle("battle_blood_tester", _heroId: 105);
            List<WCGActorLogic> actors = new List<WCGActorLogic>();
            battle.GetActorList(actors);
            List<WCGActorLogic> units = actors.FindAll(_a => EWCGActorType.NORMAL == _a.ActorRef.actor_type);
            List<WCGActorLogic> others = actors.FindAll(_a => EWCGActorType.NORMAL != _a.ActorRef.actor_type);
            // The enemy's city and hero show their bars at once (the player's, at full health, once hit)
            Assert.Equal(4, others.Count);
            Assert.True(GameStart.runUntil(() => others.FindAll(_a => 2 == _a.BelongTeam.GroupObj.id).TrueForAll(bloodBarShows), 10));

            // The server puts each side's unit into the battle: both show their bars
            for (int g = 1; g <= 2; g++)
            {
                ZALSALIO_010_010_PutActorRes put = new ZALSALIO_010_010_PutActorRes();
                put.setGroupId(g);
                put.setOpBattleTickTime(battle._logicTimeMS + 200);
                put.setActorId(101);
                put.setActorCount(1);
                put.setPutX(2 * g - 1);
                put.setPutY(4);
                Assert.True(GameStart.receive(put));
            }
            Assert.Equal(2, units.Count);
            Assert.True(GameStart.runUntil(() => units.TrueForAll(_u => _u.AI.opState == EWCGActorOpState.BATTLE && bloodBarShows(_u)), 100));
            // They fight: a hit unit's bar falls with its health, and a hit city's and hero's too
            Assert.True(GameStart.runUntil(() => units.Exists(_u => _u.valueMgr.HP < _u.valueMgr.MaxHP) && units.TrueForAll(bloodBarShows), 300));
            foreach (EWCGActorType type in new[] { EWCGActorType.BUILDING, EWCGActorType.HERO })
            {
                Assert.True(GameStart.runUntil(() => others.Exists(_a => type == _a.ActorRef.actor_type && _a.valueMgr.HP < _a.valueMgr.MaxHP && bloodBarShows(_a)), 2000));
            }
        }

        [Fact]
        public void MiniMapZoomsAndSendsItsMarkers()
        {
            WCGBattleMgr battle = _startBattle("battle_minimap_tester", _heroId: 105);
            WCGGGUIMonoBattle wnd = WCGGGUIWndBattle.instance.wnd;
            Transform map = wnd.miniMap.parentGo.transform;
            // The emote toggle beside the minimap shows no red badge: nothing is new
            Assert.False(wnd.monoRaceFace.monoRedTip.gameObject.activeInHierarchy);
            // It opens the emote list, whose refuse-emotes toggle shows no badge either
            GameStart.click(wnd.monoRaceFace.btnSelect);
            WCGGGUIMonoFaceList faceList = WCGGGUIWndFaceList.instance.wnd;
            Assert.True(faceList.gameObject.activeInHierarchy && faceList.monoDisableReceive.gameObject.activeInHierarchy);
            Assert.False(faceList.monoDisableReceive.monoRedTip.gameObject.activeInHierarchy);
            GameStart.click(wnd.monoRaceFace.btnSelect);
            RectTransform image = wnd.miniMap.miniMapRawImage.rectTransform;
            // Where a spot of the 8x8 map lies on the minimap's image, whose centre is the map's
            Func<Vector3, Vector2> onMiniMap = _p => new Vector2((_p.x / 8 - 0.5f) * image.rect.width, (_p.z / 8 - 0.5f) * image.rect.height);

            // Each side's unit, city and hero shows on the minimap at its spot, in its camp's colour (the player's, the enemy's)
            List<WCGActorLogic> actors = new List<WCGActorLogic>();
            battle.GetActorList(actors);
            Assert.Equal(6, actors.Count);
            Func<WCGActorLogic, bool> iconShows = _a => Array.Exists(wnd.miniMap.GetComponentsInChildren<WCGGGUIMonoBattleMiniMapIcon>(), _i => _i.gameObject.activeInHierarchy && MatchTests.scaledIn(_i.transform)
                && Vector2.Distance(onMiniMap(_a.ActorView.RealPos), ((RectTransform)_i.transform).anchoredPosition) < 0.01f && _i.iconImage.color == wnd.miniMap.colorList.ElementAtOrDefault(1 == _a.BelongTeam.GroupObj.id ? 0 : 2));
            Assert.True(GameStart.runUntil(() => actors.TrueForAll(_a => iconShows(_a)), 10));
            // So has every actor of the tables: each has an icon type of the minimap's (the knight a unit's, the scholar and the champion a hero's, the barracks, the stable and the hero altar a building's)
            WCGSingleton<WCGRefCoreMgr>.instance.actorMap.dealAllRef(_ref => Assert.Contains(wnd.miniMap.iconList, _i => _ref.minimap_icon_type == _i.iconType));
            // The heroes go for the other side: a moving one's icon moves with it
            Dictionary<WCGActorLogic, Vector3> from = actors.ToDictionary(_a => _a, _a => _a.ActorView.RealPos);
            Assert.True(GameStart.runUntil(() => actors.Exists(_a => null != _a.ActorView && Vector3.Distance(from[_a], _a.ActorView.RealPos) > 1 && iconShows(_a)), 300));

            // The zoom button zooms the minimap in, its picture and icons with it (their shown size against the minimap's), and out again
            GameObject zoom = wnd.monoMapRemarkList.Find(_r => _r.remarkType == EWCGMapRemark.SCALE).btnSelect;
            Func<Transform, float> zoomOf = _t => _t.lossyScale.x / wnd.miniMap.transform.lossyScale.x;
            Transform icon = Array.Find(wnd.miniMap.GetComponentsInChildren<WCGGGUIMonoBattleMiniMapIcon>(), _i => MatchTests.scaledIn(_i.transform)).transform;
            GameStart.click(zoom);
            Assert.Equal(new[] { 2f, 2f, 2f }, new[] { map.localScale.x, zoomOf(image), zoomOf(icon) });
            GameStart.click(zoom);
            Assert.Equal(1f, map.localScale.x);

            // A marker zooms in and is picked; a tap on the zoomed minimap sends it with the tapped map spot, and zooms out
            foreach (EWCGMapRemark type in new[] { EWCGMapRemark.ATTACK, EWCGMapRemark.DEFENSE })
            {
                WCGGGUIMonoMapRemarkItem marker = wnd.monoMapRemarkList.Find(_r => _r.remarkType == type);
                GameStart.click(marker.btnSelect);
                Assert.True(marker.tgeSelect.isOn);
                Assert.Equal(new[] { 2f, 2f }, new[] { map.localScale.x, zoomOf(image) });
                PointerEventData tap = new PointerEventData(EventSystem.current);
                tap.position = RectTransformUtility.WorldToScreenPoint(WCGSingleton<WCGGame>.instance.mainCamera.fullCanvas.worldCamera, image.TransformPoint(onMiniMap(new Vector3(6.5f, 0, 3.5f))));
                ExecuteEvents.Execute(wnd.miniMap.miniMapRawImage.gameObject, tap, ExecuteEvents.pointerDownHandler);
                ExecuteEvents.Execute(wnd.miniMap.miniMapRawImage.gameObject, tap, ExecuteEvents.pointerUpHandler);
                OBLANOR.p010_BattleOp.OBLANOR_010_029_MapRemark sent = MatchTests.lastSent<OBLANOR.p010_BattleOp.OBLANOR_010_029_MapRemark>();
                Assert.Equal(new[] { (int)type, 6, 3 }, new[] { sent.getRemarkType(), sent.getPosX(), sent.getPosZ() });
                Assert.Equal(1f, map.localScale.x);
            }

            // The server's echo of the player's mark and of the enemy's shows each at its spot on the minimap, until its delay is up
            for (int g = 1; g <= 2; g++)
            {
                ZALSALIO_010_029_MapRemark echo = new ZALSALIO_010_029_MapRemark();
                echo.setGroupId(g);
                echo.setOpBattleTickTime(battle._logicTimeMS + 200);
                echo.setPosX(3 * g);
                echo.setPosZ(3);
                echo.setRemarkType((int)(1 == g ? EWCGMapRemark.ATTACK : EWCGMapRemark.DEFENSE));
                Assert.True(GameStart.receive(echo));
            }
            Func<List<WCGGGUIMonoBattleMiniMapRemark>> marks = () => new List<WCGGGUIMonoBattleMiniMapRemark>(wnd.miniMap.remarkParentGo.GetComponentsInChildren<WCGGGUIMonoBattleMiniMapRemark>()).FindAll(_m => MatchTests.scaledIn(_m.transform));
            Assert.True(GameStart.runUntil(() => 2 == marks().Count, 100));
            // The zoom zooms the marks too
            GameStart.click(zoom);
            Assert.True(marks().TrueForAll(_m => 2f == zoomOf(_m.transform)));
            GameStart.click(zoom);
            Assert.Contains(marks(), _m => EWCGMapRemark.ATTACK == _m.remarkType && onMiniMap(new Vector3(3, 0, 3)) == ((RectTransform)_m.transform).anchoredPosition);
            Assert.Contains(marks(), _m => EWCGMapRemark.DEFENSE == _m.remarkType && onMiniMap(new Vector3(6, 0, 3)) == ((RectTransform)_m.transform).anchoredPosition);
            Assert.True(GameStart.runUntil(() => 0 == marks().Count, 200));
        }

        [Fact]
        public void PutWithNoFreeSpotOfTheSideKeepsTheUnitInTheCardsStock()
        {
            WCGBattleMgr battle = _startBattle("battle_put_nospot_tester");
            List<WCGActorLogic> actors = new List<WCGActorLogic>();
            battle.GetActorList(battle.SelfTeam, 101L, actors);
            WCGGGUIMonoBattleGridActorItem card = Assert.Single(WCGGGUIWndBattleBar.instance.wnd.monoArmsGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoBattleGridActorItem>());

            // The server's put at a spot with no free cell of the player's side around it (deep in the enemy's half): nothing is placed, and the unit stays in the card's stock
            long at = _put(battle, 7, 4);
            Assert.True(GameStart.runUntil(() => battle._logicTimeMS > at, 100));
            GameStart.frames(2);
            Assert.Equal(EWCGActorOpState.DEFENCE, Assert.Single(actors).AI.opState);
            Assert.Equal(1, battle.SelfTeam.CardMgr.GetProduce(101).RealHaveCount);
            Assert.Equal("x1", card.txtArmsNum.text);

            // So the next put, on the player's side, deploys it
            _put(battle, 2, 2);
            Assert.True(GameStart.runUntil(() => actors[0].AI.opState == EWCGActorOpState.BATTLE, 100));

            long _put(WCGBattleMgr _battle, int _x, int _z)
            {
                ZALSALIO_010_010_PutActorRes res = new ZALSALIO_010_010_PutActorRes();
                res.setGroupId(1);
                res.setOpBattleTickTime(_battle._logicTimeMS + 200);
                res.setActorId(101);
                res.setActorCount(1);
                res.setPutX(_x);
                res.setPutY(_z);
                Assert.True(GameStart.receive(res));
                return res.getOpBattleTickTime();
            }
        }

        [Fact]
        public void TechButtonOpensTheTreeWithItsRows()
        {
            _startBattle("battle_tech_tester");

            // The tech button opens the tree on its tab, which shows the race's city row
            GameStart.click(WCGGGUIWndBattleRecOperationBar.instance.wnd.technologyTreesBtn);
            WCGGGUIMonoBattleTechnologyTrees trees = WCGGGUIWndBattleTechnologyTrees.instance.wnd;
            Assert.True(WCGGGUIWndBattleTechnologyTrees.instance.isShow);
            Assert.True(Assert.Single(trees.raceTabList).tgeSelect.isOn);
            Assert.Single(trees.technologyGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoBattleTechnologyGridSubItem>());
        }

        [Fact]
        public void CardTooltipShowsTheUnitsHpAndAttack()
        {
            _startBattle("battle_tooltip_tester");

            // A long press on the battle bar's card shows its tooltip with the unit's HP and attack; the release hides it
            GameObject card = Assert.Single(WCGGGUIWndBattleBar.instance.wnd.monoArmsGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoBattleGridActorItem>()).btnSelect;
            PointerEventData press = new PointerEventData(EventSystem.current);
            ExecuteEvents.Execute(card, press, ExecuteEvents.pointerDownHandler);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndActorToolTip.instance.isShow, 60));
            List<WCGGGUIMonoActorPropItem> rows = WCGGGUIWndActorToolTip.instance.wnd.propList;
            Assert.Equal("100.00", rows.Find(_r => _r.prop == EWCGPropertyType.HP).txtPropValue.text);
            Assert.Equal("20.00", rows.Find(_r => _r.prop == EWCGPropertyType.ATK).txtPropValue.text);
            Assert.True(rows.TrueForAll(_r => _r.parent.activeInHierarchy));
            ExecuteEvents.Execute(card, press, ExecuteEvents.pointerUpHandler);
            Assert.False(WCGGGUIWndActorToolTip.instance.isShow);
        }

        [Fact]
        public void OrcPlayersBattleStarts()
        {
            // The player is of race 2000 (Orcs) with its actor 103: the map gives each side its race's waiting unit and city, and the bar shows the card's unit
            WCGBattleMgr battle = _startBattle("battle_orc_tester", 2000, 103);
            Assert.Equal(2000, battle.SelfTeam.Player.raceId);
            Assert.Equal(new long[] { 103, 104, 101, 100 }, _mapUnits(battle, 2));
            Assert.Equal("x1", Assert.Single(WCGGGUIWndBattleBar.instance.wnd.monoArmsGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoBattleGridActorItem>()).txtArmsNum.text);

            // A 2v2 battle (dungeon 3), the player of race 2000 and the others of race 1: each of the four has its unit and city, and the bar its card's unit
            battle = _startBattle("battle_2v2_tester", 2000, 103, 0, 3, 4);
            Assert.Equal(new long[] { 103, 104, 101, 100, 101, 100, 101, 100 }, _mapUnits(battle, 4));
            Assert.Equal("x1", Assert.Single(WCGGGUIWndBattleBar.instance.wnd.monoArmsGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoBattleGridActorItem>()).txtArmsNum.text);

            // The actor ids of each group's unit and building, group by group, each shown and alive
            long[] _mapUnits(WCGBattleMgr _battle, int _groups)
            {
                List<WCGActorLogic> all = new List<WCGActorLogic>();
                _battle.GetActorList(all);
                List<long> ids = new List<long>();
                for (int g = 1; g <= _groups; g++)
                {
                    List<WCGActorLogic> actors = all.FindAll(_a => g == _a.BelongTeam.GroupObj.id);
                    Assert.All(actors, _a => Assert.True(null != _a.ActorView && _a.valueMgr.HP > 0));
                    ids.Add(Assert.Single(actors, _a => EWCGActorType.NORMAL == _a.ActorRef.actor_type).ActorRef.id);
                    ids.Add(Assert.Single(actors, _a => EWCGActorType.BUILDING == _a.ActorRef.actor_type).ActorRef.id);
                }
                return ids.ToArray();
            }
        }

        [Fact]
        public void QueuedReplaceSeatThatCopiesAPathSurvivesTheSnapshot()
        {
            WCGBattleMgr battle = _startBattle("command_dup_path_tester");
            WCGActorLogic unit = battle.SelfTeam.ActorMgr.getFirstActor(101);
            WCGActorCommandMgr queue = new WCGActorCommandMgr(battle);
            queue.AddServerCommand(new ReplaceSeatActorDupPathCommand(battle._logicTimeMS + 5000, 1, new DLMapPos(2, 2), null, unit.ActorRef, 1, battle.MapRef.getMobObj(1), unit, EWCGActorOpState.BATTLE), 0);
            List<ZALSALIO_010_002_Iner_BattleCommandInfo> sent = new List<ZALSALIO_010_002_Iner_BattleCommandInfo>();
            queue.toCommandInfoList(sent);

            WCGActorCommandMgr restored = new WCGActorCommandMgr(battle);
            restored.fromCommandInfoList(battle, sent);
            List<ZALSALIO_010_002_Iner_BattleCommandInfo> again = new List<ZALSALIO_010_002_Iner_BattleCommandInfo>();
            restored.toCommandInfoList(again);

            Assert.Equal(sent[0].getCommandType(), Assert.Single(again).getCommandType());
            Assert.Equal(sent[0].getCommandInfoBuffer(), again[0].getCommandInfoBuffer());
        }

        [Fact]
        public void ResyncFromTheServersSnapshotKeepsTheLineupsHeroes()
        {
            // Each lineup holds hero 105, whose condition is its side's city (a city needs no building before it)
            WCGBattleMgr battle = _startBattle("battle_resync_tester", _heroId: 105);
            Assert.Equal(100, battle.SelfTeam.heroMgr.getActorHeroInfo(105).condition.ActorRef.id);

            // The server answers a resync with the battle as it stands: the battle goes on from it, the hero beside its city again
            _resync(battle, battle.toBattleInfo());
            WCGActorHeroMgr.WCGActorHeroInfo hero = battle.SelfTeam.heroMgr.getActorHeroInfo(105);
            Assert.True(null != hero.actorLogic && 100 == hero.condition.ActorRef.id);
        }

        [Fact]
        public void ResyncFromASnapshotTakenBeforeASurrenderVoteClosesTheVote()
        {
            // In a 2v2 the player's yes opens his camp's vote, taken after the snapshot
            WCGBattleMgr battle = _startBattle("battle_resync_vote_tester", _dungeonId: 3, _players: 4);
            ZALSALIO_010_002_CurBattleInfo snapshot = battle.toBattleInfo();
            WCGBattleCampInfo camp = battle.SelfTeam.campInfo;
            Assert.True(camp.startSurrender(battle.SelfTeam, battle._logicTimeMS));

            // The battle goes on from the snapshot, its camp with no vote open
            _resync(battle, snapshot);
            Assert.Equal(0, camp.getSurrenderDisableTime());
            Assert.False(camp.getGroupIsSurrender(battle.SelfTeam.GroupObj.id));
        }

        /// <summary>Hands the game the server's answer to a resync, _snapshot packed LZMA alone, and runs until the battle goes on from it.</summary>
        internal static void _resync(WCGBattleMgr _battle, ZALSALIO_010_002_CurBattleInfo _snapshot)
        {
            byte[] plain = _snapshot.makePackage();
            MemoryStream coded = new MemoryStream();
            byte[] properties;
            using (SharpCompress.Compressors.LZMA.LzmaStream encoder = new SharpCompress.Compressors.LZMA.LzmaStream(new SharpCompress.Compressors.LZMA.LzmaEncoderProperties(), false, coded))
            {
                encoder.Write(plain, 0, plain.Length);
                properties = encoder.Properties;
            }
            ZALSALIO_010_002_RetCurBattleInfo resync = new ZALSALIO_010_002_RetCurBattleInfo();
            resync.setZippedBattleInfo(properties.Concat(BitConverter.GetBytes((long)plain.Length)).Concat(coded.ToArray()).ToArray());
            Assert.True(GameStart.receive(resync));
            long at = _battle._logicTimeMS;
            Assert.True(GameStart.runUntil(() => _battle.isBattleStart && _battle._logicTimeMS > at, 100));
        }

        [Fact]
        public void ShieldRestoredFromSavedBuffInfoEndsWhenItBreaks()
        {
            WCGBattleMgr battle = _startBattle("battle_shield_tester");
            WCGActorLogic unit = battle.SelfTeam.ActorMgr.getFirstActor(101);
            // A one-layer buff of a 50 shield against physical damage, saved with 30 of it left
            WCGBuffRefObj shieldRef = new WCGBuffRefObj { shield_type = 1 << (int)EWCGDmgType.PHYS, shield_variable = WCGVariableGroupObj.readVariableGroup("NUM@50", "") };
            ZALSALIO_010_002_Iner_ActorBufInfo saved = new ZALSALIO_010_002_Iner_ActorBufInfo();
            saved.setCasterSid(unit.Sid);
            saved.setLayer(1);
            saved.setShield(30);
            BuffObj shield = BuffObj.createBuffObj(shieldRef, unit.BuffMgr);
            shield.fromBuffInfo(saved);

            // Restored, a 40 hit breaks the shield, 10 goes through, and the buff ends
            float dmg = 40;
            Assert.True(shield.RecDmg(EWCGDmgType.PHYS, ref dmg));
            Assert.Equal(10, dmg);
            Assert.False(shield.IsEnable());
        }

        [Fact]
        public void LateInitInfoAsksForTheWholeBattleAndAnEndWithoutWinnersIsADraw()
        {
            _enterRoom("battle_late_tester");

            // The start has passed: no units are put, the game asks for the current battle instead
            ZALSALIO_010_001_RetBattleInitInfo init = new ZALSALIO_010_001_RetBattleInitInfo();
            init.setBattleStartTimeLeftMS(-1);
            Assert.True(GameStart.receive(init));
            MatchTests.lastSent<OBLANOR.p010_BattleOp.OBLANOR_010_002_ReqCurBattleInfo>();
            WCGBattleMgr battle = _AWCGGStageBattle.instance.BattleMgr;
            List<WCGActorLogic> actors = new List<WCGActorLogic>();
            battle.GetActorList(actors);
            Assert.Empty(actors);

            // An end that names no winner leaves every team at a draw
            Assert.True(GameStart.receive(new ZALSALIO_010_017_BattleEnd()));
            Assert.Equal(EWCGTeamState.DRAW, battle.GetTeam(1).TeamState);
            Assert.Equal(EWCGTeamState.DRAW, battle.GetTeam(2).TeamState);

            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBattleSettlement>.instance.quitScene();
            _AWCGGStageBattle.instance.QuitBattle();
            Assert.True(GameStart.runUntil(() => null == _AWCGGStageBattle.instance, 50));
        }
    }
}
