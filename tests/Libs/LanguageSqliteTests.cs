using System;
using System.IO;
using SQLite;
using UnityEngine;
using Xunit;

namespace Tests.Libs
{
    /// <summary>
    /// The game's texts: WCGLanguageSqlite loads the language database from the game's resource
    /// folder, and the texts (through WCGTextTranslate) come from the table of the current language.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class LanguageSqliteTests
    {
        [Fact]
        public void TextsComeFromTheTableOfTheCurrentLanguage()
        {
            GameStart.start();
            // The bundle language/game_language of the folder wcg_game, holding the TextAsset game_language
            string folder = Path.Combine(WCGGameResCore.instance._patchInfo.patchLocalFullPath, "language", "game_language");
            Directory.CreateDirectory(folder);
            string dbPath = Path.Combine(folder, "game_language.bytes");
            File.Delete(dbPath);
            using (SQLiteConnection db = new SQLiteConnection(dbPath))
            {
                foreach (EWCGLanguage lang in Enum.GetValues(typeof(EWCGLanguage)))
                {
                    db.Execute("CREATE TABLE " + lang + " (Id varchar primary key not null, Langugae varchar)");
                    db.Execute("INSERT INTO " + lang + " VALUES (?, ?)", "#*Level", lang + " level {0}");
                }
            }

            // A login before this test has loaded the game's language text: drop it so it is read again
            WCGGameResCore.instance.loadAsset("language/game_language", (_ok, _bundle) => { if (_ok) UnityEngine.Object.DestroyImmediate(_bundle.load("game_language")); });
            bool done = false;
            WCGLanguageSqlite.instance.initDB(() => done = true);

            Assert.True(done);
            Assert.Equal(WCGGameSetting.instance.getCurrentLanguage() + " level 7", WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*Level", 7));
            Assert.Equal("#*no_such_text", WCGLanguageSqlite.instance.GetLanguage("#*no_such_text"));
        }
    }
}
