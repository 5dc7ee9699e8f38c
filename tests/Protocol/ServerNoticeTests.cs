/*
 * Delivers mail and friend notices straight to the protocol dispatcher, each twice, and checks
 * that the managers do not count or list them twice. The mail test compares against the count read
 * before delivery because the managers are shared singletons.
 */
using Common;
using Xunit;
using ZALSALIO.p006_MailOp;
using ZALSALIO.p007_FriendOp;

namespace Tests.Protocol
{
    [Collection("ALMonoTaskMgr")]
    public class ServerNoticeTests
    {
        public ServerNoticeTests()
        {
            // xUnit creates a new instance per test, so the game is started before each one.
            GameStart.start();
        }

        [Fact]
        public void NewMailFromTheServerCountsAsUnreadOnce()
        {
            ZALSALIO_MailBrief brief = new ZALSALIO_MailBrief();
            brief.setSId(501);
            brief.setTitle("#*mail_title");
            ZALSALIO_006_020_OnAddMail msg = new ZALSALIO_006_020_OnAddMail();
            msg.setMailInfo(brief);
            // The unread count is read first, because earlier tests may have left mail in the
            // shared manager.
            int unread = WCGSingleton<WCGEmailMgr>.instance.NotReadEmailNum;

            Assert.True(WCGSingleton<WCGGSProtocolDispather>.instance.DealProtocol(null, msg.makeFullPackage()));
            // The same mail, with sId 501, arrives a second time and must add nothing.
            Assert.True(WCGSingleton<WCGGSProtocolDispather>.instance.DealProtocol(null, msg.makeFullPackage()));

            Assert.Equal(unread + 1, WCGSingleton<WCGEmailMgr>.instance.NotReadEmailNum);
            Assert.Single(WCGSingleton<WCGEmailMgr>.instance.EmailInfo.FindAll(_mail => _mail.EmailID == 501));
        }

        [Fact]
        public void FriendAddedTwiceByTheServerIsListedOnceUntilRemoved()
        {
            ZALSALIO_007_030_OnAddNewFriend add = new ZALSALIO_007_030_OnAddNewFriend();
            add.setUid(9001);
            add.setName("pal");
            ZALSALIO_007_033_OnRemoveOneFriend remove = new ZALSALIO_007_033_OnRemoveOneFriend();
            remove.setUid(9001);
            WCGGSProtocolDispather dispather = WCGSingleton<WCGGSProtocolDispather>.instance;

            Assert.True(dispather.DealProtocol(null, add.makeFullPackage()));
            // A repeated add for uid 9001 must keep a single list entry.
            Assert.True(dispather.DealProtocol(null, add.makeFullPackage()));
            Assert.Equal("pal", WCGSingleton<WCGFriendMgr>.instance.getFriend(9001).getName());
            Assert.Single(WCGSingleton<WCGFriendMgr>.instance.friendList.FindAll(_friend => _friend.getUID() == 9001));

            Assert.True(dispather.DealProtocol(null, remove.makeFullPackage()));
            // After removal, getFriend returns null for that uid.
            Assert.Null(WCGSingleton<WCGFriendMgr>.instance.getFriend(9001));
        }
    }
}
