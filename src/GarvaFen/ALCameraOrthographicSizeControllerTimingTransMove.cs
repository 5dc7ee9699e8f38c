/*
 * Runs three states: FIRST_MOVE while the inherited fade runs, STAY once it is done, and DONE when
 * the stay ends. At DONE, checkUpdate returns a new move from the stay size to the fallback size,
 * with start speed 0 and the same priority.
 */
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// Eases the orthographic size to a stay size, holds it for the stay time, then hands over to
    /// an easing back to the fallback size.
    /// </summary>
    public class ALCameraOrthographicSizeControllerTimingTransMove : ALCameraOrthographicSizeControllerTransMove
    {
        private float _m_fStayDoneTime;
        private float _m_fFallbackSize;
        private float _m_fFallbackTotalTime;
        private float _m_fFallbackAccTime;
        private EALCameraTimingTransMoveState _m_eState;

        public ALCameraOrthographicSizeControllerTimingTransMove(int _priority, float _startSize, float _staySize, float _srcSpeed, float _totalTime, float _accTime,
            float _stayTime, float _fallbackSize, float _fallbackTotalTime, float _fallbackAccTime)
            : base(_priority, _startSize, _staySize, _srcSpeed, _totalTime, _accTime)
        {
            // The stay deadline is fixed at construction as the start time plus the fade time plus
            // the stay time. Created at 100 s with a 2 s fade and a 3 s stay, it hands over at 105
            // s or later.
            _m_fStayDoneTime = Time.realtimeSinceStartup + _totalTime + _stayTime;
            _m_fFallbackSize = _fallbackSize;
            _m_fFallbackTotalTime = _fallbackTotalTime;
            _m_fFallbackAccTime = _fallbackAccTime;
            _m_eState = EALCameraTimingTransMoveState.FIRST_MOVE;
        }

        public override _AALCameraOrthographicSizeController checkUpdate()
        {
            if (_m_eState == EALCameraTimingTransMoveState.FIRST_MOVE && _m_fcController.isDone)
            {
                _m_eState = EALCameraTimingTransMoveState.STAY;
            }
            // Both checks run in one call, so a fade that finishes after the deadline goes
            // straight from FIRST_MOVE to the handover.
            if (_m_eState == EALCameraTimingTransMoveState.STAY && Time.realtimeSinceStartup >= _m_fStayDoneTime)
            {
                _m_eState = EALCameraTimingTransMoveState.DONE;
                return new ALCameraOrthographicSizeControllerTransMove(_m_iPriority, _m_fcController.targetValue, _m_fFallbackSize, 0, _m_fFallbackTotalTime, _m_fFallbackAccTime);
            }
            return null;
        }

        public override bool isMoving
        {
            // Reports moving in both FIRST_MOVE and DONE; only the stay counts as still.
            get { return _m_eState != EALCameraTimingTransMoveState.STAY; }
        }
    }
}
