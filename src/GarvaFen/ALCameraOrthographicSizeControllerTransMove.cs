/*
 * Wraps an ALRealTimeFloatFadeController built from the start size, target size, start speed and
 * the given times, and reports its current value, speed and target as the orthographic size. Once
 * the fade is done, checkUpdate returns a new static controller at the target on every call, until
 * the caller replaces this one.
 */
namespace GarvaFen
{
    /// <summary>
    /// Eases the orthographic size to a target in real time, then hands over to a static size.
    /// </summary>
    public class ALCameraOrthographicSizeControllerTransMove : _AALCameraOrthographicSizeController
    {
        /// <summary>
        /// These are protected so that the timing subclass can read the fade and pass the priority
        /// on to its fallback move.
        /// </summary>
        protected int _m_iPriority;
        protected ALRealTimeFloatFadeController _m_fcController;

        public ALCameraOrthographicSizeControllerTransMove(int _priority, float _startSize, float _targetSize, float _srcSpeed, float _totalTime, float _accTime)
        {
            _m_iPriority = _priority;
            _m_fcController = new ALRealTimeFloatFadeController(_startSize, _targetSize, _srcSpeed, _totalTime, _accTime);
        }

        public override _AALCameraOrthographicSizeController checkUpdate()
        {
            if (_m_fcController.isDone)
            {
                return new ALCameraOrthographicSizeControllerStaticValue(_m_fcController.targetValue);
            }
            return null;
        }

        public override float orthographicSize
        {
            get { return _m_fcController.curValue; }
        }

        public override float orthographicSizeChgSpeed
        {
            get { return _m_fcController.curFadeSpeed; }
        }

        public override float orthographicSizeTargetValue
        {
            get { return _m_fcController.targetValue; }
        }

        public override bool isMoving
        {
            get { return !_m_fcController.isDone; }
        }

        public override int priority
        {
            get { return _m_iPriority; }
        }
    }
}
