/*
 * Drives the main mono behaviour through engine frames. Adding the component makes it the one
 * instance, and each frame runs the task manager's queued tasks before the game's own per-frame
 * steps. loadUI clones a window prefab under a layer root, and that root's order among its
 * siblings decides which layer draws on top.
 */
using GarvaFen;
using UnityEngine;
using Xunit;

namespace Tests.Framework
{
    /// <summary>
    /// The task queued here goes through the one task manager, so these tests join its collection
    /// and never run beside its other users.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class MonoMainTests
    {
        private class TestMain : _AALMonoMain
        {
            public List<string> log = new List<string>();
            public override void onClientScreenOnSize(int _newWidth, int _newHeight) { }
            protected override void _onStart() { log.Add("start"); }
            protected override void _onPreGuiUpdate() { log.Add("preGui"); }
            protected override void _onUpdate() { log.Add("update"); }
            protected override void _onALGUICatchMouse() { }
            /// <summary>
            /// Logged in place of mouse handling; the expected log shows it on every frame, between
            /// the pre-GUI step and the update.
            /// </summary>
            protected override void _dealMouseActionWhenALGUIDidNotCatchMouse() { log.Add("mouse"); }
        }

        private class TestWndMono : _AALBasicUIWndMono { }

        [Fact]
        public void TheEngineStartsTheMainMonoWhoseUpdateRunsTheTasksThenTheGame()
        {
            GameObject go = new GameObject("test main");
            TestMain main = go.AddComponent<TestMain>();
            ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() => main.log.Add("task")));
            Application.RunFrame(0.1f);
            Application.RunFrame(0.1f);
            Assert.Same(main, _AALMonoMain.instance);
            // Frame one gives start, then the task queued before it, then preGui, mouse, update.
            // Frame two repeats only the last three, as the next-frame task ran once.
            Assert.Equal(new[] { "start", "task", "preGui", "mouse", "update", "preGui", "mouse", "update" }, main.log);
            UnityEngine.Object.Destroy(go);
        }

        [Fact]
        public void LoadUIPutsACopyOfTheWindowUnderItsLayerLaterLayersOnTop()
        {
            GameObject go = new GameObject("test main");
            TestMain main = go.AddComponent<TestMain>();
            main.fullCanvas = new GameObject("canvas").AddComponent<Canvas>();
            Transform top = main.getLayerRoot(EALUIWndLayer.TOP);
            Transform normal = main.getLayerRoot(EALUIWndLayer.NORMAL);
            // Under a canvas, later siblings draw above earlier ones, so the normal layer's lower
            // index keeps top-layer windows over it.
            Assert.True(normal.GetSiblingIndex() < top.GetSiblingIndex());

            GameObject prefab = new GameObject("prefab");
            prefab.AddComponent<TestWndMono>();
            _AALBasicUIWndMono wnd = main.loadUI(prefab, "win_test", normal);
            Assert.IsType<TestWndMono>(wnd);
            // loadUI returns a new instance, not the prefab, parented to the root passed in.
            Assert.NotSame(prefab, wnd.gameObject);
            Assert.Same(normal, wnd.transform.parent);
            // A prefab without a window mono gives none
            Assert.Null(main.loadUI(new GameObject("plain"), "win_plain", normal));
            UnityEngine.Object.Destroy(go);
        }
    }
}
