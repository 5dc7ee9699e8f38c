using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;
using ZALSALIO.p010_BattleOp;

namespace Tests.Jobs
{
    /// <summary>
    /// A battle's production and buildings (network battle): a lineup card's condition building
    /// comes in and the card's + and - queue and unqueue its units there, which come in when produced;
    /// the battle bar's building grid offers the building that a card still needs, and a drag puts it;
    /// a building's card is replaced by another of the race.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class BattleProductionTests
    {
        /// <summary>Whether the battle tips show the text of language key _key.</summary>
        static bool _tipShows(string _key)
        {
            string text = WCGSingleton<WCGTextTranslate>.instance.getLanguage(_key);
            return Array.Exists(WCGGGUIWndBattleTips.instance.wnd.GetComponentsInChildren<WCGGGUIMonoBattleTipsTxtInfo>(), _t => _t.gameObject.activeInHierarchy && text == _t.text.text);
        }

        [Fact]
        public void CardQueuesItsUnitsAtItsBuilding()
        {
            WCGBattleMgr battle = BattleTests._startBattle("prod_card_tester");
            WCGActorCardMgr.CardProduce card = battle.SelfTeam.CardMgr.GetProduce(101);
            WCGGGUIMonoBattleGridActorItem item = Assert.Single(WCGGGUIWndBattleBar.instance.wnd.monoArmsGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoBattleGridActorItem>());
            // The card shows its price in the two battle resources
            Assert.Equal(new[] { "40", "10" }, item.costResList.ConvertAll(_r => _r.txtResCount.text));

            // The server puts the card's barracks, which comes in as the card's building with its supplies
            ZALSALIO_010_011_PutPreBuilding put = new ZALSALIO_010_011_PutPreBuilding();
            put.setGroupId(1);
            put.setOpBattleTickTime(battle._logicTimeMS + 200);
            put.setActorId(101);
            put.setPutX(2);
            put.setPutY(5);
            Assert.True(GameStart.receive(put));
            Assert.True(GameStart.runUntil(() => null != card.ConditionActor && 100 == battle.SelfTeam.ResourceMgr.GetValue(EWCGResouceType.GOLD), 100));

            // + sends the production and lights one queue pip; - sends its cancel
            GameStart.click(item.btnMore);
            OBLANOR.p010_BattleOp.OBLANOR_010_015_AddProduceActor add = MatchTests.lastSent<OBLANOR.p010_BattleOp.OBLANOR_010_015_AddProduceActor>();
            Assert.Equal(101, add.getActorId());
            Assert.True(GameStart.runUntil(() => MatchTests.scaledIn(item.pendingProduceTipList[0]) && !MatchTests.scaledIn(item.pendingProduceTipList[1]), 10));
            GameStart.click(item.btnLess);
            Assert.Equal(101, MatchTests.lastSent<OBLANOR.p010_BattleOp.OBLANOR_010_016_ReduceProduceActor>().getActorId());
            // Both +'s gold stays held back until the server answers, so with a second + a third finds too little gold and queues nothing
            GameStart.click(item.btnMore);
            GameStart.click(item.btnMore);
            Assert.True(_tipShows("#*LACKGOLD"));
            Assert.Equal(1, card.ViewProduceCount);

            // The server's production: the unit comes in at the barracks, waiting to be put
            ZALSALIO_010_015_AddProduceActor added = new ZALSALIO_010_015_AddProduceActor();
            added.setGroupId(1);
            added.setOpBattleTickTime(battle._logicTimeMS + 200);
            added.setActorId(101);
            added.setNum(1);
            Assert.True(GameStart.receive(added));
            // Its alert shows
            Assert.True(GameStart.runUntil(() => BattleTests.alertShows(EWCGEventType.UNIT_PRODUCED), 600));
            List<WCGActorLogic> units = new List<WCGActorLogic>();
            Assert.True(GameStart.runUntil(() =>
            {
                battle.GetActorList(battle.SelfTeam, 101L, units);
                return units.Exists(_u => EWCGActorOpState.DEFENCE == _u.AI.opState && Math.Abs(_u.CenterPos.z - 5) <= 1 && Math.Abs(_u.CenterPos.x - 2) <= 1);
            }, 600));
        }

        /// <summary>Drags _item as a finger does: pressed at the bottom of the screen, moved to screen point _to over some frames, let go.</summary>
        static void _drag(GameObject _item, Vector2 _to)
        {
            Vector2 from = new Vector2(_to.x, 20);
            Input.mousePosition = from;
            Input.SetMouseButton(0, true);
            ExecuteEvents.ExecuteHierarchy(_item, new PointerEventData(EventSystem.current) { position = from, pressPosition = from }, ExecuteEvents.pointerDownHandler);
            for (int i = 1; i <= 5; ++i)
            {
                Input.mousePosition = from + (_to - from) * (i / 5f);
                GameStart.frames(1);
            }
            Input.SetMouseButton(0, false);
            ExecuteEvents.ExecuteHierarchy(_item, new PointerEventData(EventSystem.current) { position = _to, pressPosition = from }, ExecuteEvents.pointerUpHandler);
            GameStart.frames(1);
        }

        [Fact]
        public void BuildingGridPutsTheCardsBuilding()
        {
            WCGBattleMgr battle = BattleTests._startBattle("prod_building_tester");
            WCGGGUIMonoCreateBuildingOpBar opBar = WCGGGUIWndBlood.instance.wnd.create_building_op_bar;
            Assert.False(opBar.gameObject.activeInHierarchy);
            // The grid offers the barracks of the lineup's card
            WCGGGUIMonoBattleGridBuildingItem item = Assert.Single(WCGGGUIWndBattleBar.instance.wnd.monoBuildingGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoBattleGridBuildingItem>());
            Assert.Equal(106, WCGGGUIWndBattleBar.instance.BuildingSubWnd.getItemWithID(106).ActorRefObj.id);

            // Dropped off the map, it can't be put there
            _drag(item.dragOpGo, new Vector2(Screen.width * 10, Screen.height * 10));
            Assert.True(_tipShows("#*CANNOTBELOCATED"));
            // Dropped on the field, it goes out as the card's pre-building, and comes in on the server's put
            _drag(item.dragOpGo, new Vector2(Screen.width / 2, Screen.height / 2));
            OBLANOR.p010_BattleOp.OBLANOR_010_011_PutPreBuilding sent = MatchTests.lastSent<OBLANOR.p010_BattleOp.OBLANOR_010_011_PutPreBuilding>();
            Assert.Equal(101, sent.getActorId());
            Assert.False(opBar.gameObject.activeInHierarchy);
            ZALSALIO_010_011_PutPreBuilding put = new ZALSALIO_010_011_PutPreBuilding();
            put.setGroupId(1);
            put.setOpBattleTickTime(battle._logicTimeMS + 200);
            put.setActorId(101);
            put.setPutX(sent.getPutX());
            put.setPutY(sent.getPutY());
            Assert.True(GameStart.receive(put));
            WCGActorCardMgr.CardProduce card = battle.SelfTeam.CardMgr.GetProduce(101);
            Assert.True(GameStart.runUntil(() => null != card.ConditionActor, 100));
            Assert.Equal(sent.getPutX(), card.ConditionActor.CenterPos.x);
            // Its supplies come in with it, shown as the gold gained over it
            Assert.True(GameStart.runUntil(() => Array.Exists(WCGGGUIWndBloodNoOp.instance.wnd.GetComponentsInChildren<WCGGGUIMonoResourceTipInfo>(), _t => _t.gameObject.activeInHierarchy && MatchTests.scaledIn(_t.transform) && "100" == _t.monoResItem.txtResCount.text), 50));
            Assert.Equal(100, battle.SelfTeam.ResourceMgr.GetValue(EWCGResouceType.GOLD));
            // The grid offers it no more
            Assert.True(GameStart.runUntil(() => null == WCGGGUIWndBattleBar.instance.BuildingSubWnd.getItemWithID(106), 100));
        }

        [Fact]
        public void BuildingsCardIsReplacedByAnotherOfTheRace()
        {
            WCGBattleMgr battle = BattleTests._startBattle("prod_replace_tester");
            WCGGGUIMonoBattleGridBuildingItem item = Assert.Single(WCGGGUIWndBattleBar.instance.wnd.monoBuildingGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoBattleGridBuildingItem>());
            // The barracks picked is placed with its bar; its replace button lists the race's other card
            GameStart.click(item.btnSelect);
            Assert.True(WCGGGUIWndBlood.instance.wnd.create_building_op_bar.gameObject.activeInHierarchy);
            GameStart.click(item.btnReplace);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndBuildingReplace.instance.isShow, 50));
            WCGGGUIMonoCommonActorItem other = Assert.Single(WCGGGUIWndBuildingReplace.instance.wnd.monoRaceArmsGrid.gridAreaUIObj.GetComponentsInChildren<WCGGGUIMonoCommonActorItem>());
            Assert.False(GameStart.templateShown(WCGGGUIWndBuildingReplace.instance.wnd));
            GameStart.click(other.btnSelect);
            OBLANOR.p010_BattleOp.OBLANOR_010_028_ExchangeCard sent = MatchTests.lastSent<OBLANOR.p010_BattleOp.OBLANOR_010_028_ExchangeCard>();
            Assert.Equal(101, sent.getSrcId());
            Assert.Equal(108, sent.getTargetId());
            Assert.False(WCGGGUIWndBuildingReplace.instance.isShow || WCGGGUIWndBlood.instance.wnd.create_building_op_bar.gameObject.activeInHierarchy);

            // The server's exchange puts the new card in the lineup in the old one's stead, and the grid offers the new card's stable
            ZALSALIO_010_028_ExchangeCard exchange = new ZALSALIO_010_028_ExchangeCard();
            exchange.setGroupId(1);
            exchange.setOpBattleTickTime(battle._logicTimeMS + 200);
            exchange.setSrcId(101);
            exchange.setTargetId(108);
            Assert.True(GameStart.receive(exchange));
            Assert.True(GameStart.runUntil(() => null != battle.SelfTeam.CardMgr.GetProduce(108), 100));
            Assert.Null(battle.SelfTeam.CardMgr.GetProduce(101));
            Assert.True(GameStart.runUntil(() => null != WCGGGUIWndBattleBar.instance.BuildingSubWnd.getItemWithID(109), 10));
            Assert.Equal(108, WCGGGUIWndBattleBar.instance.BuildingSubWnd.getItemWithID(109).ProduceActorRefObj.id);
        }
    }
}
