using UnityEngine;
using Xunit;
using ZALSALIO.p010_BattleOp;

namespace Tests.Jobs
{
    /// <summary>
    /// A network battle's team skill and surrender vote: the battle bar's team skill grid shows the
    /// race's skill of the dungeon, whose use goes out and, handed back, calls its unit; a mate's surrender
    /// vote shows its bar, whose accept and decline go out.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class BattleTeamSkillTests
    {
        /// <summary>How many messages of type T the game keeps for resending (sent and not yet confirmed).</summary>
        static int _sentCount<T>()
        {
            return WCGGSMsgDealer.instance.getNeedSendBackMsg(WCGGSMsgDealer.instance.getListFirstSendedMsgSerialize()).FindAll(_msg => _msg is T).Count;
        }

        [Fact]
        public void TeamSkillGoesOutAndCallsItsUnitOnceHandedBack()
        {
            WCGBattleMgr battle = BattleTests._startBattle("team_skill_tester", _dungeonId: 3, _players: 4);
            List<WCGActorLogic> footmen = new List<WCGActorLogic>();
            battle.GetActorList(battle.SelfTeam, 101L, footmen);
            int before = footmen.Count;

            // The battle bar's team skill grid shows the race's skill by its name (and not its item template)
            WCGGGUIMonoTeamSkillGrid grid = WCGGGUIWndBattleBar.instance.wnd.monoSkillGrid;
            WCGGGUIMonoTeamSkillGridItem item = Assert.Single(grid.itemContainer.GetComponentsInChildren<WCGGGUIMonoTeamSkillGridItem>());
            Assert.Equal("Reinforcements", item.txtName.text);
            Assert.False(grid.itemTemplate.gameObject.activeInHierarchy);

            // Its click shows the use bar, whose button sends the skill at the aimed spot
            GameStart.click(item.btnSkill);
            Assert.True(WCGGGUIWndUseTeamSkillOpBar.instance.isShow);
            GameStart.click(WCGGGUIWndUseTeamSkillOpBar.instance.wnd.btnDrag);
            OBLANOR.p010_BattleOp.OBLANOR_010_026_UseTeamSkillToPos use = MatchTests.lastSent<OBLANOR.p010_BattleOp.OBLANOR_010_026_UseTeamSkillToPos>();
            Assert.Equal(3001, use.getSkillId());
            Assert.False(WCGGGUIWndUseTeamSkillOpBar.instance.isShow);

            // Handed back at the server's tick, it calls a footman to the spot
            ZALSALIO_010_026_UseTeamSkillToPos ret = new ZALSALIO_010_026_UseTeamSkillToPos();
            ret.setGroupId(1);
            ret.setOpBattleTickTime(battle._logicTimeMS + 200);
            ret.setSkillId(3001);
            ret.setX(use.getX());
            ret.setY(use.getY());
            Assert.True(GameStart.receive(ret));
            Assert.True(GameStart.runUntil(() => { footmen.Clear(); battle.GetActorList(battle.SelfTeam, 101L, footmen); return footmen.Count == before + 1; }, 100));
            Assert.Contains(footmen, _f => Math.Abs(_f.CenterPos.x - use.getX()) <= 1 && Math.Abs(_f.CenterPos.z - use.getY()) <= 1);

            // Used again while it cools down, it sends nothing and the battle tips say so
            int sent = _sentCount<OBLANOR.p010_BattleOp.OBLANOR_010_026_UseTeamSkillToPos>();
            GameStart.click(item.btnSkill);
            GameStart.click(WCGGGUIWndUseTeamSkillOpBar.instance.wnd.btnDrag);
            Assert.Equal(sent, _sentCount<OBLANOR.p010_BattleOp.OBLANOR_010_026_UseTeamSkillToPos>());
            Assert.Equal("The skill is cooling down.", WCGGGUIWndBattleTips.instance.wnd.txtInfoObj.text.text);
        }

        [Fact]
        public void TeamSkillDraggedOntoTheFieldGoesOut()
        {
            BattleTests._startBattle("team_skill_drag_tester", _dungeonId: 3, _players: 4);
            WCGGGUIMonoTeamSkillGridItem item = Assert.Single(WCGGGUIWndBattleBar.instance.wnd.monoSkillGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoTeamSkillGridItem>());

            // The player presses the skill's item, drags it onto the field and lets go there: the skill goes out
            Vector2 from = new Vector2(1100, 80), to = new Vector2(800, 450);
            UnityEngine.EventSystems.PointerEventData pointer = new UnityEngine.EventSystems.PointerEventData(UnityEngine.EventSystems.EventSystem.current);
            pointer.position = from;
            UnityEngine.EventSystems.ExecuteEvents.Execute(item.btnSkill, pointer, UnityEngine.EventSystems.ExecuteEvents.pointerDownHandler);
            for (int i = 1; i <= 4; i++)
            {
                Input.mousePosition = from + (to - from) * (i / 4f);
                GameStart.frames(1);
            }
            pointer.position = to;
            UnityEngine.EventSystems.ExecuteEvents.Execute(item.btnSkill, pointer, UnityEngine.EventSystems.ExecuteEvents.pointerUpHandler);
            Input.mousePosition = Vector3.zero;
            Assert.Equal(1, _sentCount<OBLANOR.p010_BattleOp.OBLANOR_010_026_UseTeamSkillToPos>());
            Assert.Equal(3001, MatchTests.lastSentOf<OBLANOR.p010_BattleOp.OBLANOR_010_026_UseTeamSkillToPos>().getSkillId());
        }

        [Fact]
        public void TeamSkillHeldOnItsDragShowsNoTooltip()
        {
            BattleTests._startBattle("team_skill_hold_tester", _dungeonId: 3, _players: 4);
            WCGGGUIMonoTeamSkillGridItem item = Assert.Single(WCGGGUIWndBattleBar.instance.wnd.monoSkillGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoTeamSkillGridItem>());
            Vector2 from = new Vector2(1100, 80), to = new Vector2(800, 450);
            UnityEngine.EventSystems.PointerEventData pointer = new UnityEngine.EventSystems.PointerEventData(UnityEngine.EventSystems.EventSystem.current);
            pointer.position = from;
            pointer.pressPosition = from;

            // The player presses the skill's item, drags it onto the field and holds it there a second: its tooltip does not show over the drag
            Input.mousePosition = from;
            UnityEngine.EventSystems.ExecuteEvents.Execute(item.btnSkill, pointer, UnityEngine.EventSystems.ExecuteEvents.pointerDownHandler);
            GameStart.frames(1);
            Input.mousePosition = to;
            GameStart.frames(30);
            Assert.False(WCGGGUIWndTeamSkillToolTip.instance.isShow);
            pointer.position = to;
            UnityEngine.EventSystems.ExecuteEvents.Execute(item.btnSkill, pointer, UnityEngine.EventSystems.ExecuteEvents.pointerUpHandler);

            // Pressed and held still, the item shows it; the release hides it
            Input.mousePosition = from;
            pointer.position = from;
            UnityEngine.EventSystems.ExecuteEvents.Execute(item.btnSkill, pointer, UnityEngine.EventSystems.ExecuteEvents.pointerDownHandler);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndTeamSkillToolTip.instance.isShow, 60));
            UnityEngine.EventSystems.ExecuteEvents.Execute(item.btnSkill, pointer, UnityEngine.EventSystems.ExecuteEvents.pointerUpHandler);
            Input.mousePosition = Vector3.zero;
            Assert.False(WCGGGUIWndTeamSkillToolTip.instance.isShow);
        }

        [Fact]
        public void MatesSurrenderVoteShowsItsBarWhoseAcceptAndDeclineGoOut()
        {
            foreach (bool accept in new[] { false, true })
            {
                WCGBattleMgr battle = BattleTests._startBattle(accept ? "surrender_accept_tester" : "surrender_decline_tester", _dungeonId: 3, _players: 4);

                // The mate (group 3) starts a vote: its bar shows with accept and decline, and stays while the vote runs
                ZALSALIO_010_031_RetSurrender vote = new ZALSALIO_010_031_RetSurrender();
                vote.setGroupId(3);
                vote.setOpBattleTickTime(battle._logicTimeMS + 200);
                Assert.True(GameStart.receive(vote));
                Assert.True(GameStart.runUntil(() => WCGGGUIWndBattleSurrenderTipBar.instance.isShow, 100));
                long shownAt = battle._logicTimeMS;
                GameStart.runUntil(() => battle._logicTimeMS > shownAt + 1000, 300);
                WCGGGUIMonoBattleSurrenderTipBar bar = WCGGGUIWndBattleSurrenderTipBar.instance.wnd;
                Assert.True(WCGGGUIWndBattleSurrenderTipBar.instance.isShow && bar.surrenderBtn.activeInHierarchy && bar.cancelBtn.activeInHierarchy);
                Assert.False(bar.progressGrid.itemTemplate.gameObject.activeInHierarchy);

                // The player's answer goes out; handed back, the bar shows the vote cast (and an accept, the whole camp's, gives up the battle)
                GameStart.click(accept ? bar.surrenderBtn : bar.cancelBtn);
                Assert.Equal(accept, MatchTests.lastSent<OBLANOR.p010_BattleOp.OBLANOR_010_032_ReqSetSurrenderAccept>().getIsAccept());
                ZALSALIO_010_032_RetSetSurrenderAccept ret = new ZALSALIO_010_032_RetSetSurrenderAccept();
                ret.setGroupId(1);
                ret.setIsAccept(accept);
                ret.setOpBattleTickTime(battle._logicTimeMS + 200);
                Assert.True(GameStart.receive(ret));
                Assert.True(GameStart.runUntil(() => !bar.surrenderBtn.activeInHierarchy && !bar.cancelBtn.activeInHierarchy, 100));
                Assert.True(GameStart.runUntil(() => (accept ? EWCGTeamState.LOSE : EWCGTeamState.FIGHTING) == battle.SelfTeam.TeamState, 100));
            }
        }
    }
}
