using Common;
using UnityEngine;
using Xunit;
using ZALSALIO.p015_EquitableArenaOp;

namespace Tests.Jobs
{
    /// <summary>
    /// Equitable arena: the main window asks for the arenas' state, the arena screen shows
    /// it and its rule button the rule, an arena's confirm tells of missing gems or a run already
    /// started, and a challenge joins the arena's match queue (the battle would start after).
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class EquitableArenaTests
    {
        [Fact]
        public void ArenaStateComesWithTheMainWindowAndAChallengeJoinsTheQueue()
        {
            GameStart.login("equitable_tester", "secret");
            WCGPlayerInfo self = WCGSingleton<WCGPlayerMgr>.instance.playerInfo;
            Assert.True(GameStart.runUntil(() => self.playerStateMachine.curState.state == EWCGUserClientState.IDLE));

            _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterScene();
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMain.instance.isShow));
            MatchTests.lastSent<OBLANOR.p015_EquitableArenaOp.OBLANOR_015_001_ReqQueryEquitableArenaInfo>();
            Common_EquitableArenaInfo state = new Common_EquitableArenaInfo();
            state.setArenatype((long)EWCGEquitableArenaType.NORMAL);
            state.setVictory(2);
            state.setFailed(1);
            state.setIsChallenge(true);
            state.setRemainSec(-1);
            ZALSALIO_015_001_RetQueryEquitableArenaInfo info = new ZALSALIO_015_001_RetQueryEquitableArenaInfo();
            info.addEquitableArenaList(state);
            // The second arena: not started, no free try, and no gems for its cost
            Common_EquitableArenaInfo super = new Common_EquitableArenaInfo();
            super.setArenatype((long)EWCGEquitableArenaType.SUPER);
            super.setRemainSec(-1);
            info.addEquitableArenaList(super);
            GameStart.receive(info);
            GameStart.receive(ShopJobTests._gems(0));
            WCGEquitableArenaInfo arena = WCGSingleton<WCGEquitableArenaMgr>.instance.CurEquitableArenaInfo;
            Assert.Equal(EWCGEquitableArenaType.NORMAL, arena.EquitableArenaType);
            Assert.Equal(2, arena.CurWinNum);
            Assert.False(arena.IsChanllengeCompelete);

            // The main window's arena button, then the detail's challenge button
            _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterView(EWCGUIViewType.EQUITABLE_ARENA);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndEquitableArena.instance.isShow));
            // The gems that its entry costs
            Assert.Equal("0", CardTests._amount(WCGGGUIWndEquitableArena.instance.wnd.monoResList, EWCGCurrency.GEM));
            // Its rule button tells the arena's rule
            TeamTests.ruleOpens(WCGGGUIWndEquitableArena.instance.wnd.monoRuleButton.btnRule, "Arena Rules", "Pay the entry cost");
            // The started arena's detail: the next win's reward and what its 2 wins have won (the gems and the potion each)
            WCGGGUIMonoEquitableArenaDetail detail = WCGGGUIWndEquitableArena.instance.wnd.equitableArenaDetailMono;
            Assert.Equal((2, 2), (detail.nextWinRewardGridMono.itemContainer.transform.childCount, detail.alreadyHaveRewardGridMono.itemContainer.transform.childCount));
            // The second arena's fight button opens its confirm, whose fight button tells of the
            // missing gems, then of a run started elsewhere, and with a free try signs up
            WCGGGUIMonoEquitableArena screen = WCGGGUIWndEquitableArena.instance.wnd;
            WCGGGUIMonoEquitableArenaItem item = screen.equitableArenaGridMono.itemContainer.transform.GetChild(1).GetComponent<WCGGGUIMonoEquitableArenaItem>();
            Assert.Equal("Super Equitable Arena", item.equitableArenaName.text);
            // Its row's reward cells: the gems and the potion
            Transform rewards = item.maxRewardGridMono.itemContainer.transform;
            Assert.Equal(("Gem", "Potion"), (rewards.GetChild(0).GetComponent<WCGGGUIMonoCommonItem>().txtName.text, rewards.GetChild(1).GetComponent<WCGGGUIMonoCommonItem>().txtName.text));
            Assert.False(GameStart.templateShown(screen));
            GameStart.click(item.fightBtn);
            Assert.True(GameStart.runUntil(() => screen.equitableArenaConfirmFightMono.gameObject.activeSelf, 20));
            // Its win and lose rewards
            Assert.Equal((2, 2), (screen.equitableArenaConfirmFightMono.maxRewardGridMono.itemContainer.transform.childCount, screen.equitableArenaConfirmFightMono.minRewardGridMono.itemContainer.transform.childCount));
            Assert.False(GameStart.templateShown(screen));
            // Their pop-ups start hidden; a reward button's click shows its own
            WCGGGUIMonoEquitableArenaConfirmFight confirm = screen.equitableArenaConfirmFightMono;
            Assert.False(confirm.btnPressMaxRewardGridMono.gameObject.activeSelf || confirm.btnPressMinRewardGridMono.gameObject.activeSelf);
            GameStart.click(confirm.btnClickMaxReward);
            Assert.True(confirm.btnPressMaxRewardGridMono.gameObject.activeSelf);
            GameStart.click(screen.equitableArenaConfirmFightMono.FightBtn);
            UnityEngine.UI.Text tip = WCGGGUIWndCenterTips.instance.wnd.txtInfoObj.text;
            Assert.Equal("Not enough gems.", tip.text);
            super.setFreeTimes(1);
            super.setIsChallenge(true);
            ZALSALIO_015_050_OnUpdateEquitableArenaInfo update = new ZALSALIO_015_050_OnUpdateEquitableArenaInfo();
            update.setEquitableArenaInfo(super);
            GameStart.receive(update);
            GameStart.click(screen.equitableArenaConfirmFightMono.FightBtn);
            Assert.Equal("The arena run has already started.", tip.text);
            super.setIsChallenge(false);
            GameStart.receive(update);
            GameStart.click(item.fightBtn);
            Assert.True(GameStart.runUntil(() => screen.equitableArenaConfirmFightMono.gameObject.activeSelf, 20));
            GameStart.click(screen.equitableArenaConfirmFightMono.FightBtn);
            Assert.Equal((int)EWCGEquitableArenaType.SUPER, MatchTests.lastSent<OBLANOR.p015_EquitableArenaOp.OBLANOR_015_004_ReqOpenNewEquitableArena>().getArenaType());
            // A refusal's tip reads its text
            ZALSALIO_015_004_RetOpenEquitableArena refused = new ZALSALIO_015_004_RetOpenEquitableArena();
            refused.setErrCode((int)EWCGErrorType.MATCH_READY_TIME_EXPIRED);
            Assert.True(GameStart.receive(refused));
            Assert.Equal("The time to get ready ran out.", WCGGGUIWndCenterTips.instance.wnd.txtInfoObj.text.text);
            WCGSingleton<WCGEquitableArenaMgr>.instance.reqChanllenge(arena.EquitableArenaType);
            Assert.Equal((int)EWCGEquitableArenaType.NORMAL, MatchTests.lastSent<OBLANOR.p015_EquitableArenaOp.OBLANOR_015_005_ReqJoinEquitableArenaMatch>().getArenaType());
            GameStart.receive(new ZALSALIO_015_005_RetJoinEquitableArenaMatch());
            // The gems after a buy in the shop
            GameStart.receive(ShopJobTests._gems(20));
            Assert.Equal("20", CardTests._amount(WCGGGUIWndEquitableArena.instance.wnd.monoResList, EWCGCurrency.GEM));
            // The continue button hides while the player waits in the queue
            Assert.Equal(Vector3.zero, WCGGGUIWndEquitableArena.instance.wnd.equitableArenaDetailMono.contineFightBtn.transform.localScale);

            WCGGGUIAddSceneEquitableArena.instance.quitScene();
            _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.enterScene();
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
        }
    }
}
