/*
 * Camera extra controller that jitters the camera position randomly on each axis. It uses the full
 * radius for the duration, then lets the radius fall linearly to zero over the fade time, after
 * which enable turns false. All focus and origin offsets are zero.
 */
using UnityEngine;
using GarvaFen;

public class WCGShakeCameraControl : _IALCameraExtraController
{
    public WCGShakeCameraControl(float _radius, float _duration, float _fadeDuration )
    {
        _m_fShakeRadius = _radius;
        // This is the fade rate per second of unscaled time; radius 2 over a 0.5 fade drops by 4
        // per second.
        _m_fShakeRadiusPerFade = _radius / _fadeDuration;

        _m_fEndTime = Time.unscaledTime + _duration + _fadeDuration;
        _m_fStartLowwerTime = Time.unscaledTime + _duration;
        _m_fFadeDuration = _fadeDuration;
    }

    public bool enable
    {
        get { return Time.unscaledTime <= _m_fEndTime; }
    }

    public Vector3 getExtraFocusPosition()
    {
        return Vector3.zero;
    }

    public Vector3 getExtraOriginFocusPosition()
    {
        return Vector3.zero;
    }

    public Vector3 getExtraOriginPosition()
    {
        return Vector3.zero;
    }

    public Vector3 getExtraPosition()
    {
        float tmpRadius = _m_fShakeRadius;
        
        if ( Time.unscaledTime > _m_fStartLowwerTime )
        {
            // For example, a shake created at 10 with duration 1 has a radius of 2 - 4 * 0.25 = 1
            // at 11.25. It reaches 0 at 11.5, when enable ends.
            tmpRadius = _m_fShakeRadius - _m_fShakeRadiusPerFade * ( Time.unscaledTime - _m_fStartLowwerTime );
            if ( tmpRadius < 0 )
            {
                tmpRadius = 0;
            }
        }

        // Each axis is drawn independently within plus or minus the current radius, so the offset
        // changes on every call.
        float x = Random.Range( -tmpRadius, tmpRadius );
        float y = Random.Range( -tmpRadius, tmpRadius);
        float z = Random.Range(-tmpRadius, tmpRadius);

        return new Vector3( x,y,z );
    }

    float _m_fShakeRadius;
    float _m_fShakeRadiusPerFade;
    float _m_fEndTime;
    float _m_fStartLowwerTime;
    float _m_fFadeDuration;
}
