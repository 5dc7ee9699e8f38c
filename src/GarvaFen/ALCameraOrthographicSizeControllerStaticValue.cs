/*
 * Supplies a constant orthographic size that only setSize can change, and checkUpdate never hands
 * over. ALCameraOrthographicSizeControllerTransMove ends in one of these, at its target value.
 */
namespace GarvaFen
{
    /// <summary>
    /// Holds the camera at one orthographic size, which setSize changes.
    /// </summary>
    public class ALCameraOrthographicSizeControllerStaticValue : _AALCameraOrthographicSizeController
    {
        private float _m_fSize;

        public ALCameraOrthographicSizeControllerStaticValue(float _size)
        {
            _m_fSize = _size;
        }

        /// <summary>
        /// The current and target sizes both read this one field, so a new size applies at once,
        /// with a change speed of 0 and isMoving false.
        /// </summary>
        public void setSize(float _size)
        {
            _m_fSize = _size;
        }

        public override _AALCameraOrthographicSizeController checkUpdate()
        {
            return null;
        }

        public override float orthographicSize
        {
            get { return _m_fSize; }
        }

        public override float orthographicSizeChgSpeed
        {
            get { return 0; }
        }

        public override float orthographicSizeTargetValue
        {
            get { return _m_fSize; }
        }

        public override bool isMoving
        {
            get { return false; }
        }

        public override int priority
        {
            get { return 0; }
        }
    }
}
