using GarvaFen;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

namespace Tests.Screens
{
    public class AdditionSceneTests
    {
        private static float _g_fTime = 5000f;

        static AdditionSceneTests()
        {
            // Windows load under the main mono of the camera object that Unity starts the game from.
            if (null == _AALMonoMain.instance)
            {
                new GameObject("Main Camera").AddComponent<TestMainMono>();
            }
        }

        private static void _frames(int _count)
        {
            for (int i = 0; i < _count; i++)
            {
                _g_fTime += 0.05f;
                ALMonoTaskMgr.instance.dealFrame(_g_fTime);
            }
        }

        [Fact]
        public void RuleSceneShowsItsWindowWithTheTextsAndItsCloseButtonQuitsIt()
        {
            WCGGGUIAddSceneRule.instance.EnterScene("#*rule_title", "#*rule_content");
            _frames(3);

            Assert.True(WCGGGUIAddSceneRule.instance.isEntered);
            Assert.True(WCGGGUIWndRule.instance.isShow);
            // With no language database loaded a key translates to itself.
            Assert.Equal("#*rule_title", WCGGGUIWndRule.instance.wnd.txtTitle.text);
            Assert.Equal("#*rule_content", WCGGGUIWndRule.instance.wnd.txtContent.text);

            // The listener added to the close button quits the scene, which discards the window.
            ExecuteEvents.Execute(WCGGGUIWndRule.instance.wnd.btnClose, new PointerEventData(null), ExecuteEvents.pointerClickHandler);
            _frames(1);
            Assert.False(WCGGGUIAddSceneRule.instance.isEntered);
            Assert.Null(WCGGGUIWndRule.instance.wnd);
        }

        // The game's camera mono with none of its start: only the window root that loadUI needs.
        private class TestMainMono : _AALMonoMain
        {
            public override void onClientScreenOnSize(int _newWidth, int _newHeight) { }
            protected override void _onStart() { }
            protected override void _onPreGuiUpdate() { }
            protected override void _onUpdate() { }
            protected override void _onALGUICatchMouse() { }
            protected override void _dealMouseActionWhenALGUIDidNotCatchMouse() { }
        }
    }
}
