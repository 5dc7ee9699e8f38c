using UnityEngine;

/// <summary>
/// Speed fade of a view move: covers _distance in _time seconds, starting at _startSpeed and
/// reaching, within _accTime seconds, the steady speed that ends the move on time. Reads the clock
/// itself (Time.time from construction).
/// </summary>
public class AccDecFade
{
	private float _m_fBeginTime;
	private float _m_fStartSpeed;
	private float _m_fAccTime;
	private float _m_fDistance;
	private float _m_fTime;
	private float _m_fSpeed;

	public AccDecFade(float _startSpeed, float _accTime, float _distance, float _time)
	{
		_m_fBeginTime = Time.time;
		_m_fStartSpeed = _startSpeed;
		_m_fTime = Mathf.Max(_time, 0.0001f);
		_m_fAccTime = Mathf.Clamp(_accTime, 0, _m_fTime);
		_m_fDistance = _distance;
		// distance = (start + speed) / 2 * accTime + speed * (time - accTime)
		_m_fSpeed = (_m_fDistance - _m_fStartSpeed * _m_fAccTime / 2) / (_m_fTime - _m_fAccTime / 2);
	}

	protected float _passTime
	{
		get { return Time.time - _m_fBeginTime; }
	}

	public float curSpeed
	{
		get
		{
			float t = _passTime;
			if (t < _m_fAccTime)
			{
				return _m_fStartSpeed + (_m_fSpeed - _m_fStartSpeed) * t / _m_fAccTime;
			}
			return _m_fSpeed;
		}
	}

	protected float curDistance
	{
		get
		{
			float t = _passTime;
			if (t >= _m_fTime)
			{
				return _m_fDistance;
			}
			if (t < _m_fAccTime)
			{
				return _m_fStartSpeed * t + (_m_fSpeed - _m_fStartSpeed) * t * t / (2 * _m_fAccTime);
			}
			return (_m_fStartSpeed + _m_fSpeed) / 2 * _m_fAccTime + _m_fSpeed * (t - _m_fAccTime);
		}
	}

	//当前移动距离的百分比
	public float curDistancePer
	{
		get
		{
			if (_m_fDistance <= 0)
			{
				return 1;
			}
			return Mathf.Clamp01(curDistance / _m_fDistance);
		}
	}
}
