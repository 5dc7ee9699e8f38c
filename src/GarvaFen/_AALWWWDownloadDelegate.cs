using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// What is done with one download of ALHttpDownloadMgr: _onWWWLoaded gets the finished
    /// download, or null when it failed, and the delegate ends with setDealDone or setDealFail.
    /// </summary>
    public abstract class _AALWWWDownloadDelegate
    {
        private bool _m_bIsDone = false;
        private bool _m_bIsFail = false;
        private float _m_fProgress = 0;

        public bool isDone
        {
            get { return _m_bIsDone; }
        }

        public bool isFail
        {
            get { return _m_bIsFail; }
        }

        /// <summary>
        /// Download progress from 0 to 1.
        /// </summary>
        public float progress
        {
            get { return _m_fProgress; }
        }

        protected internal abstract void _onWWWLoaded(WWW _wwwObj);

        protected internal void _setProgress(float _progress)
        {
            _m_fProgress = _progress;
        }

        public void setDealDone()
        {
            _m_fProgress = 1;
            _m_bIsDone = true;
        }

        public void setDealFail()
        {
            _m_bIsFail = true;
            _m_bIsDone = true;
        }
    }
}
