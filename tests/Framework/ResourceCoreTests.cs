/*
 * Builds a resource core over a temporary data folder and a download server reached through file
 * URLs, then checks how updateAllRes treats the server's version list. The list's first line is
 * the set's version, followed by one line per file as path|hash|version|size. Each test points
 * Application's data path, and its streaming path where used, at its own folder. It puts the paths
 * back and deletes the folder whatever the outcome.
 */
using GarvaFen;
using UnityEngine;
using Xunit;

namespace Tests.Framework
{
    /// <summary>
    /// Resource patching: a resource core reading the download server's version list.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class ResourceCoreTests
    {
        /// <summary>A resource core of _name, inited from the local data.</summary>
        private static ALResourceCore _newCore(string _name)
        {
            // init reports through its callback, so the helper waits for that before the core is
            // used.
            ALResourceCore core = new ALResourceCore(_name);
            bool inited = false;
            core.init(() => inited = true);
            AutoExpandTests._waitFor(() => inited);
            return core;
        }

        /// <summary>Has _core read the download server's version list, served from _root/remote.</summary>
        private static void _readRemote(ALResourceCore _core, string _root)
        {
            bool remoteRead = false;
            // The remote address is the file URL of _root/remote; the tests write each list under
            // remote/<core name>.
            _core.initRemoteResLoadMgr("file://" + Path.Combine(_root, "remote"), 1, 1, true, () => remoteRead = true);
            AutoExpandTests._waitFor(() => remoteRead);
        }

        [Fact]
        public void VersionListThatDoesNotParseOrABundleThatFailsKeepsTheLocalVersion()
        {
            // A fresh folder per run, named by a new GUID, so runs never see each other's files.
            string root = Path.Combine(Path.GetTempPath(), "wcg_patch_" + Guid.NewGuid().ToString("N"));
            string savedData = Application.persistentDataPath;
            try
            {
                Application.persistentDataPath = Path.Combine(root, "data");
                ALResourcePatchInfo local = new ALResourcePatchInfo("res", Application.persistentDataPath);
                local.setVersionNum(5);
                // Saved version 5 is the baseline that both halves of the test expect to survive.
                local.saveVersion();
                // The download server answers the version list with an error page
                Directory.CreateDirectory(Path.Combine(root, "remote", "res"));
                File.WriteAllText(Path.Combine(root, "remote", "res", ALResourcePatchInfo.VERSION_FILE), "<html><body>Not Found</body></html>\n");

                ALResourceCore core = _newCore("res");
                _readRemote(core, root);
                bool updated = false;
                core.updateAllRes(null, () => updated = true, null);
                AutoExpandTests._waitFor(() => updated);

                // The unparsable list leaves the remote version at the local 5, and the update
                // still completes without raising the saved version.
                Assert.Equal(5, core.remoteVersionNum);
                ALResourcePatchInfo reread = new ALResourcePatchInfo("res", Application.persistentDataPath);
                reread.readVersion();
                Assert.Equal(5, reread.versionNum);

                // A list of version 6 whose one bundle the server lacks: the bundle stays old, so does the set
                File.WriteAllText(Path.Combine(root, "remote", "res", ALResourcePatchInfo.VERSION_FILE), "6\nui/main|h6|6|12\n");
                _readRemote(core, root);
                updated = false;
                core.updateAllRes(null, () => updated = true, null);
                AutoExpandTests._waitFor(() => updated);
                reread.readVersion();
                // The failed bundle keeps the whole set's saved version at 5 rather than 6.
                Assert.Equal(5, reread.versionNum);
            }
            finally
            {
                Application.persistentDataPath = savedData;
                if (Directory.Exists(root))
                    Directory.Delete(root, true);
            }
        }

        [Fact]
        public void PatchListingTheShippedLanguageDatabaseFetchesNothingForIt()
        {
            string root = Path.Combine(Path.GetTempPath(), "wcg_patch_" + Guid.NewGuid().ToString("N"));
            string savedData = Application.persistentDataPath;
            string savedStreaming = Application.streamingAssetsPath;
            try
            {
                string project = AppContext.BaseDirectory;
                // Walks up from the test binaries to the folder holding WCG.slnx, to reach the
                // project's own StreamingAssets.
                while (!File.Exists(Path.Combine(project, "WCG.slnx")))
                {
                    project = Path.GetDirectoryName(project.TrimEnd(Path.DirectorySeparatorChar));
                }
                Application.streamingAssetsPath = Path.Combine(project, "src", "Assets", "StreamingAssets");
                Application.persistentDataPath = Path.Combine(root, "data");
                // A first start unpacks the shipped package into the game core's folder
                long unpacked = -1;
                // unpacked starts at -1 so that any reported version, zero included, ends the
                // wait.
                new ALAutoExpandPack(0, "wcg_auto_expand", "wcg_game", new ALResourcePatchInfo("wcg_game", Application.persistentDataPath)).init(null, 0.1f, null, _version => unpacked = _version);
                AutoExpandTests._waitFor(() => unpacked >= 0);
                // The download server's list holds the shipped database with its own hash
                string shipped = Path.Combine(Application.streamingAssetsPath, "wcg_auto_expand", "language", "game_language", "game_language.bytes");
                Directory.CreateDirectory(Path.Combine(root, "remote", "wcg_game"));
                // The hash is the lowercase hex MD5 of the shipped file and the size is its byte
                // length, so the listed entry matches the unpacked copy.
                File.WriteAllText(Path.Combine(root, "remote", "wcg_game", ALResourcePatchInfo.VERSION_FILE), "1\nlanguage/game_language/game_language.bytes|"
                    + Convert.ToHexStringLower(System.Security.Cryptography.MD5.HashData(File.ReadAllBytes(shipped))) + "|1|" + new FileInfo(shipped).Length + "\n");

                ALResourceCore core = _newCore("wcg_game");
                _readRemote(core, root);
                long fetchSize = 0;
                bool updated = false;
                // Nothing differs from the unpacked copy, so the done callback has run by the time
                // updateAllRes returns. No size above zero is reported, and fetchSize would stay 0
                // even if the size callback were never called.
                core.updateAllRes(null, () => updated = true, (_size, _start) => fetchSize = _size);
                Assert.Equal(0, fetchSize);
                Assert.True(updated);
            }
            finally
            {
                Application.persistentDataPath = savedData;
                Application.streamingAssetsPath = savedStreaming;
                if (Directory.Exists(root))
                    Directory.Delete(root, true);
            }
        }
    }
}
