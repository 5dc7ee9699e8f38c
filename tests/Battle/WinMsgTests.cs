using Xunit;

namespace Tests.Battle
{
    /// <summary>
    /// The window message hub (WinMsg over BaseSend): windows register per message type, a send
    /// reaches each listener once with the sent objects, and a listener may leave while called.
    /// </summary>
    public class WinMsgTests
    {
        private readonly List<string> _calls = new List<string>();

        private void _first(params object[] _objs) { _calls.Add("first:" + _objs[0]); }

        private void _leaving(params object[] _objs)
        {
            _calls.Add("leaving:" + _objs[0]);
            WinMsg.UnregisterMsg(WinMsgType.ON_NEW_TASK_NOTICE, new BroadcastCallBack(_leaving));
        }

        private void _last(params object[] _objs) { _calls.Add("last:" + _objs[0]); }

        [Fact]
        public void ListenersGetEachSendOnceAndMayLeaveWhileCalled()
        {
            WinMsg.RegisterMsg(WinMsgType.ON_NEW_TASK_NOTICE, new BroadcastCallBack(_first));
            WinMsg.RegisterMsg(WinMsgType.ON_NEW_TASK_NOTICE, new BroadcastCallBack(_first));
            WinMsg.RegisterMsg(WinMsgType.ON_NEW_TASK_NOTICE, new BroadcastCallBack(_leaving));
            WinMsg.RegisterMsg(WinMsgType.ON_NEW_TASK_NOTICE, new BroadcastCallBack(_last));
            try
            {
                WinMsg.SendMsg(WinMsgType.ON_NEW_TASK_NOTICE, 1);
                WinMsg.SendMsg(WinMsgType.ON_NEW_TASK_NOTICE, 2);
                // Another message type reaches none of them.
                WinMsg.SendMsg(WinMsgType.POP_UP_ITEM_NOT_ENOUGH, 3);

                Assert.Equal(new[] { "first:1", "leaving:1", "last:1", "first:2", "last:2" }, _calls.ToArray());
            }
            finally
            {
                WinMsg.UnregisterMsg(WinMsgType.ON_NEW_TASK_NOTICE, new BroadcastCallBack(_first));
                WinMsg.UnregisterMsg(WinMsgType.ON_NEW_TASK_NOTICE, new BroadcastCallBack(_last));
            }

            _calls.Clear();
            WinMsg.SendMsg(WinMsgType.ON_NEW_TASK_NOTICE, 4);
            Assert.Empty(_calls);
        }
    }
}
