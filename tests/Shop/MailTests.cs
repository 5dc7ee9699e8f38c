using Common;
using UnityEngine;
using Xunit;
using ZALSALIO.p006_MailOp;

namespace Tests.Shop
{
    public class MailTests
    {
        static MailTests()
        {
            // The dealers read the protocol log switch from the game camera's settings: a camera
            // mono on an inactive object, which never wakes and so starts nothing.
            if (null == WCGSingleton<WCGGame>.instance.mainCamera)
            {
                GameObject go = new GameObject("Game Camera");
                go.SetActive(false);
                WCGMainCameraMono camera = go.AddComponent<WCGMainCameraMono>();
                camera.wcgGameSetting = new WCGGameSettingInfo();
                WCGSingleton<WCGGame>.instance.mainCamera = camera;
            }
        }

        [Fact]
        public void NewMailFromTheServerCountsAsUnreadOnce()
        {
            ZALSALIO_MailBrief brief = new ZALSALIO_MailBrief();
            brief.setSId(501);
            brief.setTitle("#*mail_title");
            ZALSALIO_006_020_OnAddMail msg = new ZALSALIO_006_020_OnAddMail();
            msg.setMailInfo(brief);
            int unread = WCGSingleton<WCGEmailMgr>.instance.NotReadEmailNum;

            Assert.True(WCGSingleton<WCGGSProtocolDispather>.instance.DealProtocol(null, msg.makeFullPackage()));
            Assert.True(WCGSingleton<WCGGSProtocolDispather>.instance.DealProtocol(null, msg.makeFullPackage()));

            Assert.Equal(unread + 1, WCGSingleton<WCGEmailMgr>.instance.NotReadEmailNum);
            Assert.Single(WCGSingleton<WCGEmailMgr>.instance.EmailInfo.FindAll(_mail => _mail.EmailID == 501));
        }
    }
}
