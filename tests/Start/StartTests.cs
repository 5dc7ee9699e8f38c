using Xunit;

namespace Tests.Start
{
    /// <summary>
    /// Start and loading: from the main camera's WCGMainCameraMono, as the player builds the
    /// start scene, through the SDK permissions, the resource cores, the language database, the
    /// reference data and the auto expand, to the login stage and its scene.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class StartTests
    {
        [Fact]
        public void TheStartRunsFromTheMainCameraToTheLoginScene()
        {
            WCGMainCameraMono main = GameStart.start();

            // The login stage was entered and its scene shown (GameStart saw it, before any login)
            Assert.True(GameStart.loginShown);
            Assert.Same(main, WCGSingleton<WCGGame>.instance.mainCamera);
            Assert.True(WCGSingleton<WCGSDKDataMgr>.instance.isPermissionsSuc);
            // The platform's language database is open and the game's package is unpacked.
            Assert.NotEqual("#*comfirm", WCGPGUILanguageSqlite.instance.GetLanguage("#*comfirm"));
            Assert.True(File.Exists(Path.Combine(WCGGameResCore.instance._patchInfo.patchLocalFullPath, "language", "game_language", "game_language.bytes")));
        }
    }
}
