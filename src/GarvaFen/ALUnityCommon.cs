using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// Engine helpers of the framework.
    /// </summary>
    public static class ALUnityCommon
    {
        /// <summary>
        /// Lays an offset given on the ground plane (x right, z up the screen) along the camera:
        /// its z follows the camera's forward direction flattened onto the ground, its x the
        /// matching right direction. A camera looking straight down keeps the offset as it is.
        /// </summary>
        public static Vector3 getPanelPosByCameraForward(Vector3 _cameraForward, Vector3 _panelPos)
        {
            Vector3 forward = new Vector3(_cameraForward.x, 0f, _cameraForward.z);
            if (forward.sqrMagnitude < 0.000001f)
            {
                return _panelPos;
            }
            forward.Normalize();
            Vector3 right = new Vector3(forward.z, 0f, -forward.x);
            return right * _panelPos.x + forward * _panelPos.z;
        }
    }
}
