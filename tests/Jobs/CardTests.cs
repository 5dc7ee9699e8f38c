using Common;
using UnityEngine;
using Xunit;
using ZALSALIO.p003_NormalOp;
using ZALSALIO.p004_AtlasOp;

namespace Tests.Jobs
{
    /// <summary>Card atlas and cards: the atlas of the main scene, a card's info, chips bought and combined into an unlocked card; the atlas's return leads back to the main screen.</summary>
    [Collection("ALMonoTaskMgr")]
    public class CardTests
    {
        public CardTests()
        {
            GameStart.start();
        }

        internal static ZALSALIO_004_002_OnCardInfoUpdate _update(bool _unlocked, int _chips, int _upRemainSec = -1, long _cardId = 101)
        {
            ZALSALIO_PlayerCardInfo card = new ZALSALIO_PlayerCardInfo();
            card.setCardId(_cardId);
            card.setIsUnLocked(_unlocked);
            card.setChipNum(_chips);
            card.setLevel(1);
            card.setUpRemainSec(_upRemainSec);
            ZALSALIO_004_002_OnCardInfoUpdate update = new ZALSALIO_004_002_OnCardInfoUpdate();
            update.setCard(card);
            return update;
        }

        /// <summary>The card of the atlas's tier 1 grid (one card a race), or of its _grid-th grid.</summary>
        private static WCGGGUIMonoCardAtlasItem _atlasCard(int _grid = 0)
        {
            return Assert.Single(WCGGGUIWndCardAtlas.instance.wnd.monoRaceCard.raceCardGridList[_grid].monoCardGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoCardAtlasItem>());
        }

        /// <summary>Opens the atlas with the main screen's button and clicks the card of its race tab's grid.</summary>
        private static WCGGGUIMonoCardInfo _openCardInfo()
        {
            GameStart.click(WCGGGUIWndMain.instance.wnd.btnCardAtlas);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndCardAtlas.instance.isShow));
            GameStart.click(_atlasCard().btnSelect);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndCardInfo.instance.isShow));
            return WCGGGUIWndCardInfo.instance.wnd;
        }

        /// <summary>The amount of _type that a window's currency list shows.</summary>
        internal static string _amount(List<WCGGGUIMonoResData> _list, EWCGCurrency _type)
        {
            return _list.Find(_r => _type == _r.resType)?.monoResItem.txtResCount.text;
        }

        /// <summary>The amounts that a card face's cost slots show.</summary>
        internal static List<string> _costs(List<WCGGGUIMonoCommonBattleResItem> _slots)
        {
            return _slots.ConvertAll(_slot => _slot.txtResCount.text);
        }

        /// <summary>The names (or the _text of each) of the attribute rows of a property grid.</summary>
        internal static string[] _attributes(WCGGGUIMonoCardPropertyGrid _grid, System.Converter<WCGGGUIMonoCardPropertyItem, string> _text = null)
        {
            return System.Array.ConvertAll(_grid.itemContainer.GetComponentsInChildren<WCGGGUIMonoCardPropertyItem>(), _text ?? (_row => _row.txtPropName.text));
        }

        [Fact]
        public void CardChipsBoughtInTheCardInfoAreCombinedIntoAnUnlockedCard()
        {
            // From the login screen, as a player logs in (a test before may have left the main stage)
            if (!WCGPStageLogin.instance.isEntered)
            {
                WCGSingleton<WCGGame>.instance.relogin();
            }
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
            GameStart.login("card_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGGUISceneMain.instance.isInited));
            // A started game's empty view queue (the game keeps the earlier tests' nodes across logins)
            WCGSingleton<WCGGUIQueueMgr>.instance.Clear();
            WCGCardInfoMgr cards = WCGSingleton<WCGCardInfoMgr>.instance;
            // The card list of the login holds every card of the actor table that can be had: 101, 108 and the heroes 105, 130, 140 of race 1, 103 and the hero 110 of race 2000
            Assert.Equal(7, cards.cardCount);
            Assert.True(GameStart.receive(_update(false, 9)));
            Assert.False(cards.isCardCanCombine(101));

            WCGGGUIMonoCardInfo info = _openCardInfo();
            Assert.Equal("Footman", info.txtName.text);
            Assert.Equal("Barracks", info.txtBuildingName.text);
            // Its building's name shown, and no active skill's image, text or button (a unit has none)
            Assert.True(info.txtBuildingName.gameObject.activeInHierarchy);
            Assert.Equal((false, false, false), (info.imgActiveSkill.gameObject.activeInHierarchy, info.txtActiveSkill.gameObject.activeInHierarchy, info.btnActiveSkill.activeInHierarchy));
            Assert.Equal("9/10", info.txtChipProgress.text);
            // Its face's gold and rough cost, as its atlas cell's, and its description
            Assert.Equal(new[] { "40", "10" }, _costs(info.monoBaseActorItem.costResList));
            Assert.Equal(new[] { "40", "10" }, _costs(_atlasCard().monoBaseActor.costResList));
            Assert.Equal("A sturdy foot soldier trained at the Barracks.", info.txtDesc.text);
            // Its attributes (the attack's name is its attack type's), and again in its view more
            string[] attributes = { "HP", "Normal Attack", "Move Speed" };
            Assert.Equal(attributes, _attributes(info.monoPropertyGrid));
            Assert.False(GameStart.templateShown(info));
            GameStart.click(info.btnViewMore);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndCardDetail.instance.isShow));
            Assert.Equal(attributes, _attributes(WCGGGUIWndCardDetail.instance.wnd.monoPropertyGrid));
            Assert.False(GameStart.templateShown(WCGGGUIWndCardDetail.instance.wnd));
            GameStart.click(WCGGGUIWndCardDetail.instance.wnd.btnClose);
            Assert.True(GameStart.runUntil(() => !WCGGGUIWndCardDetail.instance.isShow));
            // The attack's icon opens its factor against each defence type; the building's detail shows its armor row and its description
            GameObject atkIcon = info.monoPropertyGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoCardPropertyItem>()[1].btnIcon;
            Assert.True(atkIcon.activeSelf);
            GameStart.click(atkIcon);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndCardPropertyDetail.instance.isShow));
            Assert.Equal(new[] { "No Armor", "Light Armor", "Heavy Armor", "Wall", "Hero" }, System.Array.ConvertAll(WCGGGUIWndCardPropertyDetail.instance.wnd.atk_def_factor_list, _row => _row.txtPropertyName.text));
            GameStart.click(WCGGGUIWndCardPropertyDetail.instance.wnd.btnClose);
            GameStart.click(info.btnBuilding);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndBuildingDetail.instance.isShow));
            Assert.Equal(("Wall", "Trains Footmen and houses more troops."), (WCGGGUIWndBuildingDetail.instance.wnd.monoArmor.txtResName.text, WCGGGUIWndBuildingDetail.instance.wnd.txtDesc.text));
            GameStart.click(WCGGGUIWndBuildingDetail.instance.wnd.btnClose);
            Assert.True(GameStart.runUntil(() => !WCGGGUIWndBuildingDetail.instance.isShow));

            // The Knight's chips change meanwhile: the info keeps its card and count
            Assert.True(GameStart.receive(_update(false, 5, -1, 108)));
            GameStart.frames(30);
            Assert.Equal("9/10", info.txtChipProgress.text);
            // The add chip button opens the buy dialog of that card; buying one chip for 50 card coins sends the request and closes it
            Assert.True(GameStart.receive(ShopJobTests._currency(EWCGCurrency.CARD_COIN, 60)));
            Assert.Equal("60", _amount(info.monoResDataList, EWCGCurrency.CARD_COIN));
            GameStart.click(info.rectAddChipButton.gameObject);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndBuyCard.instance.isShow));
            Assert.Equal("9/10", WCGGGUIWndBuyCard.instance.wnd.txtHasNum.text);
            // Its price, in gems or in card coins
            Assert.Equal(("2", "50"), (_amount(WCGGGUIWndBuyCard.instance.wnd.monoResDataList, EWCGCurrency.GEM), _amount(WCGGGUIWndBuyCard.instance.wnd.monoResDataList, EWCGCurrency.CARD_COIN)));
            GameStart.click(WCGGGUIWndBuyCard.instance.wnd.btnBuyUseCardCoin);
            Assert.False(WCGGGUIAddSceneBuyCard.instance.isEntered);
            Assert.True(GameStart.receive(new ZALSALIO_004_004_RetBuyCardChip()));
            Assert.True(GameStart.receive(ShopJobTests._currency(EWCGCurrency.CARD_COIN, 10)));
            Assert.Equal("10", _amount(info.monoResDataList, EWCGCurrency.CARD_COIN));
            Assert.True(GameStart.receive(_update(false, 10)));
            Assert.True(cards.isCardCanCombine(101));
            Assert.True(GameStart.runUntil(() => "10/10" == info.txtChipProgress.text));
            // The atlas cell (under the info) keeps its count shown in the can combine state, as in the other chip state
            Assert.True(_atlasCard().txtChipProgress.transform.parent.gameObject.activeSelf);

            // Combining unlocks the card; the chips now count toward its next level
            GameStart.click(info.btnCombineCard);
            Assert.True(GameStart.receive(_update(true, 0)));
            ZALSALIO_004_003_RetCombineCard combined = new ZALSALIO_004_003_RetCombineCard();
            combined.setCardId(101);
            Assert.True(GameStart.receive(combined));
            Assert.True(cards.isCardUnlock(101));
            Assert.True(GameStart.runUntil(() => "0/20" == info.txtChipProgress.text));

            GameStart.click(info.btnClose);
            Assert.False(WCGGGUIAddSceneCardInfo.instance.isEntered);
            // Race 1's tier 2 grid shows the Knight, whose card info opens
            GameStart.click(_atlasCard(1).btnSelect);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndCardInfo.instance.isShow));
            Assert.Equal("Knight", WCGGGUIWndCardInfo.instance.wnd.txtName.text);
            GameStart.click(WCGGGUIWndCardInfo.instance.wnd.btnClose);
            // Its hero grid lists its heroes, 105 first (by their icons), and hero 105's card info opens
            WCGGGUIMonoCardAtlasItem[] heroes = WCGGGUIWndCardAtlas.instance.wnd.monoRaceCard.raceCardGridList[2].monoCardGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoCardAtlasItem>();
            Assert.Equal(new[] { "tex_1_105", "tex_1_130", "tex_1_140" }, System.Array.ConvertAll(heroes, _cell => _cell.monoBaseActor.imgArms.texture?.name));
            GameStart.click(heroes[0].btnSelect);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndCardInfo.instance.isShow));
            Assert.Equal("Hero", WCGGGUIWndCardInfo.instance.wnd.txtName.text);
            // A hero has no building: its cell, name and button are not shown
            WCGGGUIMonoCardInfo hero = WCGGGUIWndCardInfo.instance.wnd;
            Assert.Equal((false, false, false), (hero.monoBuildItem.gameObject.activeInHierarchy, hero.txtBuildingName.gameObject.activeInHierarchy, hero.btnBuilding.activeInHierarchy));
            // Its active skill, whose button opens the skill's description; that closed, the card info shows again
            Assert.Equal(("Shockwave", true), (hero.txtActiveSkill.text, hero.btnActiveSkill.activeInHierarchy));
            GameStart.click(hero.btnActiveSkill);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndHeroSkillDetail.instance.isShow));
            Assert.Equal("Strikes the chosen spot with a shockwave that damages every enemy in a circle around it.", WCGGGUIWndHeroSkillDetail.instance.wnd.txtDesc.text);
            GameStart.click(WCGGGUIWndHeroSkillDetail.instance.wnd.btnClose);
            Assert.True(GameStart.runUntil(() => !WCGGGUIWndHeroSkillDetail.instance.isShow && WCGGGUIWndCardInfo.instance.isShow));
            GameStart.click(WCGGGUIWndCardInfo.instance.wnd.btnClose);
            // The race 2000 tab shows the other card
            GameStart.click(WCGGGUIWndCardAtlas.instance.wnd.monoRaceCard.monoRaceTabList[1].btnSelect);
            GameStart.click(_atlasCard().btnSelect);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndCardInfo.instance.isShow));
            Assert.Equal("Archer", WCGGGUIWndCardInfo.instance.wnd.txtName.text);
            GameStart.click(WCGGGUIWndCardInfo.instance.wnd.btnClose);
            // and (again: the atlas is back on race 1's tab) its hero grid its hero 110 (by its icon), whose card info names it; none of its two cards unlocked
            GameStart.click(WCGGGUIWndCardAtlas.instance.wnd.monoRaceCard.monoRaceTabList[1].btnSelect);
            Assert.Equal(("0/2", "tex_1_110"), (WCGGGUIWndCardAtlas.instance.wnd.monoRaceCard.txtUnlockCardNum.text, _atlasCard(2).monoBaseActor.imgArms.texture?.name));
            GameStart.click(_atlasCard(2).btnSelect);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndCardInfo.instance.isShow));
            Assert.Equal("Warlord", WCGGGUIWndCardInfo.instance.wnd.txtName.text);
            GameStart.click(WCGGGUIWndCardInfo.instance.wnd.btnClose);
            GameStart.click(WCGGGUIWndCardAtlas.instance.wnd.btnReturn);
            Assert.True(GameStart.runUntil(() => WCGGUISceneMain.instance.isInited && WCGGGUIWndMain.instance.isShow));
            Assert.False(WCGGGUIWndCardAtlas.instance.isShow);
            // The top bar shows the coins left after the buy
            Assert.Equal("10", _amount(WCGGGUIWndMainTopBar.instance.wnd.monoResList, EWCGCurrency.CARD_COIN));
            // The left bar's atlas (through the view queue) returns the same way and takes its node: the top bar's mailbox then closes back to the main screen
            GameStart.click(WCGGGUIWndMainLeftBar.instance.wnd.btnCardAtlas);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndCardAtlas.instance.isShow));
            GameStart.click(WCGGGUIWndCardAtlas.instance.wnd.btnReturn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMain.instance.isShow && !WCGGGUIWndCardAtlas.instance.isShow));
            MainScreenTests._mailboxClosesToTheMainScreen();
            // A whole card gained shows its unlock window, the card's face with its cost, and the 50 card coins the server converts it to by name
            ZALSALIO_UniformItem gainedCard = new ZALSALIO_UniformItem();
            gainedCard.setUniformId(101);
            gainedCard.setCount(1);
            ZALSALIO_003_052_OnGainItemList gained = new ZALSALIO_003_052_OnGainItemList();
            gained.addItemList(gainedCard);
            ZALSALIO_UniformItemTranform converted = new ZALSALIO_UniformItemTranform();
            converted.setFromId(101);
            converted.setToId(2);
            converted.setToNum(50);
            gained.addTransformList(converted);
            Assert.True(GameStart.receive(gained));
            Assert.True(GameStart.runUntil(() => WCGGGUIWndCardUnlock.instance.isShow));
            Assert.Equal(new[] { "40", "10" }, _costs(WCGGGUIWndCardUnlock.instance.wnd.card.costResList));
            Assert.Equal(("50", "Card Coins"), (WCGGGUIWndCardUnlock.instance.wnd.monoRecycleReward.txtNum.text, WCGGGUIWndCardUnlock.instance.wnd.monoRecycleReward.txtName.text));

            // Back to the login screen, where the game's other tests find it
            WCGSingleton<WCGGame>.instance.relogin();
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
        }

        [Fact]
        public void CardUpgradeAskedInTheCardInfoRunsItsTimeUntilComplete()
        {
            if (!WCGPStageLogin.instance.isEntered)
            {
                WCGSingleton<WCGGame>.instance.relogin();
            }
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
            GameStart.login("card_up_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGGUISceneMain.instance.isInited));
            WCGCardInfoMgr cards = WCGSingleton<WCGCardInfoMgr>.instance;
            // Unlocked at level 1 with 25 chips: level 2 takes 20
            Assert.True(GameStart.receive(_update(true, 25)));
            Assert.Equal(EWCGCradItemState.WHOLE_CARD_NOT_CARD_UP, cards.getCardInfo(101).CardState);

            WCGGGUIMonoCardInfo info = _openCardInfo();
            Assert.Equal("25/20", info.txtChipProgress.text);
            GameStart.click(info.btnUpgradeCrad);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndCanUpCardItemDetail.instance.isShow));
            Assert.Equal("Footman", WCGGGUIWndCanUpCardItemDetail.instance.wnd.monoUpCard.monoItem.txtName.text);
            // What the next level adds to the attributes it changes (HP 100 to 120, attack 20 to 24)
            Assert.Equal(new[] { "+20", "+4" }, _attributes(WCGGGUIWndCanUpCardItemDetail.instance.wnd.monoPropertyGrid, _row => _row.txtPropPlus.text));
            Assert.False(GameStart.templateShown(WCGGGUIWndCanUpCardItemDetail.instance.wnd));
            GameStart.click(WCGGGUIWndCanUpCardItemDetail.instance.wnd.btnComfirm);

            // A refused upgrade leaves the upgrade detail open; an accepted one closes it
            ZALSALIO_004_006_RetUpgradeCardLevel answer = new ZALSALIO_004_006_RetUpgradeCardLevel();
            answer.setErrCode(1);
            Assert.True(GameStart.receive(answer));
            Assert.True(WCGGGUIAddSceneCanUpCardDetail.instance.isEntered);
            answer.setErrCode(0);
            Assert.True(GameStart.receive(answer));
            Assert.False(WCGGGUIAddSceneCanUpCardDetail.instance.isEntered);

            // The server's card: 5 chips left, 2 seconds of upgrade to go; the game counts them down
            Assert.True(GameStart.receive(_update(true, 5, 2)));
            Assert.Equal(EWCGCradItemState.WHOLE_CARD_ON_CARD_UP, cards.getCardInfo(101).CardState);
            // The atlas cell (under the info) shows the countdown, not the chips toward the next level ("25/20"), which its whole card states hold
            Assert.False(_atlasCard().txtCardProgress.transform.parent.gameObject.activeSelf);
            Assert.Contains(cards.getCardInfo(101), cards.getAllOnCardUpStateCardList());
            Assert.True(GameStart.runUntil(() => cards.getCardInfo(101).CardState == EWCGCradItemState.WHOLE_CARD_CARD_UP_COMPLETE));
            Assert.Contains(cards.getCardInfo(101), cards.getAllCardUpCompleteCard());

            // Back in the atlas, the server's card at level 2: its cell leaves the upgrade's state for the new level's
            GameStart.click(info.btnClose);
            WCGGGUIMonoCardAtlasItem cell = _atlasCard();
            Assert.True(cell.getCardItemStateInfo(EWCGCradItemState.WHOLE_CARD_CARD_UP_COMPLETE).enableGo[0].activeSelf);
            ZALSALIO_004_002_OnCardInfoUpdate levelTwo = _update(true, 5);
            levelTwo.getCard().setLevel(2);
            Assert.True(GameStart.receive(levelTwo));
            Assert.False(cell.getCardItemStateInfo(EWCGCradItemState.WHOLE_CARD_CARD_UP_COMPLETE).enableGo[0].activeSelf);
            Assert.True(cell.getCardItemStateInfo(EWCGCradItemState.WHOLE_CARD_CAN_NOT_CARD_UP).enableGo[0].activeSelf);
            // Its upgrade countdown, under the upgrade's state, is no longer shown
            Assert.False(cell.cardUpCountDownText.gameObject.activeInHierarchy);
            // nor its chip count, under the chip states'
            Assert.False(cell.txtChipProgress.gameObject.activeInHierarchy || cell.txtLeftUseTimes.gameObject.activeInHierarchy);
            // but its max level
            Assert.True(cell.txtCardProgress.gameObject.activeInHierarchy);
            Assert.Equal("Max level", cell.txtCardProgress.text);
            // The race 2000 tab takes the cell for its locked card: its chip count, and no max level
            ZALSALIO_004_002_OnCardInfoUpdate archer = _update(false, 3);
            archer.getCard().setCardId(103);
            Assert.True(GameStart.receive(archer));
            GameStart.click(WCGGGUIWndCardAtlas.instance.wnd.monoRaceCard.monoRaceTabList[1].btnSelect);
            Assert.Same(cell, _atlasCard());
            Assert.True(cell.txtChipProgress.gameObject.activeInHierarchy);
            Assert.False(cell.txtCardProgress.gameObject.activeInHierarchy);
            GameStart.click(WCGGGUIWndCardAtlas.instance.wnd.monoRaceCard.monoRaceTabList[0].btnSelect);
            // Its info lists the level 2 attributes
            GameStart.click(cell.btnSelect);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndCardInfo.instance.isShow));
            Assert.Equal(new[] { "120", "24", "2.0 m/s" }, _attributes(WCGGGUIWndCardInfo.instance.wnd.monoPropertyGrid, _row => _row.txtPropValue.text));
            // Upgrading again when the atlas opens: the upgrade queue lists the card, and neither list a blank template
            Assert.True(GameStart.receive(_update(true, 5, 600)));
            // Its speed-up costs a gem a started minute of the 10 left: asked, refused with 9 gems, sent with 60
            WCGGGUIMonoCardInfo upgrading = WCGGGUIWndCardInfo.instance.wnd;
            WCGPGUIWndMes_TwoBtn ask = WCGSingleton<WCGPGUIWndMes_TwoBtn>.instance;
            string _confirmed(GameObject _btn) { GameStart.click(_btn); Assert.True(GameStart.runUntil(() => ask.isShow)); string asked = ask.wnd.textLabel.text; GameStart.click(ask.wnd.rightBtn); return asked; }
            Assert.True(GameStart.runUntil(() => "10" == upgrading.priceText.text));
            Assert.True(GameStart.receive(ShopJobTests._gems(9)));
            GameStart.frames(40);
            Assert.Equal(Color.red, upgrading.priceText.color);
            Assert.Equal("Finish the upgrade now for 10 Gems?", _confirmed(upgrading.speedUpBtn));
            Assert.Equal("Not enough Gems.", WCGGGUIWndCenterTips.instance.wnd.txtInfoObj.text.text);
            Assert.True(GameStart.receive(ShopJobTests._gems(60)));
            _confirmed(upgrading.speedUpBtn);
            Assert.Equal(101, MatchTests.lastSent<OBLANOR.p004_AtlasOp.OBLANOR_004_008_ReqReduceCardUpNeedTime>().getCardid());
            GameStart.click(WCGGGUIWndCardInfo.instance.wnd.btnClose);
            // From here on a closed window's countdown stops with it: no exception is logged (counted to the end)
            int thrown = 0;
            Application.LogCallback count = (_text, _stack, _type) => thrown += LogType.Exception == _type ? 1 : 0;
            Application.logMessageReceived += count;
            GameStart.click(WCGGGUIWndCardAtlas.instance.wnd.btnReturn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMain.instance.isShow));
            GameStart.frames(60);
            GameStart.click(WCGGGUIWndMain.instance.wnd.btnCardAtlas);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndCardUpQueue.instance.isShow));
            // The card's slot and a locked one (the count 0 under the maximum 1): the locked one asks its price and, bought with the server's count 1, is an empty slot that lists the cards to upgrade
            WCGGGUIMonoCardUpQueueItem[] slots = WCGGGUIWndCardUpQueue.instance.wnd.cardUpQueueGridMono.itemContainer.GetComponentsInChildren<WCGGGUIMonoCardUpQueueItem>();
            Assert.Equal(2, slots.Length);
            // Each slot shows only its own state's objects: the card's slot no price, the locked one no upgrade time
            Assert.False(slots[0].priceText.gameObject.activeInHierarchy || slots[1].onCardUpTimeText.gameObject.activeInHierarchy);
            // The locked slot's label names the price its click asks, which 100 gems pay
            Assert.True(GameStart.receive(ShopJobTests._gems(100)));
            Assert.Equal(("100", "Buy an upgrade slot for 100 Gems?"), (slots[1].priceText.text, _confirmed(slots[1].detailBtn)));
            MatchTests.lastSent<OBLANOR.p004_AtlasOp.OBLANOR_004_007_ReqBuyCardUpQueue>();
            Assert.True(GameStart.receive(ShopJobTests._paramUpdate(EWCGPlayerParam.CARD_UPQUEUE_COUNT, 1)));
            Assert.True(GameStart.receive(new ZALSALIO_004_007_RetBuyCardUpQueue()));
            GameStart.click(slots[1].detailBtn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndCanUpCardList.instance.isShow));
            Assert.False(GameStart.templateShown(WCGGGUIWndCanUpCardList.instance.wnd));
            GameStart.click(WCGGGUIWndCanUpCardList.instance.wnd.btnClose);
            // The card's slot opens the speed-up window at the same price, which refuses it with 9 gems and sends it with 60
            Assert.True(GameStart.receive(ShopJobTests._gems(9)));
            GameStart.click(slots[0].detailBtn);
            Assert.True(GameStart.runUntil(() => "10" == WCGGGUIWndCanUpCardSpeedUp.instance.wnd?.priceText.text && Color.red == WCGGGUIWndCanUpCardSpeedUp.instance.wnd.priceText.color));
            Assert.False(GameStart.templateShown(WCGGGUIWndCanUpCardSpeedUp.instance.wnd));
            int sent = WCGGSMsgDealer.instance.sendBackMsgCount;
            GameStart.click(WCGGGUIWndCanUpCardSpeedUp.instance.wnd.speedUpBtn);
            Assert.Equal(("Not enough Gems.", sent), (WCGGGUIWndCenterTips.instance.wnd.txtInfoObj.text.text, WCGGSMsgDealer.instance.sendBackMsgCount));
            Assert.True(GameStart.receive(ShopJobTests._gems(60)));
            GameStart.click(WCGGGUIWndCanUpCardSpeedUp.instance.wnd.speedUpBtn);
            Assert.Equal(101, MatchTests.lastSent<OBLANOR.p004_AtlasOp.OBLANOR_004_008_ReqReduceCardUpNeedTime>().getCardid());
            GameStart.click(WCGGGUIWndCanUpCardSpeedUp.instance.wnd.quitBtn);
            Assert.False(GameStart.templateShown(WCGGGUIWndCardUpQueue.instance.wnd));
            Assert.False(GameStart.templateShown(WCGGGUIWndCardAtlas.instance.wnd));
            // The Knight's (tier 2 grid) and hero 105's (hero grid, first) upgrade details name their card too, once unlocked with 25 chips
            foreach ((int grid, long cardId, string name) in new[] { (1, 108L, "Knight"), (2, 105L, "Hero") })
            {
                ZALSALIO_004_002_OnCardInfoUpdate other = _update(true, 25);
                other.getCard().setCardId(cardId);
                Assert.True(GameStart.receive(other));
                GameStart.click(WCGGGUIWndCardAtlas.instance.wnd.monoRaceCard.raceCardGridList[grid].monoCardGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoCardAtlasItem>()[0].btnSelect);
                Assert.True(GameStart.runUntil(() => WCGGGUIWndCardInfo.instance.isShow));
                GameStart.click(WCGGGUIWndCardInfo.instance.wnd.btnUpgradeCrad);
                Assert.True(GameStart.runUntil(() => WCGGGUIWndCanUpCardItemDetail.instance.isShow));
                Assert.Equal(name, WCGGGUIWndCanUpCardItemDetail.instance.wnd.monoUpCard.monoItem.txtName.text);
                GameStart.click(WCGGGUIWndCanUpCardItemDetail.instance.wnd.btnClose);
                GameStart.click(WCGGGUIWndCardInfo.instance.wnd.btnClose);
            }
            WCGSingleton<WCGGame>.instance.relogin();
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
            GameStart.frames(60);
            Application.logMessageReceived -= count;
            Assert.Equal(0, thrown);
        }

        [Fact]
        public void CardsWhoseUpgradesEndTogetherAreShownAndConfirmedInTurn()
        {
            if (!WCGPStageLogin.instance.isEntered)
            {
                WCGSingleton<WCGGame>.instance.relogin();
            }
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
            GameStart.login("card_up_done_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGGUISceneMain.instance.isInited));
            GameStart.click(WCGGGUIWndMain.instance.wnd.btnCardAtlas);
            WCGGGUIWndCardCardUpComplete done = WCGGGUIWndCardCardUpComplete.instance;
            Assert.True(GameStart.runUntil(() => WCGGGUIWndCardAtlas.instance.isShow && done.isLoaded));
            // The Footman's and the Knight's upgrades end at once (no seconds left): the Footman is shown, the Knight waits
            foreach (long cardId in new[] { 101L, 108L })
            {
                ZALSALIO_004_002_OnCardInfoUpdate ended = _update(true, 5, 0);
                ended.getCard().setCardId(cardId);
                Assert.True(GameStart.receive(ended));
            }
            Assert.True(done.isShow);
            Assert.Equal("Footman", done.wnd.nameText.text);
            // Each confirm goes out for the card it showed
            GameStart.click(done.wnd.comfirmBtn);
            Assert.Equal(101, MatchTests.lastSent<OBLANOR.p004_AtlasOp.OBLANOR_004_009_ReqCheckCardsCanUpgrade>().getCardid());
            Assert.Equal("Knight", done.wnd.nameText.text);
            GameStart.click(done.wnd.comfirmBtn);
            Assert.Equal(108, MatchTests.lastSent<OBLANOR.p004_AtlasOp.OBLANOR_004_009_ReqCheckCardsCanUpgrade>().getCardid());
            Assert.False(done.isShow);

            WCGSingleton<WCGGame>.instance.relogin();
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
        }

        [Fact]
        public void ChipsCostMoreThanTheCardCoinsHeldAreNotBought()
        {
            if (!WCGPStageLogin.instance.isEntered)
            {
                WCGSingleton<WCGGame>.instance.relogin();
            }
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
            GameStart.login("card_coin_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGGUISceneMain.instance.isInited));
            Assert.True(GameStart.receive(_update(false, 3)));
            Assert.True(GameStart.receive(ShopJobTests._currency(EWCGCurrency.CARD_COIN, 49)));

            GameStart.click(_openCardInfo().rectAddChipButton.gameObject);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndBuyCard.instance.isShow));
            Assert.Equal("3/10", WCGGGUIWndBuyCard.instance.wnd.txtHasNum.text);
            // Two chips are priced at tiers 0 and 1 of the day's purchases; then back to one
            GameStart.click(WCGGGUIWndBuyCard.instance.wnd.monoSelectNun.btnAddOne);
            Assert.Equal(("4", "100"), (_amount(WCGGGUIWndBuyCard.instance.wnd.monoResDataList, EWCGCurrency.GEM), _amount(WCGGGUIWndBuyCard.instance.wnd.monoResDataList, EWCGCurrency.CARD_COIN)));
            GameStart.click(WCGGGUIWndBuyCard.instance.wnd.monoSelectNun.btnLessOne);

            // The first chip of the day costs 50 card coins (price tier 0 at the white quality's factor)
            GameStart.click(WCGGGUIWndBuyCard.instance.wnd.btnBuyUseCardCoin);
            Assert.True(WCGGGUIAddSceneBuyCard.instance.isEntered);
            // 49 coins: the tip says so, and its button closes it
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPGUIWndMes_OneBtn>.instance.isShow, 20));
            Assert.Equal("Not enough card coins.", WCGSingleton<WCGPGUIWndMes_OneBtn>.instance.wnd.textLabel.text);
            GameStart.click(WCGSingleton<WCGPGUIWndMes_OneBtn>.instance.wnd.btn);
            Assert.True(GameStart.receive(ShopJobTests._currency(EWCGCurrency.CARD_COIN, 50)));
            GameStart.click(WCGGGUIWndBuyCard.instance.wnd.btnBuyUseCardCoin);
            Assert.False(WCGGGUIAddSceneBuyCard.instance.isEntered);

            GameStart.click(WCGGGUIWndCardInfo.instance.wnd.btnClose);

            // In the other language the card info's description is in its text
            WCGGameSetting.instance.setCurrentLanguage(EWCGLanguage.ZH_CN);
            try
            {
                WCGSingleton<WCGGame>.instance.onLanguageChanged();
                Assert.True(GameStart.runUntil(() => WCGPlayer.isLoginShown));
                GameStart.login("card_coin_tester", "secret");
                Assert.True(GameStart.runUntil(() => WCGGUISceneMain.instance.isInited));
                Assert.Equal("在兵营训练的坚实步兵。", _openCardInfo().txtDesc.text);
                GameStart.click(WCGGGUIWndCardInfo.instance.wnd.btnClose);
            }
            finally
            {
                WCGGameSetting.instance.setCurrentLanguage(EWCGLanguage.EN_US);
                WCGSingleton<WCGGame>.instance.onLanguageChanged();
                Assert.True(GameStart.runUntil(() => WCGPlayer.isLoginShown));
            }
        }

        [Fact]
        public void ACardUnlockedWithItsChipsLeavesTheCombineBadges()
        {
            if (!WCGPStageLogin.instance.isEntered)
            {
                WCGSingleton<WCGGame>.instance.relogin();
            }
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
            GameStart.login("card_badge_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGGUISceneMain.instance.isInited));
            WCGSingleton<WCGGUIQueueMgr>.instance.Clear();
            WCGCardInfoMgr cards = WCGSingleton<WCGCardInfoMgr>.instance;
            // With the chips to combine, the atlas's race tab and, back from it, the main window count the card
            Assert.True(GameStart.receive(_update(false, 10)));
            GameStart.click(WCGGGUIWndMain.instance.wnd.btnCardAtlas);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndCardAtlas.instance.isShow));
            WCGGGUIMonoCommonRedTip tabTip = WCGGGUIWndCardAtlas.instance.wnd.monoRaceCard.monoRaceTabList[0].monoRedTip;
            Assert.Equal((true, "1"), (tabTip.gameObject.activeSelf, tabTip.textRedTipNum.text));
            GameStart.click(WCGGGUIWndCardAtlas.instance.wnd.btnReturn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMain.instance.isShow && !WCGGGUIWndCardAtlas.instance.isShow));
            Assert.True(WCGGGUIWndMain.instance.wnd.monoAtlasRedTip.gameObject.activeSelf);

            // The server's update of the combine unlocks it with its chips spent: neither the race tab nor the main window counts it any more
            Assert.True(GameStart.receive(_update(true, 0)));
            Assert.Equal(0, cards.getAllCanCombineCardNum());
            GameStart.click(WCGGGUIWndMain.instance.wnd.btnCardAtlas);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndCardAtlas.instance.isShow));
            Assert.False(tabTip.gameObject.activeSelf);
            GameStart.click(WCGGGUIWndCardAtlas.instance.wnd.btnReturn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMain.instance.isShow && !WCGGGUIWndCardAtlas.instance.isShow));
            Assert.False(WCGGGUIWndMain.instance.wnd.monoAtlasRedTip.gameObject.activeSelf);

            WCGSingleton<WCGGame>.instance.relogin();
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
        }
    }
}
