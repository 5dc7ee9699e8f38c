/*
 * Base mono for creatures that holds two checker lists. Frame checkers run from Update and late
 * checkers from LateUpdate, each only while its enable test returns true, and each receives this
 * control. Registration ignores null and duplicates, and unregistering an absent checker does
 * nothing.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// The mono of a creature: each frame it runs its enabled frame checkers, and after the frame
    /// its enabled late checkers.
    /// </summary>
    public abstract class _AALBasicCreatureControl : MonoBehaviour
    {
        private List<_IALFrameChecker> _m_lFrameCheckerList = new List<_IALFrameChecker>();
        private List<_IALFrameLateChecker> _m_lLateCheckerList = new List<_IALFrameLateChecker>();

        public void regFrameChecker(_IALFrameChecker _checker)
        {
            if (null != _checker && !_m_lFrameCheckerList.Contains(_checker))
            {
                _m_lFrameCheckerList.Add(_checker);
            }
        }

        public void unregFrameChecker(_IALFrameChecker _checker)
        {
            _m_lFrameCheckerList.Remove(_checker);
        }

        public void regFrameLateChecker(_IALFrameLateChecker _checker)
        {
            if (null != _checker && !_m_lLateCheckerList.Contains(_checker))
            {
                _m_lLateCheckerList.Add(_checker);
            }
        }

        public void unregFrameLateChecker(_IALFrameLateChecker _checker)
        {
            _m_lLateCheckerList.Remove(_checker);
        }

        /// <summary>
        /// Virtual; a subclass override that does not call base.Update stops the frame checkers
        /// from running.
        /// </summary>
        protected virtual void Update()
        {
            // Runs from the end, so the last registered checker runs first. A checker that
            // unregisters itself during update does not make the next one be skipped, and a
            // checker added during the loop waits until the next frame.
            for (int i = _m_lFrameCheckerList.Count - 1; i >= 0; i--)
            {
                if (_m_lFrameCheckerList[i].checkerEnable())
                {
                    _m_lFrameCheckerList[i].update(this);
                }
            }
        }

        protected virtual void LateUpdate()
        {
            // Same reverse order and removal rules as Update, using the late enable test.
            for (int i = _m_lLateCheckerList.Count - 1; i >= 0; i--)
            {
                if (_m_lLateCheckerList[i].laterCheckerEnable())
                {
                    _m_lLateCheckerList[i].lateUpdate(this);
                }
            }
        }
    }
}
