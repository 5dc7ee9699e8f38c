/*
 * Has ALAutoExpandPack copy a package from a temporary streaming-assets folder into a core's local
 * folder, then checks the callbacks, the copied bytes and the version list left behind. The work
 * moves only while _waitFor runs ALMonoTaskMgr passes, and the done callback ends the wait by
 * reporting the unpacked version, or 0 when nothing was done. The second run builds its pack with
 * 7 as the first argument, equal to the package's version, and nothing starts.
 */
using GarvaFen;
using UnityEngine;
using Xunit;

namespace Tests.Framework
{
    [Collection("ALMonoTaskMgr")]
    public class AutoExpandTests
    {
        /// <summary>
        /// Fake clock for dealFrame, raised by 0.2 per pass; it is static, so it keeps rising
        /// across calls.
        /// </summary>
        private static float _g_fTime = 9000f;

        // Runs passes of the task manager until _done or a few seconds
        internal static void _waitFor(Func<bool> _done)
        {
            // Real time caps the wait at 10 seconds, so work that never finishes shows up as a
            // failed assertion instead of a hanging test.
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!_done() && DateTime.Now < end)
            {
                _g_fTime += 0.2f;
                ALMonoTaskMgr.instance.dealFrame(_g_fTime);
                Thread.Sleep(5);
            }
        }

        [Fact]
        public void UnpacksANewerPackageIntoTheCoreFolderAndNothingWhenNotNewer()
        {
            // Each run gets a fresh folder, which is deleted in finally after the streaming path
            // is restored, so runs never see each other's files.
            string root = Path.Combine(Path.GetTempPath(), "wcg_expand_" + Guid.NewGuid().ToString("N"));
            string savedStreaming = Application.streamingAssetsPath;
            try
            {
                Application.streamingAssetsPath = Path.Combine(root, "streaming");
                string package = Path.Combine(Application.streamingAssetsPath, "pack");
                Directory.CreateDirectory(Path.Combine(package, "ui"));
                File.WriteAllText(Path.Combine(package, "ui", "main"), "bundle bytes");
                // The first line is the package version, 7. The bundle line "ui/main|h1|7|12" ends
                // in 12, the length of "bundle bytes", which is why the last progress report reads
                // 12/12.
                File.WriteAllText(Path.Combine(package, ALResourcePatchInfo.VERSION_FILE), "7\nui/main|h1|7|12\n");
                ALResourcePatchInfo patchInfo = new ALResourcePatchInfo("core", Path.Combine(root, "data"));

                List<string> log = new List<string>();
                long doneVersion = -1;
                ALAutoExpandPack pack = new ALAutoExpandPack(3, "pack", "core", patchInfo);
                pack.init(() => log.Add("start"), 0.1f, (_done, _total) => log.Add("progress " + _done + "/" + _total), _version => doneVersion = _version);
                _waitFor(() => doneVersion >= 0);

                Assert.Equal(7, doneVersion);
                Assert.Equal("start", log[0]);
                Assert.Equal("progress 12/12", log[log.Count - 1]);
                Assert.Equal("bundle bytes", File.ReadAllText(Path.Combine(patchInfo.patchLocalFullPath, "ui", "main")));
                // The folder's own version list now holds the bundle, read back as a core would
                ALResourcePatchInfo reread = new ALResourcePatchInfo("core", Path.Combine(root, "data"));
                reread.readVersion();
                Assert.Equal(7, reread.versionNum);
                Assert.Equal("h1", reread.getVersionInfo("ui/main").hashTag);

                // Already unpacked at version 7: no start, done with 0
                log.Clear();
                doneVersion = -1;
                new ALAutoExpandPack(7, "pack", "core", patchInfo).init(() => log.Add("start"), 0.1f, null, _version => doneVersion = _version);
                _waitFor(() => doneVersion >= 0);
                Assert.Equal(0, doneVersion);
                Assert.Empty(log);
            }
            finally
            {
                Application.streamingAssetsPath = savedStreaming;
                if (Directory.Exists(root))
                    Directory.Delete(root, true);
            }
        }
    }
}
