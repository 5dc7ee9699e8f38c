/*
 * Supplies a fixed focus point. checkUpdate never hands over, so the point stays until it is
 * replaced through setCameraFocusController.
 */
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// Holds the camera's focus at one point.
    /// </summary>
    public class ALCameraFocusControllerStaticPos : _IALCameraFocusController
    {
        private Vector3 _m_vPos;

        public ALCameraFocusControllerStaticPos(Vector3 _pos)
        {
            _m_vPos = _pos;
        }

        public _IALCameraFocusController checkUpdate()
        {
            return null;
        }

        public Vector3 focusPoint
        {
            get { return _m_vPos; }
        }

        /// <summary>
        /// The current and target points are the same stored value, so the speed is always zero,
        /// isMoving always false and priority always 0.
        /// </summary>
        public Vector3 focusPointMoveSpeed
        {
            get { return Vector3.zero; }
        }

        public Vector3 targetFocusPoint
        {
            get { return _m_vPos; }
        }

        public bool isMoving
        {
            get { return false; }
        }

        public int priority
        {
            get { return 0; }
        }
    }
}
