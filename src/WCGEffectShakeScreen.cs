/*
 * Parses a shake-screen effect config of three colon-separated floats: radius rate, duration and
 * fade duration, in that order.
 */
using UnityEngine;

public class WCGEffectShakeScreen : _AWCGEffectInfo
{
    public float RadiusRate
    {
        get
        {
            return _m_fRadiusRate;
        }
    }

    public float Duration
    {
        get
        {
            return _m_fDuration;
        }
    }

    public float FadeDuration
    {
        get
        {
            return _m_fFadeDuration;
        }
    }

    public override EWCGEffectType effectType
    {
        get { return EWCGEffectType.SHAKE_SCREEN; }
    }
    
    public WCGVariableGroupObj VariableObj
    {
        get { return this._m_sVariableObj; }
    }

    private float _m_fRadiusRate;
    private float _m_fDuration;
    private float _m_fFadeDuration;
    private WCGVariableGroupObj _m_sVariableObj;

    public static WCGEffectShakeScreen readVariable(string _str)
    {
        WCGEffectShakeScreen _res = new WCGEffectShakeScreen();

        var _strs = _str.Split(':');
        // Fewer than 3 fields, or any field float.Parse rejects, logs the same error and returns
        // null; extra fields are ignored. float.Parse follows the current culture, so the decimal
        // separator depends on it. For 1.5:0.3:0.1 the values are 1.5, 0.3 and 0.1.
        if (_strs.Length < 3)
        {
            Debug.LogError("效果配置错误 - ShakeScreen");
            return null;
        }
        try
        {
            _res._m_fRadiusRate = float.Parse(_strs[0]);
            _res._m_fDuration = float.Parse(_strs[1]);
            _res._m_fFadeDuration = float.Parse(_strs[2]);
            return _res;
        }
        catch (System.Exception)
        {
            Debug.LogError("效果配置错误 - ShakeScreen");
            return null;
        }
    }

}
