using UnityEngine;
using Xunit;

namespace Tests.Core
{
    public class CustomActivityTests
    {
        // An activity item window that comes into view, or goes out of it, reaches the handlers of
        // the window that set them last; the earlier window no longer gets it.
        [Fact]
        public void ItemWindowsReachTheLastWindowThatSetTheHandlers()
        {
            WCGCustomActivityMgr mgr = WCGSingleton<WCGCustomActivityMgr>.instance;
            WCGGGUIMonoActivityItemWnd item = new GameObject("activity item").AddComponent<WCGGGUIMonoActivityItemWnd>();
            WCGGGUIMonoActivityItemWnd earlier = null, shown = null, hidden = null;
            try
            {
                mgr.SetWndActivatedEvent(delegate (WCGGGUIMonoActivityItemWnd _w) { earlier = _w; });
                mgr.SetWndActivatedEvent(delegate (WCGGGUIMonoActivityItemWnd _w) { shown = _w; });
                mgr.SetWndInactivatedEvent(delegate (WCGGGUIMonoActivityItemWnd _w) { hidden = _w; });

                mgr.OnWndActivated(item);
                Assert.Same(item, shown);
                Assert.Null(earlier);
                Assert.Null(hidden);

                mgr.OnWndInactivated(item);
                Assert.Same(item, hidden);
            }
            finally
            {
                mgr.SetWndActivatedEvent(null);
                mgr.SetWndInactivatedEvent(null);
            }
        }
    }
}
