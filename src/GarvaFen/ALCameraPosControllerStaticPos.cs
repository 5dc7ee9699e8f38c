/*
 * A camera position controller that never moves: the position and target are both the vector given
 * at construction, the speed is zero, isMoving is false and priority is 0.
 */
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// Holds the camera at one position.
    /// </summary>
    public class ALCameraPosControllerStaticPos : _IALCameraPosController
    {
        private Vector3 _m_vPos;

        public ALCameraPosControllerStaticPos(Vector3 _pos)
        {
            _m_vPos = _pos;
        }

        /// <summary>
        /// Always returns null; nothing in this controller changes when it is checked.
        /// </summary>
        public _IALCameraPosController checkUpdate()
        {
            return null;
        }

        public Vector3 cameraPos
        {
            get { return _m_vPos; }
        }

        public Vector3 cameraMoveSpeed
        {
            get { return Vector3.zero; }
        }

        public Vector3 cameraTargetPos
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
