using UnityEngine;
using Xunit;

namespace Tests.Core
{
    public class GameSettingTests
    {
        const string Key = "core_tests_setting";

        // The options a player switches stay switched after a restart: a fresh setting read from the
        // same save key gets them back and applies the sound and frame rate switches.
        [Fact]
        public void SwitchedOptionsComeBackAfterRestart()
        {
            PlayerPrefs.DeleteKey(Key);
            try
            {
                WCGGameSetting first = new WCGGameSetting(Key);
                first.init();
                Assert.True(first.usingAudio);
                first.setUsingAudio(false);
                first.setHighFrame(true);
                first.setActorClarity(true);

                AudioListener.volume = 1f;
                Application.targetFrameRate = 30;
                WCGGameSetting second = new WCGGameSetting(Key);
                second.init();

                Assert.False(second.usingAudio);
                Assert.True(second.UsingHighFrame);
                Assert.True(second.usingLowActorClarity);
                Assert.Equal(0f, AudioListener.volume);
                Assert.Equal(60, Application.targetFrameRate);
            }
            finally
            {
                PlayerPrefs.DeleteKey(Key);
                AudioListener.volume = 1f;
            }
        }

        // A save written before the switches existed ("face|language") keeps its language and
        // leaves the switches at their defaults.
        [Fact]
        public void OlderSaveKeepsTheSwitchDefaults()
        {
            PlayerPrefs.SetString(Key, "1|ZH_CN");
            try
            {
                WCGGameSetting setting = new WCGGameSetting(Key);
                setting.init();

                Assert.True(setting.disableFaceReceived);
                Assert.Equal(EWCGLanguage.ZH_CN, setting.getCurrentLanguage());
                Assert.True(setting.usingAudio);
                Assert.False(setting.UsingHighFrame);
            }
            finally
            {
                PlayerPrefs.DeleteKey(Key);
            }
        }
    }
}
