/*
 * Checks the scene core's bookkeeping per scene type. Entering a scene quits only the current one
 * of the same type, and init and quit delegates run after the scene's own callbacks. Addition
 * scenes run beside the current scene and quit together without it. Each test quits what it
 * entered, so afterwards the core holds no scene of these types.
 */
using GarvaFen;
using Xunit;

namespace Tests.Framework
{
    public class SceneTests
    {
        // Scene type 90 and 91 are used by no game scene
        private class TestScene : _AALBasicScene
        {
            public List<string> log;
            public string name;
            /// <summary>
            /// Logs each callback under its name, so the tests can check the order across scenes.
            /// </summary>
            public TestScene(int _type, string _name, List<string> _log) : base(_type) { name = _name; log = _log; }
            protected override void _onEnterScene() { log.Add(name + " enter"); }
            protected override void _onQuitScene() { log.Add(name + " quit"); }
            protected override void _onSceneInited() { log.Add(name + " inited"); }
        }

        private class TestAdditionScene : _AALBasicAdditionScene
        {
            public List<string> log;
            public string name;
            public TestAdditionScene(int _type, string _name, List<string> _log) : base(_type) { name = _name; log = _log; }
            protected override void _onEnterScene() { log.Add(name + " enter"); }
            protected override void _onQuitScene() { log.Add(name + " quit"); }
            protected override void _onSceneInited() { log.Add(name + " inited"); }
        }

        [Fact]
        public void EnteringASceneQuitsTheCurrentOneOfItsTypeAndRunsInitDelegatesOnceInited()
        {
            List<string> log = new List<string>();
            TestScene a = new TestScene(90, "a", log);
            TestScene b = new TestScene(90, "b", log);
            TestScene other = new TestScene(91, "other", log);
            other.enterScene();
            a.enterScene();
            // Registered before setSceneInited, so it runs right after "a inited".
            a.regInitDelegate(() => log.Add("a ready"));
            a.setSceneInited();
            Assert.Same(a, ALSceneCore.instance.getCurScene(90));

            // Registered while b is not entered; it runs after b's own quit callback.
            b.regQuitDelegate(() => log.Add("b gone"));
            // Entering b quits a first, so "a quit" comes before "b enter".
            b.enterScene();
            Assert.Same(b, ALSceneCore.instance.getCurScene(90));
            Assert.False(a.isEntered);
            // The scene of the other type stays
            Assert.Same(other, ALSceneCore.instance.getCurScene(91));
            b.quitScene();
            Assert.Null(ALSceneCore.instance.getCurScene(90));
            Assert.Equal(new[] { "other enter", "a enter", "a inited", "a ready", "a quit", "b enter", "b quit", "b gone" }, log);
            other.quitScene();
        }

        [Fact]
        public void AdditionScenesStandBesideTheCurrentOneAndQuitTogether()
        {
            List<string> log = new List<string>();
            TestScene main = new TestScene(92, "main", log);
            TestAdditionScene x = new TestAdditionScene(92, "x", log);
            TestAdditionScene y = new TestAdditionScene(92, "y", log);
            main.enterScene();
            x.enterScene();
            y.enterScene();
            Assert.True(main.isEntered && x.isEntered && y.isEntered);
            // Quits only the addition scenes of type 92; the main scene stays current.
            ALSceneCore.instance.quitAllAdditionScene(92);
            Assert.False(x.isEntered || y.isEntered);
            Assert.True(main.isEntered);
            Assert.Same(main, ALSceneCore.instance.getCurScene(92));
            main.quitScene();
        }
    }
}
