using Common;
using UnityEngine;
using Xunit;
using ZALSALIO.p006_MailOp;

namespace Tests.Jobs
{
    /// <summary>Mail: new mails counted on the main screen and listed in the mail box that its mail button opens, read and deleted; the box closes back to the main screen.</summary>
    [Collection("ALMonoTaskMgr")]
    public class MailTests
    {
        private static WCGGGUIMonoEmailItem _item(Transform _items, string _title)
        {
            for (int i = 0; i < _items.childCount; i++)
            {
                WCGGGUIMonoEmailItem item = _items.GetChild(i).GetComponent<WCGGGUIMonoEmailItem>();
                if (_title == item.emailTitleText.text)
                {
                    return item;
                }
            }
            return null;
        }

        [Fact]
        public void NewMailIsListedReadWithItsContentAndDeleted()
        {
            GameStart.login("mail_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGGUISceneMain.instance.isInited));
            int unread = WCGSingleton<WCGEmailMgr>.instance.NotReadEmailNum;
            string[] titles = { "Welcome", "News" };
            for (int i = 0; i < titles.Length; i++)
            {
                ZALSALIO_MailBrief brief = new ZALSALIO_MailBrief();
                brief.setSId(601 + i * 10);
                brief.setTitle(titles[i]);
                ZALSALIO_006_020_OnAddMail add = new ZALSALIO_006_020_OnAddMail();
                add.setMailInfo(brief);
                Assert.True(GameStart.receive(add));
            }
            Assert.Equal(unread + 2, WCGSingleton<WCGEmailMgr>.instance.NotReadEmailNum);
            Assert.Equal((unread + 2).ToString(), WCGGGUIWndMainTopBar.instance.wnd.emailMonoInfo.unReadNumText.text);
            // The badge of unread mails shows, on the main window and the top bar
            Assert.True(WCGGGUIWndMain.instance.wnd.emailMonoInfo.unReadNumText.gameObject.activeInHierarchy);
            Assert.True(WCGGGUIWndMainTopBar.instance.wnd.emailMonoInfo.unReadNumText.gameObject.activeInHierarchy);

            // The main screen's mail button opens the mail box, which lists both
            GameStart.click(WCGGGUIWndMain.instance.wnd.emailMonoInfo.mailSystemBtn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndEmail.instance.isShow));
            Transform items = WCGGGUIWndEmail.instance.wnd.emailGridMono.itemContainer.transform;
            int count = items.childCount;
            Assert.NotNull(_item(items, "News"));
            WCGGGUIMonoEmailItem item = _item(items, "Welcome");
            Assert.NotNull(item);
            Assert.True(item.unReadGoList[0].activeSelf);

            // Quick delete with only unread mails deletes nothing and says so
            GameStart.click(WCGGGUIWndEmail.instance.wnd.quickDeleteBtn);
            Assert.Equal("No mail to delete.", WCGGGUIWndCenterTips.instance.wnd.txtInfoObj.text.text);

            // Clicking the row asks the server for the content; its answer shows it
            GameStart.click(item.readEmailBtn);
            ZALSALIO_MailDetails details = new ZALSALIO_MailDetails();
            details.setSId(601);
            details.setContent("Hello there");
            ZALSALIO_006_002_RetReadMail read = new ZALSALIO_006_002_RetReadMail();
            read.setMailInfo(details);
            Assert.True(GameStart.receive(read));
            WCGGGUIMonoNormalEmailDetail detail = WCGGGUIWndEmail.instance.wnd.normalEmailDetailMono;
            Assert.True(detail.gameObject.activeSelf);
            Assert.Equal("Welcome", detail.titleText.text);
            Assert.Equal("Hello there", detail.emailInfoText.text);
            Assert.Equal(unread + 1, WCGSingleton<WCGEmailMgr>.instance.NotReadEmailNum);
            Assert.False(item.unReadGoList[0].activeSelf);
            Assert.True(_item(items, "News").unReadGoList[0].activeSelf);

            // The detail's delete button asks the server; its answer takes the mail off the list
            GameStart.click(detail.deleteBtn);
            Assert.False(detail.gameObject.activeSelf);
            ZALSALIO_006_005_RetDelMail del = new ZALSALIO_006_005_RetDelMail();
            del.setMailId(601);
            Assert.True(GameStart.receive(del));
            Assert.DoesNotContain(WCGSingleton<WCGEmailMgr>.instance.EmailInfo, _mail => _mail.EmailID == 601);
            Assert.Equal(count - 1, items.childCount);
            Assert.Null(_item(items, "Welcome"));

            // Back to the login screen, where the game's other tests find it
            WCGSingleton<WCGGame>.instance.relogin();
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
        }

        [Fact]
        public void RewardMailShowsItsRewardDetailAndLeavesTheBoxOnceClaimed()
        {
            GameStart.login("mail_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGGUISceneMain.instance.isInited));
            // A started game's empty view queue (the game keeps the earlier tests' nodes across logins)
            WCGSingleton<WCGGUIQueueMgr>.instance.Clear();
            ZALSALIO_MailBrief brief = new ZALSALIO_MailBrief();
            brief.setSId(602);
            brief.setTitle("Gift");
            brief.setReadTime(1);
            brief.setIsReward(true);
            ZALSALIO_006_020_OnAddMail add = new ZALSALIO_006_020_OnAddMail();
            add.setMailInfo(brief);
            Assert.True(GameStart.receive(add));
            GameStart.click(WCGGGUIWndMainTopBar.instance.wnd.emailMonoInfo.mailSystemBtn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndEmail.instance.isShow));
            ZALSALIO_MailDetails details = new ZALSALIO_MailDetails();
            details.setSId(602);
            details.setContent("For you");
            ZALSALIO_UniformItem gems = new ZALSALIO_UniformItem();
            gems.setUniformId(1);
            gems.setCount(20);
            details.getUniformPack().addItems(gems);
            ZALSALIO_006_002_RetReadMail read = new ZALSALIO_006_002_RetReadMail();
            read.setMailInfo(details);
            Assert.True(GameStart.receive(read));
            WCGGGUIMonoRewardEmailDetail detail = WCGGGUIWndEmail.instance.wnd.rewardEmailDetailMono;
            Assert.True(detail.gameObject.activeSelf);
            Assert.Equal("For you", detail.emailInfoText.text);
            // The box shows a row for each mail and the detail its one reward, no item template beside them
            Assert.Equal(WCGSingleton<WCGEmailMgr>.instance.EmailInfo.Count, WCGGGUIWndEmail.instance.wnd.emailGridMono.itemContainer.transform.childCount);
            Assert.Equal(1, detail.emailRewardItemMono.itemContainer.transform.childCount);
            Assert.False(GameStart.templateShown(WCGGGUIWndEmail.instance.wnd));
            // A read mail's row has no unread mark
            Assert.False(_item(WCGGGUIWndEmail.instance.wnd.emailGridMono.itemContainer.transform, "Gift").unReadGoList[0].activeSelf);

            // The claim button asks the server; its answer takes the claimed mail off the box
            GameStart.click(detail.ConfirmBtn);
            ZALSALIO_006_003_RetPickUpMail pickUp = new ZALSALIO_006_003_RetPickUpMail();
            pickUp.setMailId(602);
            Assert.True(GameStart.receive(pickUp));
            Assert.DoesNotContain(WCGSingleton<WCGEmailMgr>.instance.EmailInfo, _mail => _mail.EmailID == 602);
            Assert.False(detail.gameObject.activeSelf);
            Assert.Null(_item(WCGGGUIWndEmail.instance.wnd.emailGridMono.itemContainer.transform, "Gift"));

            // The box that the top bar opened in the main window's place closes back to the main screen
            GameStart.click(WCGGGUIWndEmail.instance.wnd.closeBtn);
            Assert.True(GameStart.runUntil(() => !WCGGGUIWndEmail.instance.isShow && WCGGGUIWndMain.instance.isShow && WCGGGUIWndMainTopBar.instance.isShow));
            // With no unread mail neither badge shows
            Assert.Equal(0, WCGSingleton<WCGEmailMgr>.instance.NotReadEmailNum);
            Assert.False(WCGGGUIWndMain.instance.wnd.emailMonoInfo.unReadNumText.gameObject.activeInHierarchy);
            Assert.False(WCGGGUIWndMainTopBar.instance.wnd.emailMonoInfo.unReadNumText.gameObject.activeInHierarchy);

            WCGSingleton<WCGGame>.instance.relogin();
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
        }

        [Fact]
        public void ClaimAllTakesOnlyTheUnreadMailsItClaimedOffTheUnreadCount()
        {
            GameStart.login("mail_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGGUISceneMain.instance.isInited));
            WCGSingleton<WCGGUIQueueMgr>.instance.Clear();
            int unread = WCGSingleton<WCGEmailMgr>.instance.NotReadEmailNum;
            // Two reward mails, one unread and one read but not claimed
            string[] titles = { "Prize", "Bonus" };
            for (int i = 0; i < titles.Length; i++)
            {
                ZALSALIO_MailBrief brief = new ZALSALIO_MailBrief();
                brief.setSId(603 + i);
                brief.setTitle(titles[i]);
                brief.setReadTime(i);
                brief.setIsReward(true);
                ZALSALIO_006_020_OnAddMail add = new ZALSALIO_006_020_OnAddMail();
                add.setMailInfo(brief);
                Assert.True(GameStart.receive(add));
            }
            Assert.Equal(unread + 1, WCGSingleton<WCGEmailMgr>.instance.NotReadEmailNum);

            // The box's claim-all asks the server; its answer claims both, and only the unread one leaves the unread count
            GameStart.click(WCGGGUIWndMain.instance.wnd.emailMonoInfo.mailSystemBtn);
            Assert.True(GameStart.runUntil(() => WCGGGUIWndEmail.instance.isShow));
            GameStart.click(WCGGGUIWndEmail.instance.wnd.quickAccessBtn);
            MatchTests.lastSent<OBLANOR.p006_MailOp.OBLANOR_006_004_ReqQuickPickUpMail>();
            ZALSALIO_006_004_RetQuickPickUpMail claimed = new ZALSALIO_006_004_RetQuickPickUpMail();
            claimed.addMailIds(603);
            claimed.addMailIds(604);
            Assert.True(GameStart.receive(claimed));
            Assert.DoesNotContain(WCGSingleton<WCGEmailMgr>.instance.EmailInfo, _mail => _mail.EmailID == 603 || _mail.EmailID == 604);
            Assert.Equal(unread, WCGSingleton<WCGEmailMgr>.instance.NotReadEmailNum);
            Assert.Equal(unread.ToString(), WCGGGUIWndMainTopBar.instance.wnd.emailMonoInfo.unReadNumText.text);

            GameStart.click(WCGGGUIWndEmail.instance.wnd.closeBtn);
            WCGSingleton<WCGGame>.instance.relogin();
            Assert.True(GameStart.runUntil(() => _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.isInited));
        }
    }
}
