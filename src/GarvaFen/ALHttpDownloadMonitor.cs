/*
 * Self-rescheduling task that drives a download manager one step per frame. Each deal call asks
 * the manager to pop and download, and re-queues itself on the frame task manager while that
 * succeeds.
 */
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// 网络下载文件管理
    /// </summary>
    public class ALHttpDownloadMonitor : _IALBaseMonoTask
    {
        ALHttpDownloadMgr _m_dmDownloadMgr = null;

        protected internal ALHttpDownloadMonitor (ALHttpDownloadMgr _mgr)
        {
            _m_dmDownloadMgr = _mgr;
        }

        /// <summary>
        /// 处理
        /// </summary>
        public void deal()
        {
            // Once this returns false, the task no longer schedules itself, so the chain ends
            // until it is added again.
            if (_m_dmDownloadMgr._popAndDownload())
            {
                ALMonoTaskMgr.instance.addNextFrameTask(this);
            }
        }
    }
}
