/*
 * Supplies a fixed field of view that cannot change after construction. checkUpdate never names a
 * successor, so ALCameraController keeps this controller until another one is set.
 */
namespace GarvaFen
{
    /// <summary>
    /// Holds the camera at one field of view.
    /// </summary>
    public class ALCameraFieldOfViewControllerStaticValue : _IALCameraFieldOfViewController
    {
        private float _m_fFieldOfView;

        public ALCameraFieldOfViewControllerStaticValue(float _fieldOfView)
        {
            _m_fFieldOfView = _fieldOfView;
        }

        public _IALCameraFieldOfViewController checkUpdate()
        {
            return null;
        }

        public float fieldOfView
        {
            get { return _m_fFieldOfView; }
        }
    }
}
