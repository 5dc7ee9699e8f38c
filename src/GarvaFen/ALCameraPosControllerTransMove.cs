/*
 * Moves a camera from a start point to a target over a fixed duration by driving one
 * ALRealTimeFloatFadeController per axis, each given the same total time and first acceleration
 * time. While it runs, cameraPos and cameraMoveSpeed combine the three axis values. checkUpdate
 * returns null until the deadline passes, then returns a static-position controller at the target.
 */
using UnityEngine;

namespace GarvaFen
{
    public class ALCameraPosControllerTransMove : _IALCameraPosController
    {
        int _m_iMovePriority;
        ALRealTimeFloatFadeController[] _m_arrPosTransController;
        float _m_fTotalMoveDoneTime;

        public ALCameraPosControllerTransMove(int _priority, Vector3 _startMovePos, Vector3 _targetPos, Vector3 _srcMoveSpeed, float _moveTotalTime, float _firstAccSpeedTime)
        {
            _m_iMovePriority = _priority;

            // Index 0, 1 and 2 hold the x, y and z axes, and every property reads them in that
            // order.
            _m_arrPosTransController = new ALRealTimeFloatFadeController[3];
            _m_arrPosTransController[0] = new ALRealTimeFloatFadeController(_startMovePos.x, _targetPos.x, _srcMoveSpeed.x, _moveTotalTime, _firstAccSpeedTime);
            _m_arrPosTransController[1] = new ALRealTimeFloatFadeController(_startMovePos.y, _targetPos.y, _srcMoveSpeed.y, _moveTotalTime, _firstAccSpeedTime);
            _m_arrPosTransController[2] = new ALRealTimeFloatFadeController(_startMovePos.z, _targetPos.z, _srcMoveSpeed.z, _moveTotalTime, _firstAccSpeedTime);

            // realtimeSinceStartup is unaffected by Time.timeScale, so the deadline holds when
            // time is scaled; created at 10.0 s with 1.5 s total, it ends at 11.5 s.
            _m_fTotalMoveDoneTime = Time.realtimeSinceStartup + _moveTotalTime;
        }

        // ************ implement _IALCameraPosController ************
        public _IALCameraPosController checkUpdate()
        {
            if (Time.realtimeSinceStartup >= _m_fTotalMoveDoneTime)
            {
                // Hands over the exact target values rather than the last per-axis current values.
                return new ALCameraPosControllerStaticPos(cameraTargetPos);
            }

            // A null result means no replacement controller yet.
            return null;
        }

        public Vector3 cameraPos
        {
            get
            {
                return new Vector3(_m_arrPosTransController[0].curValue, _m_arrPosTransController[1].curValue, _m_arrPosTransController[2].curValue);
            }
        }

        public Vector3 cameraMoveSpeed
        {
            get
            {
                return new Vector3(_m_arrPosTransController[0].curFadeSpeed, _m_arrPosTransController[1].curFadeSpeed, _m_arrPosTransController[2].curFadeSpeed);
            }
        }

        public Vector3 cameraTargetPos
        {
            get
            {
                return new Vector3(_m_arrPosTransController[0].targetValue, _m_arrPosTransController[1].targetValue, _m_arrPosTransController[2].targetValue);
            }
        }

        public bool isMoving
        {
            get
            {
                // Reports moving for its whole life, including after the deadline until
                // checkUpdate returns its replacement.
                return true;
            }
        }

        public int priority
        {
            get
            {
                return _m_iMovePriority;
            }
        }
    }
}
