/*
 * Queues http downloads and keeps at most _m_iMaxLoadingCount WWW requests running at once.
 * download only enqueues a request and schedules a monitor task when none is running. Each
 * _popAndDownload pass works through the loading list in four ways: it reports progress for
 * unfinished requests, requeues failed ones that have tries left, hands the rest to their
 * delegates, and then starts waiting requests up to the limit.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// Downloads files over http, a few at a time, each retried a number of times; polled once a
    /// frame by an ALHttpDownloadMonitor task while anything is queued or loading.
    /// </summary>
    public class ALHttpDownloadMgr
    {
        private class _DownloadInfo
        {
            public string url;
            public _AALWWWDownloadDelegate dealDelegate;
            public int triedCount;
            public WWW www;
        }

        private int _m_iRetryCount;
        private int _m_iMaxLoadingCount;
        private Queue<_DownloadInfo> _m_qWaitQueue = new Queue<_DownloadInfo>();
        private List<_DownloadInfo> _m_lLoadingList = new List<_DownloadInfo>();
        private bool _m_bIsMonitoring = false;

        public ALHttpDownloadMgr(int _retryCount, int _maxLoadingCount)
        {
            // Both limits are clamped to at least 1, so every request is tried at least once and
            // one download can always run.
            _m_iRetryCount = _retryCount < 1 ? 1 : _retryCount;
            _m_iMaxLoadingCount = _maxLoadingCount < 1 ? 1 : _maxLoadingCount;
        }

        public int waitingCount
        {
            // Counts queued and in-flight requests together, including requests waiting again for
            // a retry.
            get { return _m_qWaitQueue.Count + _m_lLoadingList.Count; }
        }

        public void download(string _url, _AALWWWDownloadDelegate _delegate)
        {
            _DownloadInfo info = new _DownloadInfo();
            info.url = _url;
            info.dealDelegate = _delegate;
            _m_qWaitQueue.Enqueue(info);
            // The flag keeps a second monitor from being scheduled while one is polling;
            // _popAndDownload clears it once nothing is loading.
            if (!_m_bIsMonitoring)
            {
                _m_bIsMonitoring = true;
                ALMonoTaskMgr.instance.addNextFrameTask(new ALHttpDownloadMonitor(this));
            }
        }

        /// <summary>
        /// Starts queued downloads up to the limit and hands each finished one to its delegate;
        /// false once nothing is left.
        /// </summary>
        protected internal bool _popAndDownload()
        {
            // Walking backwards lets RemoveAt drop finished entries without skipping the next one.
            for (int i = _m_lLoadingList.Count - 1; i >= 0; i--)
            {
                _DownloadInfo info = _m_lLoadingList[i];
                if (!info.www.isDone)
                {
                    if (null != info.dealDelegate)
                    {
                        info.dealDelegate._setProgress(info.www.progress);
                    }
                    continue;
                }
                _m_lLoadingList.RemoveAt(i);
                if (!string.IsNullOrEmpty(info.www.error))
                {
                    Debug.LogError("Download " + info.url + " fail: " + info.www.error);
                    // triedCount counts starts. With _m_iRetryCount 3, a request that always fails
                    // is started three times and then handed on as failed.
                    if (info.triedCount < _m_iRetryCount)
                    {
                        // The failed WWW is dropped; a new one is made when the request is started
                        // again below.
                        info.www = null;
                        _m_qWaitQueue.Enqueue(info);
                        continue;
                    }
                    if (null != info.dealDelegate)
                    {
                        info.dealDelegate._onWWWLoaded(null);
                    }
                    continue;
                }
                if (null != info.dealDelegate)
                {
                    info.dealDelegate._onWWWLoaded(info.www);
                }
            }
            while (_m_lLoadingList.Count < _m_iMaxLoadingCount && _m_qWaitQueue.Count > 0)
            {
                _DownloadInfo info = _m_qWaitQueue.Dequeue();
                info.triedCount++;
                info.www = new WWW(info.url);
                _m_lLoadingList.Add(info);
            }
            // The limit is at least 1, so after the start loop an empty loading list means the
            // queue is empty too. False therefore means all work is done, and the next download
            // schedules a new monitor.
            _m_bIsMonitoring = _m_lLoadingList.Count > 0;
            return _m_bIsMonitoring;
        }
    }
}
