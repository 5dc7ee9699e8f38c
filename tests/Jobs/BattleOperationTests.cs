using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;
using OBLANOR.p010_BattleOp;
using ZALSALIO.p010_BattleOp;

namespace Tests.Jobs
{
    /// <summary>
    /// A battle's operations: the tech window lists the city's operations (its upgrade and a
    /// research) and the science actor's (the research at its condition building, the city), with
    /// their conditions and prices; a confirm with too little gold only tells so, one with enough goes
    /// out and, once the server's answer is handed in, runs on the city and completes with its effect
    /// (the research's income, the city's level); the grid over the idle city offers the same
    /// operations, the progress bar over the busy city cancels one (a research so cancelled goes out
    /// again from the science actor's row, which the tree showed in progress), the recommended and
    /// pre-operation bars show them, and no template stands shown. Each camp has its own public team, so the player's
    /// team is no camp's public team and its operations go out as its own.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class BattleOperationTests
    {
        [Fact]
        public void OperationsOfTheCityAndTheScienceActorRunAndComplete()
        {
            // Each lineup holds the science actor 130, which comes in beside its side's city
            WCGBattleMgr battle = BattleTests._startBattle("battle_ops_tester", _heroId: 130);
            WCGBattleTeam self = battle.SelfTeam;
            WCGActorLogic city = self.ActorMgr.getFirstActor(100);
            Assert.NotNull(self.ActorMgr.getFirstActor(130));
            // The camp's public team is a team of its own beside the player's
            Assert.False(self.IsShareTeam);
            Assert.Equal(2, self.campInfo.teamCount);
            Assert.True(self.campInfo.ShareTeam.IsShareTeam && null == self.campInfo.ShareTeam.Player);

            // No template of the battle's windows stands shown (active and scaled in within its window, shown or not yet), while the battle bar's grids show their items
            string[] named = { "operation_grid_ui_list0.operation_grid_mono", "operation_progress", "skillReleaseGridMono", "tipObj", "monoTempleteNoticeItem" };
            bool _templateShown(Component _wnd) => GameStart.templateShown(_wnd, named);
            WCGGGUIMonoBattleBar bar = WCGGGUIWndBattleBar.instance.wnd;
            Assert.False(new Component[] { WCGGGUIWndBlood.instance.wnd, WCGGGUIWndBattleRecOperationBar.instance.wnd, WCGGGUIWndBattlePreOperationBar.instance.wnd, bar,
                WCGGGUIWndBattleAnimTips.instance.wnd, WCGGGUIWndBattleCommunication.instance.wnd, WCGGGUIWndFaceList.instance.wnd, WCGGGUIWndBattleFriendPopulationBar.instance.wnd,
                WCGGGUIWndBattlePlayerDetail.instance.wnd, WCGGGUIWndBattleTask.instance.wnd, WCGGGUIWndBattleContinueKillBar.instance.wnd, WCGGGUIWndBattleQuickMessageNotice.instance.wnd }.Any(_templateShown));
            Assert.True(new Component[] { bar.monoArmsGrid, bar.monoHeroGrid, bar.monoBuildingGrid }.All(_g => _g.GetComponentsInChildren<Transform>().Any(_t => _t.name.Contains("(Clone)") && MatchTests.scaledIn(_t))));

            // The tech window: the city's row lists its upgrade and research, the science actor's row the research
            GameStart.click(WCGGGUIWndBattleRecOperationBar.instance.wnd.technologyTreesBtn);
            WCGGGUIMonoBattleTechnologyTrees trees = WCGGGUIWndBattleTechnologyTrees.instance.wnd;
            Assert.False(_templateShown(trees));
            WCGGGUIMonoBattleTechnologyGridSubItem[] rows = trees.technologyGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoBattleTechnologyGridSubItem>();
            Assert.Equal(2, rows.Length);
            string[] _names(WCGGGUIMonoBattleTechnologyGridSubItem _row) => _row.GetComponentsInChildren<WCGGGUIMonoCommonTechnologyItem>().Select(_i => _i.NameText.text).ToArray();
            Assert.Equal(new[] { "Upgrade the city", "Research trade" }, _names(rows[0]));
            Assert.Equal(new[] { "Research trade" }, _names(rows[1]));
            // The player's lineup still holds its unit alone, apart from its hero
            Assert.Equal(new long[] { 101 }, self.Player.actorIds.ConvertAll(_a => _a.Id));

            // The upgrade shows its condition and price; with no gold its confirm only tells so
            GameStart.click(rows[0].GetComponentsInChildren<WCGGGUIMonoCommonTechnologyItem>()[0].selectBtn);
            WCGGGUIMonoBattleTechnologyOperatorObjInfo info = trees.operatorObjInfo;
            Assert.True(info.gameObject.activeInHierarchy && info.btn_confirm.activeInHierarchy);
            Assert.Equal("City level 1", info.conditionTextInfoList[0].conditionText.text);
            Assert.Equal("100", Assert.Single(info.technologyResGridMono.GetComponentsInChildren<WCGGGUIMonoCommonTechnologyResItem>()).ResNumText.text);
            GameStart.click(info.btn_confirm);
            Assert.Equal("Not enough gold.", WCGGGUIWndBattleTips.instance.wnd.txtInfoObj.text.text);
            MatchTests.lastSent<OBLANOR_010_001_ReqEnterBattle>();

            // The science actor's research goes out for the city; handed back it runs, shows in the pre-operation bar, and its income comes
            GameStart.click(rows[1].GetComponentsInChildren<WCGGGUIMonoCommonTechnologyItem>()[0].selectBtn);
            GameStart.click(info.btn_confirm);
            OBLANOR_010_013_DoActorOperation research = MatchTests.lastSent<OBLANOR_010_013_DoActorOperation>();
            Assert.Equal((city.Sid, 1202), (research.getActorSerialize(), research.getOperationId()));
            _answer(battle, research.getClientOpSerialize(), city.Sid, 1202);
            Assert.True(GameStart.runUntil(() => city.OperationInfo.isOpIng, 100));
            Assert.True(GameStart.runUntil(() => WCGGGUIWndBattlePreOperationBar.instance.wnd.GetComponentsInChildren<WCGGGUIMonoBattlePreOperationItem>().Length == 1, 10));
            Assert.True(GameStart.runUntil(() => self.ResourceMgr.GetValue(EWCGResouceType.GOLD) >= 100, 3000));
            Assert.Equal(1, city.GetBuffLayer(1201));
            // A formula's stack count of the buff's type (its group) reads its layer too
            WCGVariableGroupObj typeStack = WCGVariableGroupObj.readVariableGroup("BUF_TYPE_STACK@INS@" + WCGSingleton<WCGRefCoreMgr>.instance.buffMap.getRef(1201).group_id, "");
            Assert.Equal(1f, WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(city, city, typeStack, null, battle._logicTimeMS));

            // The upgrade, now affordable, is recommended and offered with its price by the grid over the idle city
            Assert.True(GameStart.runUntil(() => WCGGGUIWndBattleRecOperationBar.instance.wnd.GetComponentsInChildren<WCGGGUIMonoBattleRecOperationItem>().Any(_i => _i.nameText.text == "Upgrade the city"), 10));
            WCGGGUIMonoActorOperationItem upgrade = WCGGGUIWndBlood.instance.wnd.GetComponentsInChildren<WCGGGUIMonoActorOperationGrid>().Single()
                .GetComponentsInChildren<WCGGGUIMonoActorOperationItem>().Single();
            Assert.Equal("Upgrade the city", upgrade.txtName.text);
            Assert.Equal("100", upgrade.monoBattleResItemList[0].txtResCount.text);
            // A long press on it shows its tooltip with its price; the release hides it
            PointerEventData press = new PointerEventData(EventSystem.current);
            ExecuteEvents.Execute(upgrade.btnOperation, press, ExecuteEvents.pointerDownHandler);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndActorOperationToolTip.instance.isShow, 60));
            Assert.Equal(new[] { "100" }, WCGGGUIWndActorOperationToolTip.instance.wnd.costResList.FindAll(_r => _r.gameObject.activeInHierarchy).ConvertAll(_r => _r.txtResCount.text));
            ExecuteEvents.Execute(upgrade.btnOperation, press, ExecuteEvents.pointerUpHandler);
            Assert.False(WCGGGUIWndActorOperationToolTip.instance.isShow);
            // Tapped (a new press, its release and the click), it goes out
            ExecuteEvents.Execute(upgrade.btnOperation, press, ExecuteEvents.pointerDownHandler);
            ExecuteEvents.Execute(upgrade.btnOperation, press, ExecuteEvents.pointerUpHandler);
            GameStart.click(upgrade.btnOperation);
            OBLANOR_010_013_DoActorOperation up = MatchTests.lastSent<OBLANOR_010_013_DoActorOperation>();
            Assert.Equal((city.Sid, 1201), (up.getActorSerialize(), up.getOperationId()));
            _answer(battle, up.getClientOpSerialize(), city.Sid, 1201);

            // The progress bar over the busy city cancels it: its price comes back
            WCGGGUIMonoOperationProgress progress = null;
            Assert.True(GameStart.runUntil(() => null != (progress = WCGGGUIWndBlood.instance.wnd.GetComponentsInChildren<WCGGGUIMonoOperationProgress>().FirstOrDefault()), 100));
            float gold = self.ResourceMgr.GetValue(EWCGResouceType.GOLD);
            GameStart.click(progress.cancel);
            OBLANOR_010_014_CancelActorOperation cancel = MatchTests.lastSent<OBLANOR_010_014_CancelActorOperation>();
            Assert.Equal((city.Sid, 1201), (cancel.getActorSerialize(), cancel.getOperationId()));
            _answer(battle, cancel.getClientOpSerialize(), city.Sid, 1201, true);
            Assert.True(GameStart.runUntil(() => !city.OperationInfo.isOpIng, 100));
            Assert.True(self.ResourceMgr.GetValue(EWCGResouceType.GOLD) >= gold + 100);

            // Confirmed again and handed back, the upgrade completes: the city is at level 2
            GameStart.click(upgrade.btnOperation);
            _answer(battle, MatchTests.lastSent<OBLANOR_010_013_DoActorOperation>().getClientOpSerialize(), city.Sid, 1201);
            Assert.True(GameStart.runUntil(() => 2 == self.mainCityLvl, 3000));

            // The quick chat opened: its faces and, on its message tab, its message grid show no template
            WCGGGUIMonoBattleCommunication chat = WCGGGUIWndBattleCommunication.instance.wnd;
            GameStart.click(WCGGGUIWndBattleTopBar.instance.wnd.communicationBtn);
            Assert.True(chat.monoFaceWnd.monoFaceGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoCommonSelectButton>().Length > 0 && !_templateShown(chat));
            GameStart.click(chat.monoTabList[1].monoTab.btnSelect);
            Assert.True(chat.monoQuickMessageGrid.gameObject.activeInHierarchy && !_templateShown(chat));
        }

        [Fact]
        public void ResearchCancelledOnTheCityGoesOutAgainFromTheScienceActorsRow()
        {
            WCGBattleMgr battle = BattleTests._startBattle("battle_ops_cancel_tester", _heroId: 130);
            WCGActorLogic city = battle.SelfTeam.ActorMgr.getFirstActor(100);
            GameStart.click(WCGGGUIWndBattleRecOperationBar.instance.wnd.technologyTreesBtn);
            WCGGGUIMonoBattleTechnologyTrees trees = WCGGGUIWndBattleTechnologyTrees.instance.wnd;
            WCGGGUIMonoCommonTechnologyItem _research() => trees.technologyGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoBattleTechnologyGridSubItem>()[1].GetComponentInChildren<WCGGGUIMonoCommonTechnologyItem>();

            // The science actor's research runs on the city, and the tree opened meanwhile shows it in progress
            GameStart.click(_research().selectBtn);
            GameStart.click(trees.operatorObjInfo.btn_confirm);
            _answer(battle, MatchTests.lastSent<OBLANOR_010_013_DoActorOperation>().getClientOpSerialize(), city.Sid, 1202);
            Assert.True(GameStart.runUntil(() => city.OperationInfo.isOpIng, 100));
            GameStart.click(WCGGGUIWndBattleRecOperationBar.instance.wnd.technologyTreesBtn);
            GameStart.frames(5);
            GameStart.click(trees.clostBtn);

            // Cancelled by the progress bar over the city, it goes out again from the science actor's row
            WCGGGUIMonoOperationProgress progress = null;
            Assert.True(GameStart.runUntil(() => null != (progress = WCGGGUIWndBlood.instance.wnd.GetComponentsInChildren<WCGGGUIMonoOperationProgress>().FirstOrDefault()), 100));
            GameStart.click(progress.cancel);
            _answer(battle, MatchTests.lastSent<OBLANOR_010_014_CancelActorOperation>().getClientOpSerialize(), city.Sid, 1202, true);
            Assert.True(GameStart.runUntil(() => !city.OperationInfo.isOpIng, 100));
            GameStart.click(WCGGGUIWndBattleRecOperationBar.instance.wnd.technologyTreesBtn);
            GameStart.click(_research().selectBtn);
            // The row shows the research no longer in progress once the battle's frame tick has handed it the cancel, which may be the frame after the logic's tick cancelled it
            Assert.True(GameStart.runUntil(() => EWCGTechnologyItemState.INPROGRESS != WCGGGUIWndBattleTechnologyTrees.instance.CurSelectWndItem.CurItemState, 100));
            GameStart.click(trees.operatorObjInfo.btn_confirm);
            OBLANOR_010_013_DoActorOperation again = MatchTests.lastSent<OBLANOR_010_013_DoActorOperation>();
            Assert.Equal((city.Sid, 1202), (again.getActorSerialize(), again.getOperationId()));
        }

        /// <summary>Hands in the server's answer to the operation the game sent: its accept and, to every client, the operation (or its cancel).</summary>
        private static void _answer(WCGBattleMgr _battle, long _clientOp, long _actorSid, int _opId, bool _cancel = false)
        {
            long at = _battle._logicTimeMS + 200;
            ZALSALIO_010_004_ClientOpRet ret = new ZALSALIO_010_004_ClientOpRet();
            ret.setClientOpSerialize(_clientOp);
            ret.setLogicTimeMS(at);
            Assert.True(GameStart.receive(ret));
            if (_cancel)
            {
                ZALSALIO_010_014_CancelActorOperation op = new ZALSALIO_010_014_CancelActorOperation();
                op.setGroupId(_battle.SelfTeam.GroupObj.id);
                op.setOpBattleTickTime(at);
                op.setActorSerialize(_actorSid);
                op.setOperationId(_opId);
                Assert.True(GameStart.receive(op));
            }
            else
            {
                ZALSALIO_010_013_DoActorOperation op = new ZALSALIO_010_013_DoActorOperation();
                op.setGroupId(_battle.SelfTeam.GroupObj.id);
                op.setOpBattleTickTime(at);
                op.setActorSerialize(_actorSid);
                op.setOperationId(_opId);
                Assert.True(GameStart.receive(op));
            }
        }
    }
}
