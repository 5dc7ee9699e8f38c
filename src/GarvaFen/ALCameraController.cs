/*
 * Each frameCheck first lets every controller report a successor and swaps it in, so controllers
 * advance even while no camera is set. Only with both a camera and a position controller does it
 * go on to place the camera: it sums the enabled extra offsets, records the focus, aims and moves
 * the transform, then applies the field of view. The constructor is protected, so instances come
 * only from subclasses.
 */
using System.Collections.Generic;
using UnityEngine;

namespace GarvaFen
{
    /// <summary>
    /// Places the controlled camera each frame from its controllers: the position controller gives
    /// where it stands, the focus controller what it looks at, the field of view controller its
    /// view; each may hand over to a next controller from checkUpdate. Enabled extra controllers
    /// move the origin of both (getExtraOrigin*), then shift the look target and, after the camera
    /// has turned, its position (getExtra*), as a shake does.
    /// </summary>
    public class ALCameraController
    {
        private Camera _m_cControlCamera = null;
        private _IALCameraPosController _m_pcPosController = null;
        private _IALCameraFocusController _m_fcFocusController = null;
        private _IALCameraFieldOfViewController _m_fvFieldOfViewController = null;
        /// <summary>
        /// regExtraController keeps this list free of duplicates, and the entries are applied in
        /// registration order.
        /// </summary>
        private List<_IALCameraExtraController> _m_lExtraControllerList = new List<_IALCameraExtraController>();
        private Vector3 _m_vCurFocusPos = Vector3.zero;

        protected ALCameraController()
        {
        }

        public Camera controlCamera
        {
            get { return _m_cControlCamera; }
        }

        /// <summary>
        /// The point the camera looked at in the last frameCheck.
        /// </summary>
        public Vector3 curFocusPos
        {
            get { return _m_vCurFocusPos; }
        }

        public void setControlCamera(Camera _camera)
        {
            _m_cControlCamera = _camera;
        }

        public void setCameraPosController(_IALCameraPosController _controller)
        {
            _m_pcPosController = _controller;
        }

        public void setCameraFocusController(_IALCameraFocusController _controller)
        {
            _m_fcFocusController = _controller;
        }

        public void setCameraFieldOfViewController(_IALCameraFieldOfViewController _controller)
        {
            _m_fvFieldOfViewController = _controller;
        }

        public void regExtraController(_IALCameraExtraController _controller)
        {
            if (null != _controller && !_m_lExtraControllerList.Contains(_controller))
            {
                _m_lExtraControllerList.Add(_controller);
            }
        }

        public void unregExtraController(_IALCameraExtraController _controller)
        {
            // Removing a controller that is not registered does nothing.
            _m_lExtraControllerList.Remove(_controller);
        }

        public void frameCheck()
        {
            if (null != _m_pcPosController)
            {
                _IALCameraPosController next = _m_pcPosController.checkUpdate();
                if (null != next)
                {
                    _m_pcPosController = next;
                }
            }
            if (null != _m_fcFocusController)
            {
                _IALCameraFocusController next = _m_fcFocusController.checkUpdate();
                if (null != next)
                {
                    _m_fcFocusController = next;
                }
            }
            if (null != _m_fvFieldOfViewController)
            {
                _IALCameraFieldOfViewController next = _m_fvFieldOfViewController.checkUpdate();
                if (null != next)
                {
                    _m_fvFieldOfViewController = next;
                }
            }
            // Without a camera or a position controller nothing is placed, and curFocusPos keeps
            // its old value.
            if (null == _m_cControlCamera || null == _m_pcPosController)
            {
                return;
            }

            Vector3 pos = _m_pcPosController.cameraPos;
            // With no focus controller the focus starts at the origin and is never looked at, so
            // the camera keeps its current rotation.
            Vector3 focus = null == _m_fcFocusController ? Vector3.zero : _m_fcFocusController.focusPoint;
            Vector3 extraPos = Vector3.zero;
            for (int i = 0; i < _m_lExtraControllerList.Count; i++)
            {
                _IALCameraExtraController extra = _m_lExtraControllerList[i];
                // Null entries and disabled extras add nothing this frame.
                if (null == extra || !extra.enable)
                {
                    continue;
                }
                pos += extra.getExtraOriginPosition();
                focus += extra.getExtraOriginFocusPosition() + extra.getExtraFocusPosition();
                extraPos += extra.getExtraPosition();
            }
            _m_vCurFocusPos = focus;
            Transform trans = _m_cControlCamera.transform;
            // The camera is first put at the offset origin so that LookAt aims from there;
            // extraPos is added only afterwards, so it moves the camera without turning it.
            // Example: pos (0,10,-10) with an extra origin offset of (1,0,0) and an extra position
            // of (0,0.5,0) aims from (1,10,-10) and leaves the camera at (1,10.5,-10).
            trans.position = pos;
            if (null != _m_fcFocusController)
            {
                trans.LookAt(focus);
            }
            trans.position = pos + extraPos;
            // The field of view is left as it is when no controller is set.
            if (null != _m_fvFieldOfViewController)
            {
                _m_cControlCamera.fieldOfView = _m_fvFieldOfViewController.fieldOfView;
            }
        }
    }
}
