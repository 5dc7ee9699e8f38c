using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// Moves a value from a start to a target in a total time, in game time: the speed goes from
    /// the start speed to its peak at the first acceleration time, then down to zero as the value
    /// reaches the target at the total time.
    /// </summary>
    public class ALFloatFadeController
    {
        private float _m_fSrcValue;
        private float _m_fTargetValue;
        private float _m_fSrcSpeed;
        private float _m_fTotalTime;
        private float _m_fAccTime;
        private float _m_fPeakSpeed;
        private float _m_fStartTime;

        public ALFloatFadeController(float _srcValue, float _targetValue, float _srcSpeed, float _totalTime, float _firstAccSpeedTime)
        {
            _m_fSrcValue = _srcValue;
            _m_fTargetValue = _targetValue;
            _m_fSrcSpeed = _srcSpeed;
            _m_fTotalTime = _totalTime < 0 ? 0 : _totalTime;
            _m_fAccTime = Mathf.Clamp(_firstAccSpeedTime, 0, _m_fTotalTime);
            // The distance of both parts together is the whole way
            _m_fPeakSpeed = _m_fTotalTime > 0 ? (2 * (_targetValue - _srcValue) - _srcSpeed * _m_fAccTime) / _m_fTotalTime : 0;
            _m_fStartTime = _nowTime;
        }

        /// <summary>
        /// The clock of the fade, in seconds.
        /// </summary>
        protected virtual float _nowTime
        {
            get { return Time.time; }
        }

        public float targetValue
        {
            get { return _m_fTargetValue; }
        }

        public bool isDone
        {
            get { return _nowTime - _m_fStartTime >= _m_fTotalTime; }
        }

        public float curValue
        {
            get
            {
                float t = _nowTime - _m_fStartTime;
                if (t >= _m_fTotalTime)
                {
                    return _m_fTargetValue;
                }
                if (t < _m_fAccTime)
                {
                    return _m_fSrcValue + _m_fSrcSpeed * t + (_m_fPeakSpeed - _m_fSrcSpeed) / (2 * _m_fAccTime) * t * t;
                }
                float accValue = _m_fSrcValue + (_m_fSrcSpeed + _m_fPeakSpeed) / 2 * _m_fAccTime;
                float dt = t - _m_fAccTime;
                return accValue + _m_fPeakSpeed * dt - _m_fPeakSpeed / (2 * (_m_fTotalTime - _m_fAccTime)) * dt * dt;
            }
        }

        public float curFadeSpeed
        {
            get
            {
                float t = _nowTime - _m_fStartTime;
                if (t >= _m_fTotalTime)
                {
                    return 0;
                }
                if (t < _m_fAccTime)
                {
                    return _m_fSrcSpeed + (_m_fPeakSpeed - _m_fSrcSpeed) / _m_fAccTime * t;
                }
                return _m_fPeakSpeed * (1 - (t - _m_fAccTime) / (_m_fTotalTime - _m_fAccTime));
            }
        }
    }
}
