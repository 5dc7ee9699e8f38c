using LitJson;
using Xunit;

namespace Tests.Jobs
{
    /// <summary>
    /// The notice before the game: a notice whose page is an image, shown through the game's own
    /// notice scene and window, which download the picture in a coroutine of the window's mono.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class NoticeTests
    {
        public NoticeTests()
        {
            GameStart.start();
        }

        [Fact]
        public void ImageNoticeShowsThePictureTheCoroutineDownloads()
        {
            string picture = Path.Combine(Directory.CreateTempSubdirectory("wcg-notice").FullName, "notice.png");
            File.WriteAllBytes(picture, new byte[] { 0x89, 0x50, 0x4E, 0x47 });
            NoticeInfo notice = new NoticeInfo();
            notice.SetData(JsonMapper.ToObject("{\"title\":\"#*notice\",\"noticeList\":[{\"subject\":\"#*subject\",\"content\":"
                + "[{\"type\":\"IMAGE\",\"content\":\"" + new System.Uri(picture).AbsoluteUri + "\"}]}]}"));

            WCGGGUIAddSceneBefroeNotice.instance.EnterScene(notice);
            try
            {
                Assert.True(GameStart.runUntil(() => WCGPGUIWndNotice.instance.isShow
                    && null != WCGPGUIWndNotice.instance.wnd.monoNoticeInfo.imageContent.texture, 50));
                WCGGGUIMonoNoticeInfo info = WCGPGUIWndNotice.instance.wnd.monoNoticeInfo;
                Assert.Equal("#*subject", info.txtTitle.text);
                Assert.Equal("notice.png", info.imageContent.texture.name);
                Assert.True(info.imageContentGo.activeSelf);
                Assert.False(info.textContentGo.activeSelf);
            }
            finally
            {
                WCGGGUIAddSceneBefroeNotice.instance.quitScene();
            }
        }
    }
}
