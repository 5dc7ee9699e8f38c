using Common;
using UnityEngine;
using Xunit;
using ZALSALIO.p014_GuildOp;

namespace Tests.Jobs
{
    /// <summary>Guild: a player with no guild sees the recommended guilds (the search page, opened again, without its earlier search's guilds) and creates one for its gems (the emblem and flag pickers open by their buttons), whose info then shows and signs; the master's settings show the changes (the emblem and flag pickers' second sent) and dismiss, a member's only the leave, which asks first; the donate tab's request button refuses while its cooldown runs and otherwise opens the card picker (heroes too), whose pick is sent as the request; a member's request takes the player's donations up to his level's count; after a visit to the friend screen, a member's look-up opens the guild member detail, with his lineup by race. The guild shop shows the server's goods and their update.</summary>
    [Collection("ALMonoTaskMgr")]
    public class GuildTests
    {
        private static Common_GuildInfo _guild(long _id, string _name)
        {
            Common_GuildInfo guild = new Common_GuildInfo();
            guild.setGuildId(_id);
            guild.setGuildName(_name);
            guild.setGuildIcon(1);
            guild.setNational(1);
            return guild;
        }

        private static ZALSALIO_014_001_RetPlayerGuildInfo _playerGuildInfo(long _id, string _name, EWCGGuildPost _post)
        {
            ZALSALIO_014_001_RetPlayerGuildInfo info = new ZALSALIO_014_001_RetPlayerGuildInfo();
            info.setGuildInfo(_guild(_id, _name));
            info.setGuildPost((int)_post);
            return info;
        }

        private static bool _changePanelOpen(WCGGGUIMonoGuildSetting _setting)
        {
            return _setting.monoChangeName.gameObject.activeSelf || _setting.monoChangeIcon.gameObject.activeSelf || _setting.monoChangeNational.gameObject.activeSelf || _setting.monoChangeManifesto.gameObject.activeSelf;
        }

        [Fact]
        public void PlayerWithNoGuildSeesTheRecommendedGuildsAndAfterCreatingOneItsInfo()
        {
            GameStart.login("guild_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMainLeftBar.instance.isShow));
            // A started game's empty view queue (the game keeps the earlier tests' nodes across logins)
            WCGSingleton<WCGGUIQueueMgr>.instance.Clear();
            // The left bar's guild button; the join tab's page, shown first, asks for the guild list
            GameStart.click(WCGGGUIWndMainLeftBar.instance.wnd.btnGuild);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndGuild.instance.isShow && WCGGGUIWndGuildJoin.instance.isShow));
            Assert.False(WCGGGUIWndGuildInfo.instance.isShow);
            // No tab shows a red badge (nothing counts for them)
            Assert.DoesNotContain(WCGGGUIWndGuild.instance.wnd.monoTabList, _t => _t.monoTab.monoRedTip.gameObject.activeInHierarchy);
            ZALSALIO_014_002_RetQueryGuildList list = new ZALSALIO_014_002_RetQueryGuildList();
            Common_GuildInfo knights = _guild(81, "Knights");
            knights.setLevel(1);
            knights.setMemberCnt(3);
            list.getGuildList().Add(knights);
            Assert.True(GameStart.receive(list));
            Transform items = WCGGGUIWndGuildJoin.instance.wnd.monoGuildGrid.itemContainer.transform;
            Assert.Equal(1, items.childCount);
            Assert.Equal("Knights", items.GetChild(0).GetComponent<WCGGGUIMonoGuildItem>().txtName.text);
            // Its 3 members of its level's 30
            Assert.Equal("3/30", items.GetChild(0).GetComponent<WCGGGUIMonoGuildItem>().txtMemCount.text);
            Assert.False(GameStart.templateShown(WCGGGUIWndGuildJoin.instance.wnd));

            // The search and create tabs' pages
            GameStart.click(WCGGGUIWndGuild.instance.wnd.monoTabList.Find(_t => _t.type == EWCGGuildTabView.SEARCH_GUILD).monoTab.btnSelect);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndGuildSearch.instance.isShow && !WCGGGUIWndGuildJoin.instance.isShow));
            // A search's answer shows its one guild
            WCGGGUIWndGuildSearch.instance.wnd.inputText.text = "Kni";
            GameStart.click(WCGGGUIWndGuildSearch.instance.wnd.btnSearch);
            ZALSALIO_014_007_RetSearchGuild found = new ZALSALIO_014_007_RetSearchGuild();
            found.addGuildList(knights);
            Assert.True(GameStart.receive(found));
            Assert.Equal(1, WCGGGUIWndGuildSearch.instance.wnd.monoGuildGrid.itemContainer.transform.childCount);
            Assert.False(GameStart.templateShown(WCGGGUIWndGuildSearch.instance.wnd));
            GameStart.click(WCGGGUIWndGuild.instance.wnd.monoTabList.Find(_t => _t.type == EWCGGuildTabView.CREATE_GUILD).monoTab.btnSelect);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndGuildCreate.instance.isShow && !WCGGGUIWndGuildSearch.instance.isShow));
            // The search tab's page opened again starts empty, the earlier search's guild no longer listed
            GameStart.click(WCGGGUIWndGuild.instance.wnd.monoTabList.Find(_t => _t.type == EWCGGuildTabView.SEARCH_GUILD).monoTab.btnSelect);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndGuildSearch.instance.isShow));
            Assert.Empty(WCGGGUIWndGuildSearch.instance.wnd.monoGuildGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoGuildItem>());
            GameStart.click(WCGGGUIWndGuild.instance.wnd.monoTabList.Find(_t => _t.type == EWCGGuildTabView.CREATE_GUILD).monoTab.btnSelect);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndGuildCreate.instance.isShow && !WCGGGUIWndGuildSearch.instance.isShow));

            // Create refuses an empty name, and a name without the 100 gems it costs; with the gems it
            // asks the server, with the first emblem and flag and the default manifesto
            WCGGGUIMonoGuildCreate create = WCGGGUIWndGuildCreate.instance.wnd;
            // The emblem and flag pickers are closed until their buttons open them
            Assert.False(create.monoGuildIconList.gameObject.activeSelf || create.monoGuildNationalList.gameObject.activeSelf);
            GameStart.click(create.btnReplaceIcon);
            Assert.True(create.monoGuildIconList.gameObject.activeSelf && !create.monoGuildNationalList.gameObject.activeSelf);
            // Each picker shows one button for each emblem (flag) of the reference data
            Assert.Equal(WCGSingleton<WCGRefCoreMgr>.instance.guildIconList.Count, create.monoGuildIconList.monoIconGrid.itemContainer.transform.childCount);
            Assert.False(GameStart.templateShown(create));
            GameStart.click(create.monoGuildIconList.btnClose);
            GameStart.click(create.btnReplaceNational);
            Assert.True(create.monoGuildNationalList.gameObject.activeSelf && !create.monoGuildIconList.gameObject.activeSelf);
            Assert.Equal(WCGSingleton<WCGRefCoreMgr>.instance.nationalIconList.Count, create.monoGuildNationalList.monoFlagGrid.itemContainer.transform.childCount);
            Assert.False(GameStart.templateShown(create));
            GameStart.click(create.monoGuildNationalList.btnClose);
            Assert.False(create.monoGuildNationalList.gameObject.activeSelf);
            GameStart.click(create.btnConfirm);
            Assert.Equal("Enter a guild name.", WCGGGUIWndCenterTips.instance.wnd.txtInfoObj.text.text);
            create.inputName.text = "Knights";
            Assert.True(GameStart.receive(ShopJobTests._gems(99)));
            GameStart.click(create.btnConfirm);
            Assert.Equal("Not enough to create a guild.", WCGGGUIWndCenterTips.instance.wnd.txtInfoObj.text.text);
            Assert.True(GameStart.receive(ShopJobTests._gems(100)));
            GameStart.click(create.btnConfirm);
            Common.OBLANOR_GuildBaseInfo asked = MatchTests.lastSent<OBLANOR.p014_GuildOp.OBLANOR_014_006_ReqCreateGuild>().getGuildBaseInfo();
            // (and the lowest join grade, which admits every player)
            Assert.Equal(("Knights", 1L, 1L, "Welcome to our guild!", 0L), (asked.getGuildName(), asked.getGuildIcon(), asked.getNational(), asked.getManifesto(), asked.getJoinGrades()));
            Assert.True(GameStart.receive(new ZALSALIO_014_006_RetCreateGuild()));

            // The server's player guild info after the create: the join screen gives way to the guild's info
            ZALSALIO_014_001_RetPlayerGuildInfo info = _playerGuildInfo(81, "Knights", EWCGGuildPost.MASTER);
            Assert.True(GameStart.receive(info));
            Assert.True(WCGSingleton<WCGGuildMgr>.instance.HasGuild());
            Assert.True(GameStart.runUntil(() => WCGGGUIWndGuildInfo.instance.isShow && !WCGGGUIWndGuild.instance.isShow));
            Assert.Equal("Knights", WCGGGUIWndGuildInfo.instance.wnd.txtName.text);
            // The chat and member tabs show no red badge (nothing counts for them)
            Assert.DoesNotContain(WCGGGUIWndGuildInfo.instance.wnd.monoTabList, _t => (EWCGGuildInfoTab.CHAT == _t.type || EWCGGuildInfoTab.MEMBER == _t.type) && _t.monoTab.monoRedTip.gameObject.activeInHierarchy);
            // Its gems, and none once the server takes the create's 100
            Assert.Equal("100", CardTests._amount(WCGGGUIWndGuildInfo.instance.wnd.monoResList, EWCGCurrency.GEM));
            Assert.True(GameStart.receive(ShopJobTests._gems(0)));
            Assert.Equal("0", CardTests._amount(WCGGGUIWndGuildInfo.instance.wnd.monoResList, EWCGCurrency.GEM));

            // The master's settings: the change buttons, the limit and condition arrows and dismiss, no leave, no change panel open
            GameStart.click(WCGGGUIWndGuildInfo.instance.wnd.btnSetting);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndGuildSetting.instance.isShow));
            WCGGGUIMonoGuildSetting setting = WCGGGUIWndGuildSetting.instance.wnd;
            Assert.True(setting.btnChangeName.activeInHierarchy && setting.btnNextLimit.activeInHierarchy && setting.btnDismiss.activeInHierarchy);
            Assert.False(setting.btnQuitGuild.activeInHierarchy || _changePanelOpen(setting));
            // Each condition arrow asks for the next (previous) grade of the list, the lowest's previous the highest; the
            // server's update and answer show it
            Assert.Equal("Needs Recruit", setting.txtJoinCondition.text);
            foreach ((GameObject arrow, long grade, string shown) in new (GameObject, long, string)[] {
                (setting.btnNextCondition, 1, "Needs Bronze"), (setting.btnLastCondition, 0, "Needs Recruit"), (setting.btnLastCondition, 4, "Needs Legend") })
            {
                GameStart.click(arrow);
                Assert.Equal(grade, MatchTests.lastSent<OBLANOR.p014_GuildOp.OBLANOR_014_022_ReqChangeGuildJoinGrades>().getJoinGrades());
                Common_GuildInfo changed = _guild(81, "Knights");
                changed.setJoinGrades(grade);
                ZALSALIO_014_100_OnUpdateGuildInfo update = new ZALSALIO_014_100_OnUpdateGuildInfo();
                update.setGuildInfo(changed);
                Assert.True(GameStart.receive(update) && GameStart.receive(new ZALSALIO_014_022_RetChangeGuildJoinGrades()));
                Assert.Equal(shown, setting.txtJoinCondition.text);
            }
            // The limit arrow asks for the next join limit; once the server has answered, it asks again
            GameStart.click(setting.btnNextLimit);
            OBLANOR.p014_GuildOp.OBLANOR_014_023_ReqChangeGuildJoinLimit limit = MatchTests.lastSent<OBLANOR.p014_GuildOp.OBLANOR_014_023_ReqChangeGuildJoinLimit>();
            Assert.True(GameStart.receive(new ZALSALIO_014_023_RetChangeGuildJoinLimit()));
            GameStart.click(setting.btnNextLimit);
            Assert.NotSame(limit, MatchTests.lastSent<OBLANOR.p014_GuildOp.OBLANOR_014_023_ReqChangeGuildJoinLimit>());
            // The emblem picker and the flag picker show no blank template; the second of each, picked, shows the change button, which sends it once however often
            // it is tapped before the server's answer (the answer after each)
            GameStart.click(setting.btnChangeIcon);
            Assert.True(setting.monoChangeIcon.gameObject.activeSelf && !GameStart.templateShown(setting));
            GameStart.click(setting.monoChangeIcon.monoIconGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoCommonSelectButton>()[1].btnSelect);
            GameStart.click(setting.monoChangeIcon.btnChanged);
            OBLANOR.p014_GuildOp.OBLANOR_014_020_ReqChangeGuildIcon icon = MatchTests.lastSent<OBLANOR.p014_GuildOp.OBLANOR_014_020_ReqChangeGuildIcon>();
            Assert.Equal(2, icon.getIcon());
            GameStart.click(setting.monoChangeIcon.btnChanged);
            Assert.Same(icon, MatchTests.lastSent<OBLANOR.p014_GuildOp.OBLANOR_014_020_ReqChangeGuildIcon>());
            Assert.True(GameStart.receive(new ZALSALIO_014_020_RetChangeGuildIcon()));
            GameStart.click(setting.btnChangeNationalIcon);
            Assert.True(setting.monoChangeNational.gameObject.activeSelf && !GameStart.templateShown(setting));
            GameStart.click(setting.monoChangeNational.monoIconGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoCommonSelectButton>()[1].btnSelect);
            GameStart.click(setting.monoChangeNational.btnChanged);
            OBLANOR.p014_GuildOp.OBLANOR_014_021_ReqChangeGuildNational national = MatchTests.lastSent<OBLANOR.p014_GuildOp.OBLANOR_014_021_ReqChangeGuildNational>();
            Assert.Equal(2, national.getNational());
            GameStart.click(setting.monoChangeNational.btnChanged);
            Assert.Same(national, MatchTests.lastSent<OBLANOR.p014_GuildOp.OBLANOR_014_021_ReqChangeGuildNational>());
            Assert.True(GameStart.receive(new ZALSALIO_014_021_RetChangeGuildNational()));
            GameStart.click(setting.btnClose);
            Assert.True(GameStart.runUntil(() => !WCGGGUIWndGuildSetting.instance.isShow && WCGGGUIWndGuildInfo.instance.isShow));

            // The daily sign: the server's answer shows the signed state
            WCGGGUIMonoGuildInfo guildInfo = WCGGGUIWndGuildInfo.instance.wnd;
            Assert.True(guildInfo.unSignShow[0].activeSelf && !guildInfo.signedShow[0].activeSelf);
            GameStart.click(guildInfo.btnSign);
            MatchTests.lastSent<OBLANOR.p014_GuildOp.OBLANOR_014_030_ReqGuildDailySign>();
            ZALSALIO_014_030_RetGuildDailySign signed = new ZALSALIO_014_030_RetGuildDailySign();
            signed.setNextSignRemainSec(3600);
            Assert.True(GameStart.receive(signed));
            GameStart.frames(1);
            Assert.True(guildInfo.signedShow[0].activeSelf && !guildInfo.unSignShow[0].activeSelf);

            // The applications (the info's review button): the server's one application
            GameStart.click(guildInfo.btnApplyReview);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndGuildApply.instance.isShow));
            Common_GuildApplyInfo application = new Common_GuildApplyInfo();
            application.setUid(7020);
            ZALSALIO_014_015_RetGuildApplyList applications = new ZALSALIO_014_015_RetGuildApplyList();
            applications.addApplyList(application);
            Assert.True(GameStart.receive(applications));
            Assert.Single(WCGGGUIWndGuildApply.instance.wnd.monoApplyGrid.gridAreaUIObj.GetComponentsInChildren<WCGGGUIMonoGuildApplyItem>());
            Assert.False(GameStart.templateShown(WCGGGUIWndGuildApply.instance.wnd));
            GameStart.click(WCGGGUIWndGuildApply.instance.wnd.btnClose);
            Assert.True(GameStart.runUntil(() => !WCGGGUIWndGuildApply.instance.isShow));

            // The info's tabs: the guild chat first (its one message), then the members, shop and donations pages
            Assert.True(GameStart.runUntil(() => WCGGGUIWndGuildMemberChat.instance.isShow));
            Common_GuildChatInfo chat = new Common_GuildChatInfo();
            chat.setUid(7010);
            chat.setContent("hello");
            ZALSALIO_014_017_RetLoadGuildChatList chats = new ZALSALIO_014_017_RetLoadGuildChatList();
            chats.addChatList(chat);
            Assert.True(GameStart.receive(chats));
            Assert.Equal(1, WCGGGUIWndGuildMemberChat.instance.wnd.monoMemChatGrid.itemContainer.transform.childCount);
            Assert.False(GameStart.templateShown(WCGGGUIWndGuildMemberChat.instance.wnd));
            // The server's guild info again, with the donation request's cooldown running (an hour)
            ZALSALIO_014_001_RetPlayerGuildInfo cooling = _playerGuildInfo(81, "Knights", EWCGGuildPost.MASTER);
            cooling.setNextDonateReqRemainSec(3600);
            Assert.True(GameStart.receive(cooling));
            foreach ((EWCGGuildInfoTab tab, Func<bool> shown) in new (EWCGGuildInfoTab, Func<bool>)[] {
                (EWCGGuildInfoTab.MEMBER, () => WCGGGUIWndGuildMember.instance.isShow && !WCGGGUIWndGuildMemberChat.instance.isShow),
                (EWCGGuildInfoTab.SHOP, () => WCGGGUIWndGuildShop.instance.isShow && !WCGGGUIWndGuildMember.instance.isShow),
                (EWCGGuildInfoTab.DONATE, () => WCGGGUIWndGuildDonate.instance.isShow && !WCGGGUIWndGuildShop.instance.isShow) })
            {
                GameStart.click(WCGGGUIWndGuildInfo.instance.wnd.monoTabList.Find(_t => _t.type == tab).monoTab.btnSelect);
                Assert.True(GameStart.runUntil(shown));
            }
            // The day's donation points against the cap of the player's level (1)
            Assert.Equal("Donation points today: 0/50", WCGGGUIWndGuildDonate.instance.wnd.txtDonatePoint.text);
            // The donate tab's request button refuses its first click while the cooldown runs, which counts down beside it
            GameStart.click(WCGGGUIWndGuildDonate.instance.wnd.btnReqDonate);
            Assert.False(GameStart.runUntil(() => WCGGGUIWndDonateSelectCard.instance.isShow, 30));
            UnityEngine.UI.Text countdown = WCGGGUIWndGuildDonate.instance.wnd.txtReqDonateCDTime;
            Assert.True(countdown.gameObject.activeInHierarchy);
            Assert.Matches("^(01:00:00|00:59:[0-5][0-9])$", countdown.text);
            // The cooldown over: the server's guild info without it (which shows the chat page again), and the donate tab again
            Assert.True(GameStart.receive(info));
            GameStart.click(WCGGGUIWndGuildInfo.instance.wnd.monoTabList.Find(_t => _t.type == EWCGGuildInfoTab.DONATE).monoTab.btnSelect);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndGuildDonate.instance.isShow));
            // The countdown hidden, the button enabled
            Assert.False(countdown.gameObject.activeInHierarchy);
            Assert.True(WCGGGUIWndGuildDonate.instance.wnd.btnReqDonate.TryGetComponent(out UnityEngine.UI.Selectable requestButton) && requestButton.interactable);
            // A member's donation request, and its log (asked for with the guild's info) in the log window
            Common_GuildMemberInfo lancer = new Common_GuildMemberInfo();
            lancer.setUid(7010);
            Common_GuildReqDonateInfo request = new Common_GuildReqDonateInfo();
            request.setId(1);
            request.setReqGuildMemberInfo(lancer);
            request.setCardId(101);
            ZALSALIO_014_031_RetGuildReqDonateList requests = new ZALSALIO_014_031_RetGuildReqDonateList();
            requests.addGuildReqDonateList(request);
            Assert.True(GameStart.receive(requests));
            Assert.Equal(1, WCGGGUIWndGuildDonate.instance.wnd.monoDonateReqGrid.itemContainer.transform.childCount);
            // Its card tile names the requested card
            WCGGGUIMonoGuildDonateReqContent tile = WCGGGUIWndGuildDonate.instance.wnd.monoDonateReqGrid.itemContainer.GetComponentInChildren<WCGGGUIMonoGuildDonateReqItem>().monoOtherDonateReq;
            Assert.Equal("Footman", tile.monoCardItem.txtName.text);
            Assert.False(GameStart.templateShown(WCGGGUIWndGuildDonate.instance.wnd));
            Common_GuildDonateInfo donated = new Common_GuildDonateInfo();
            donated.setGuildMemberInfo(lancer);
            donated.setCardId(101);
            ZALSALIO_014_032_RetGuildDonateLogList log = new ZALSALIO_014_032_RetGuildDonateLogList();
            log.addGuildDonateList(donated);
            Assert.True(GameStart.receive(log));
            GameStart.click(WCGGGUIWndGuildDonate.instance.wnd.btnDonateLog);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndGuildDonateLog.instance.isShow));
            Assert.Single(WCGGGUIWndGuildDonateLog.instance.wnd.monoDonateLogGrid.gridAreaUIObj.GetComponentsInChildren<WCGGGUIMonoGuildDonateLogItem>());
            Assert.False(GameStart.templateShown(WCGGGUIWndGuildDonateLog.instance.wnd));
            GameStart.click(WCGGGUIWndGuildDonateLog.instance.wnd.btnClose);
            Assert.True(GameStart.runUntil(() => !WCGGGUIWndGuildDonateLog.instance.isShow));

            // With 2 chips of the Footman, the tile's donate button sends a donation to the request, logged by the server, twice;
            // the second reaches the donations his level (1) may give a request for a WHITE card (2), and both donate buttons hide
            Assert.True(GameStart.receive(CardTests._update(true, 2)));
            Common_GuildMemberInfo self = new Common_GuildMemberInfo();
            self.setUid(WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID);
            Common_GuildDonateInfo mine = new Common_GuildDonateInfo();
            mine.setReqId(1);
            mine.setGuildMemberInfo(self);
            mine.setDonateCount(1);
            ZALSALIO_014_036_RetGuildDonateLog given = new ZALSALIO_014_036_RetGuildDonateLog();
            given.setGuildDonate(mine);
            OBLANOR.p014_GuildOp.OBLANOR_014_034_ReqDoGuildDonate sent = null;
            for (int i = 0; i < 2; ++i)
            {
                Assert.True(tile.btnDonate.activeInHierarchy);
                GameStart.click(tile.btnDonate);
                // (a new request each click)
                Assert.NotSame(sent, sent = MatchTests.lastSent<OBLANOR.p014_GuildOp.OBLANOR_014_034_ReqDoGuildDonate>());
                Assert.Equal(1, sent.getReqDonateId());
                Assert.True(GameStart.receive(given));
            }
            Assert.False(tile.btnDonate.activeSelf || tile.btnDonateDisable.activeSelf);

            // The request button opens the card picker: the race tabs, the first chosen, with the player's cards of its race
            // (the card list: 101 and 108 of race 1, a grid each, its hero 105, and 103 of race 2000)
            ZALSALIO.p004_AtlasOp.ZALSALIO_004_001_RetCardList cards = new ZALSALIO.p004_AtlasOp.ZALSALIO_004_001_RetCardList();
            foreach (long id in new long[] { 101, 108, 105, 103 })
            {
                ZALSALIO_PlayerCardInfo card = new ZALSALIO_PlayerCardInfo();
                card.setCardId(id);
                card.setIsUnLocked(true);
                card.setLevel(1);
                cards.addCards(card);
            }
            Assert.True(GameStart.receive(cards));
            GameStart.click(WCGGGUIWndGuildDonate.instance.wnd.btnReqDonate);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndDonateSelectCard.instance.isShow));
            WCGGGUIMonoDonateSelectRaceCard picker = WCGGGUIWndDonateSelectCard.instance.wnd.monoRaceCard;
            Func<int, WCGGGUIMonoCardAtlasItem[]> grid = _i => picker.raceCardGridList[_i].monoCardGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoCardAtlasItem>();
            Assert.Equal(new long[] { 1, 2000 }, picker.monoRaceTabList.ConvertAll(_t => _t.raceId));
            Assert.True(picker.monoRaceTabList[0].tgeSelect.isOn);
            Assert.Equal((1, 1), (grid(0).Length, grid(1).Length));
            // and the hero grid its hero 105 (by his icon)
            Assert.Equal("tex_1_105", Assert.Single(grid(2)).monoBaseActor.imgArms.texture?.name);
            Assert.False(GameStart.templateShown(picker));
            Assert.DoesNotContain(picker.monoRaceTabList, _t => _t.monoRedTip.gameObject.activeInHierarchy);
            // Its confirm with no card picked sends nothing and keeps the picker
            GameStart.click(picker.btnConfirmDonate);
            Assert.Throws<Xunit.Sdk.IsTypeException>(() => MatchTests.lastSent<OBLANOR.p014_GuildOp.OBLANOR_014_033_ReqSendGuildDonate>());
            Assert.True(WCGGGUIWndDonateSelectCard.instance.isShow);
            // Race 2000's card picked and confirmed: the request goes with it and the picker closes
            GameStart.click(picker.monoRaceTabList[1].btnSelect);
            GameStart.click(Assert.Single(grid(0)).btnSelect);
            Assert.True(picker.selectCardShow[0].activeSelf && !picker.unSelectCardShow[0].activeSelf);
            GameStart.click(picker.btnConfirmDonate);
            Assert.Equal(103, MatchTests.lastSent<OBLANOR.p014_GuildOp.OBLANOR_014_033_ReqSendGuildDonate>().getCardId());
            Assert.True(GameStart.runUntil(() => !WCGGGUIWndDonateSelectCard.instance.isShow));
            // A member's request for hero 105: its tile names the hero
            request.setCardId(105);
            Assert.True(GameStart.receive(requests));
            Assert.Equal("Hero", WCGGGUIWndGuildDonate.instance.wnd.monoDonateReqGrid.itemContainer.GetComponentInChildren<WCGGGUIMonoGuildDonateReqItem>().monoOtherDonateReq.monoCardItem.txtName.text);

            // The info's return leads back to the main screen, with no guild window left over it
            GameStart.click(WCGGGUIWndGuildInfo.instance.wnd.btnReturn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMain.instance.isShow));
            Assert.DoesNotContain(MainScreenTests._shownWindows(), _name => _name.StartsWith("win_guild"));

            // No guild left behind (its info listens to the game's card chip changes), and back to
            // the login screen, where the game's other tests find it
            Assert.True(GameStart.receive(new ZALSALIO_014_101_OnRemoveGuild()));
            WCGSingleton<WCGGame>.instance.relogin();
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
        }

        [Fact]
        public void CreatePageShowsTheDefaultEmblemAndFlagAgainAfterARelogin()
        {
            for (int i = 0; i < 2; ++i)
            {
                GameStart.login("guild_tester", "secret");
                Assert.True(GameStart.runUntil(() => WCGGGUIWndMainLeftBar.instance.isShow));
                WCGSingleton<WCGGUIQueueMgr>.instance.Clear();
                GameStart.click(WCGGGUIWndMainLeftBar.instance.wnd.btnGuild);
                Assert.True(GameStart.runUntil(() => WCGGGUIWndGuild.instance.isShow));
                GameStart.click(WCGGGUIWndGuild.instance.wnd.monoTabList.Find(_t => _t.type == EWCGGuildTabView.CREATE_GUILD).monoTab.btnSelect);
                Assert.True(GameStart.runUntil(() => WCGGGUIWndGuildCreate.instance.isShow));
                // It shows the first emblem and flag, the second time too, when the relogin has discarded the page and it is loaded again
                WCGGGUIMonoGuildCreate create = WCGGGUIWndGuildCreate.instance.wnd;
                Assert.True(GameStart.runUntil(() => null != create.icon.texture && null != create.nationalIcon.sprite, 100));
                WCGSingleton<WCGGame>.instance.relogin();
                Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
            }
        }

        [Fact]
        public void GuildShopShowsTheServersGoods()
        {
            GameStart.login("guild_shop_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMainLeftBar.instance.isShow));
            ZALSALIO_014_001_RetPlayerGuildInfo info = _playerGuildInfo(83, "Archers", EWCGGuildPost.MEMBER);
            Assert.True(GameStart.receive(info));
            // A donation logged since the last look: the guild's info opens with its notice, which shows no blank template
            Common_GuildDonateInfo donated = new Common_GuildDonateInfo();
            donated.setGuildMemberInfo(new Common_GuildMemberInfo());
            donated.setCardId(101);
            donated.setTimeTag(1);
            ZALSALIO_014_032_RetGuildDonateLogList log = new ZALSALIO_014_032_RetGuildDonateLogList();
            log.addGuildDonateList(donated);
            Assert.True(GameStart.receive(log));
            WCGSingleton<WCGGUIQueueMgr>.instance.Clear();
            GameStart.click(WCGGGUIWndMainLeftBar.instance.wnd.btnGuild);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndGuildInfo.instance.isShow && WCGGGUIWndGuildDonateNotice.instance.isShow));
            Assert.False(GameStart.templateShown(WCGGGUIWndGuildDonateNotice.instance.wnd));
            GameStart.click(WCGGGUIWndGuildDonateNotice.instance.wnd.btnClose);
            // The shop tab asks for the guild shop's goods; the server's answer shows them, with no lock
            GameStart.click(WCGGGUIWndGuildInfo.instance.wnd.monoTabList.Find(_t => _t.type == EWCGGuildInfoTab.SHOP).monoTab.btnSelect);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndGuildShop.instance.isShow));
            Assert.Equal((int)EWCGShopType.GUILD, MatchTests.lastSent<OBLANOR.p005_ShopOp.OBLANOR_005_001_ReqShopInfo>().getShopType());
            ZALSALIO_PlayerGoodsInfo goods = new ZALSALIO_PlayerGoodsInfo();
            goods.setSId(91);
            goods.setGoodsId(5001);
            goods.setShopType((int)EWCGShopType.GUILD);
            goods.setBuyTimes(1);
            ZALSALIO.p005_ShopOp.ZALSALIO_005_001_RetShopInfo shop = new ZALSALIO.p005_ShopOp.ZALSALIO_005_001_RetShopInfo();
            shop.setShopType((int)EWCGShopType.GUILD);
            shop.setRemainsec(3600);
            shop.addGoodsList(goods);
            Assert.True(GameStart.receive(shop));
            WCGGGUIMonoShopGoodsItem shown = Assert.Single(WCGGGUIWndGuildShop.instance.wnd.monoGoodsGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoShopGoodsItem>());
            Assert.Equal("A potion for your troops.", shown.goods.detailsText.text);
            Assert.False(shown.goLock.activeSelf || shown.goods.SoldGo.activeSelf || GameStart.templateShown(WCGGGUIWndGuildShop.instance.wnd));
            // The server's update of the goods marks them sold; another opening of the tab still shows them
            goods.setBuyTimes(3);
            ZALSALIO.p005_ShopOp.ZALSALIO_005_020_OnUpdateGoodsInfo update = new ZALSALIO.p005_ShopOp.ZALSALIO_005_020_OnUpdateGoodsInfo();
            update.setGoods(goods);
            Assert.True(GameStart.receive(update));
            Assert.True(shown.goods.SoldGo.activeSelf);
            GameStart.click(WCGGGUIWndGuildInfo.instance.wnd.monoTabList.Find(_t => _t.type == EWCGGuildInfoTab.MEMBER).monoTab.btnSelect);
            Assert.True(GameStart.runUntil(() => !WCGGGUIWndGuildShop.instance.isShow));
            GameStart.click(WCGGGUIWndGuildInfo.instance.wnd.monoTabList.Find(_t => _t.type == EWCGGuildInfoTab.SHOP).monoTab.btnSelect);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndGuildShop.instance.isShow));
            Assert.Equal("A potion for your troops.", Assert.Single(WCGGGUIWndGuildShop.instance.wnd.monoGoodsGrid.itemContainer.GetComponentsInChildren<WCGGGUIMonoShopGoodsItem>()).goods.detailsText.text);

            Assert.True(GameStart.receive(new ZALSALIO_014_101_OnRemoveGuild()));
            WCGSingleton<WCGGame>.instance.relogin();
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
        }

        [Fact]
        public void GuildRemovedByTheServerTakesTheMemberBackToTheMainViewAndTheJoinScreen()
        {
            GameStart.login("guild_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMainLeftBar.instance.isShow));
            ZALSALIO_014_001_RetPlayerGuildInfo info = _playerGuildInfo(82, "Lancers", EWCGGuildPost.MEMBER);
            Assert.True(GameStart.receive(info));
            // A visit to the friend screen first (from an empty view queue): the top bar's friend button and the screen's return
            WCGSingleton<WCGGUIQueueMgr>.instance.Clear();
            GameStart.click(WCGGGUIWndMainTopBar.instance.wnd.btnFriend);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndFriend.instance.isShow));
            GameStart.click(WCGGGUIWndFriend.instance.wnd.btnReturn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndMainLeftBar.instance.isShow));
            GameStart.click(WCGGGUIWndMainLeftBar.instance.wnd.btnGuild);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndGuildInfo.instance.isShow));
            Assert.Equal("Lancers", WCGGGUIWndGuildInfo.instance.wnd.txtName.text);
            // The settings' leave button asks the member first, naming the hours before another guild can be joined
            GameStart.click(WCGGGUIWndGuildInfo.instance.wnd.btnSetting);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndGuildSetting.instance.isShow));
            // A member's settings show none of the master's changes, arrows or dismiss, and no change panel
            WCGGGUIMonoGuildSetting setting = WCGGGUIWndGuildSetting.instance.wnd;
            Assert.False(setting.btnChangeName.activeInHierarchy || setting.btnChangeManifesto.activeInHierarchy || setting.btnLastCondition.activeInHierarchy || setting.btnDismiss.activeInHierarchy || _changePanelOpen(setting));
            GameStart.click(setting.btnQuitGuild);
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPGUIWndMes_TwoBtn>.instance.isShow));
            Assert.Equal("Leave the guild? You can't join another guild for 24 hours.", WCGSingleton<WCGPGUIWndMes_TwoBtn>.instance.wnd.textLabel.text);
            GameStart.click(WCGSingleton<WCGPGUIWndMes_TwoBtn>.instance.wnd.leftBtn);
            // The members page: a member's row reads the member's ID
            GameStart.click(WCGGGUIWndGuildInfo.instance.wnd.monoTabList.Find(_t => _t.type == EWCGGuildInfoTab.MEMBER).monoTab.btnSelect);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndGuildMember.instance.isShow));
            Common_GuildMemberInfo member = new Common_GuildMemberInfo();
            member.setUid(7010);
            member.setPlayerName("lancer");
            ZALSALIO_014_008_RetGuildMemberList members = new ZALSALIO_014_008_RetGuildMemberList();
            members.addMemberList(member);
            Assert.True(GameStart.receive(members));
            Assert.Equal("ID:7010", Assert.Single(WCGGGUIWndGuildMember.instance.wnd.GetComponentsInChildren<WCGGGUIMonoGuildMemberItem>(), _row => "lancer" == _row.monoPlayerIcon.txtName.text).monoPlayerIcon.txtId.text);
            Assert.False(GameStart.templateShown(WCGGGUIWndGuildMember.instance.wnd));

            // The members page's master, looked up by a click and shown by the next in the guild member detail (not in the friend
            // screen's player window): a plain member sees no kick or set master
            Common_GuildMemberInfo master = new Common_GuildMemberInfo();
            master.setUid(8201);
            master.setGuildPost((int)EWCGGuildPost.MASTER);
            ZALSALIO_014_106_OnAddMember added = new ZALSALIO_014_106_OnAddMember();
            added.setNewMember(master);
            Assert.True(GameStart.receive(added));
            GameObject row = Assert.Single(WCGGGUIWndGuildMember.instance.wnd.monoMemGrid.gridAreaUIObj.GetComponentsInChildren<WCGGGUIMonoGuildMemberItem>(), _row => "ID:8201" == _row.monoPlayerIcon.txtId.text).btnSelect;
            GameStart.click(row);
            ZALSALIO.p001_BasicOp.ZALSALIO_001_006_Inter_PlayerInfo other = new ZALSALIO.p001_BasicOp.ZALSALIO_001_006_Inter_PlayerInfo();
            other.setUid(8201);
            other.addLineups(PlayerInfoTests._lineup(1, 101, 102));
            other.addLineups(PlayerInfoTests._lineup(2000, 103));
            ZALSALIO.p001_BasicOp.ZALSALIO_001_006_RetLookUpOtherPlayerInfo lookUp = new ZALSALIO.p001_BasicOp.ZALSALIO_001_006_RetLookUpOtherPlayerInfo();
            lookUp.setOtherPlayerInfo(other);
            Assert.True(GameStart.receive(lookUp));
            GameStart.click(row);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndGuildMemberDetail.instance.isShow));
            Assert.False(WCGGGUIWndPlayerDetails.instance.isShow);
            WCGGGUIMonoGuildMemberDetail detail = WCGGGUIWndGuildMemberDetail.instance.wnd;
            Assert.False(detail.btnKickOutGuild.activeInHierarchy || detail.btnSetGuildMaster.activeInHierarchy);
            // His race tabs, the first chosen with its lineup's two cards; race 2000's tab shows its one card
            Assert.Equal(new long[] { 1, 2000 }, detail.raceTabList.ConvertAll(_t => _t.raceId));
            Assert.True(detail.raceTabList[0].tgeSelect.isOn);
            Assert.Equal(2, detail.monoTeamLineUpActor.itemContainer.transform.childCount);
            Assert.False(GameStart.templateShown(detail));
            // The race tabs show no red badge (nothing counts for them here)
            Assert.DoesNotContain(detail.raceTabList, _t => _t.monoRedTip.gameObject.activeInHierarchy);
            GameStart.click(detail.raceTabList[1].btnSelect);
            Assert.True(GameStart.runUntil(() => 1 == detail.monoTeamLineUpActor.itemContainer.transform.childCount));
            Assert.False(detail.raceTabList[0].tgeSelect.isOn);

            // The guild's removal closes the detail with the guild's windows
            Assert.True(GameStart.receive(new ZALSALIO_014_101_OnRemoveGuild()));
            Assert.False(WCGSingleton<WCGGuildMgr>.instance.HasGuild());
            Assert.True(GameStart.runUntil(() => !WCGGGUIWndGuildInfo.instance.isShow && WCGGGUIWndMain.instance.isShow && WCGGGUIWndMainLeftBar.instance.isShow));
            Assert.DoesNotContain(MainScreenTests._shownWindows(), _name => _name.StartsWith("win_guild"));
            GameStart.click(WCGGGUIWndMainLeftBar.instance.wnd.btnGuild);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndGuild.instance.isShow && !WCGGGUIWndGuildInfo.instance.isShow));
            // In a guild again, a relogin while its settings show: after the next login they show again
            for (int i = 0; i < 2; ++i)
            {
                Assert.True(GameStart.receive(info));
                WCGSingleton<WCGGUIQueueMgr>.instance.Clear();
                GameStart.click(WCGGGUIWndMainLeftBar.instance.wnd.btnGuild);
                Assert.True(GameStart.runUntil(() => WCGGGUIWndGuildInfo.instance.isShow));
                GameStart.click(WCGGGUIWndGuildInfo.instance.wnd.btnSetting);
                Assert.True(GameStart.runUntil(() => WCGGGUIWndGuildSetting.instance.isShow));
                WCGSingleton<WCGGame>.instance.relogin();
                Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
                GameStart.login("guild_tester", "secret");
                Assert.True(GameStart.runUntil(() => WCGGGUIWndMainLeftBar.instance.isShow));
            }

            WCGSingleton<WCGGame>.instance.relogin();
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
        }
    }
}
