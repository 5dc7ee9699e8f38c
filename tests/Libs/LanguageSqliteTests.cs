using SQLite;
using UnityEngine;
using Xunit;

namespace Tests.Libs
{
    /// <summary>
    /// The game's texts: the language databases (here the platform's, which ships with the game
    /// and the start opens) give the text of the table of the current language.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class LanguageSqliteTests
    {
        [Fact]
        public void TextsComeFromTheTableOfTheCurrentLanguage()
        {
            GameStart.start();
            string dbPath = Path.Combine(Application.streamingAssetsPath, "wcg_plat", "language", "plat_language", "plat_language.bytes");
            string expected;
            using (SQLiteConnection db = new SQLiteConnection(dbPath, SQLiteOpenFlags.ReadOnly))
            {
                expected = db.ExecuteScalar<string>("SELECT Langugae FROM " + WCGGameSetting.instance.getCurrentLanguage() + " WHERE Id = ?", "#*comfirm");
            }

            Assert.False(string.IsNullOrEmpty(expected));
            Assert.Equal(expected, WCGPGUILanguageSqlite.instance.GetLanguage("#*comfirm"));
            Assert.Equal("#*no_such_text", WCGPGUILanguageSqlite.instance.GetLanguage("#*no_such_text"));
        }
    }
}
