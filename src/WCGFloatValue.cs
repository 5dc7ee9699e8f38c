/*
 * Fixed-point number stored as an int count of hundredths, so 3.5 is kept as 350 in _m_iValue.
 * Arithmetic methods return new values and leave the receiver unchanged; only setValue mutates it.
 * Each step truncates through integer division, and makeFromValue takes raw hundredths without
 * scaling.
 */
using System;
using UnityEngine;

// 此类用于快捷的处理怪物属性数据，小数部分最大保留值为两位，当超过两位的时候，会丢失后两位的精度。
// 示例值以1.000为标准，当显示值为 3 时，真实值为 3.00
[Serializable]
public struct WCGFloatValue {
	/// <summary>
	/// Rounds up with a ceiling: 1.234 becomes 124 hundredths, while -1.234 becomes -123.
	/// </summary>
	public WCGFloatValue(float _value) {
		_m_iValue = Mathf.CeilToInt(_value * 100.0f);
	}

	public WCGFloatValue(int _value) {
		_m_iValue = _value * 100;
	}

	public WCGFloatValue(WCGFloatValue _value) {
		_m_iValue = _value._m_iValue;
	}

	private static WCGFloatValue _g_fZero = new WCGFloatValue(0);

	static public WCGFloatValue zero {
		get {
			return _g_fZero;
		}
	}

	static public WCGFloatValue makeFromValue(int _value) {
		return new WCGFloatValue() { _m_iValue = _value };
	}

	/// <summary>
	/// The long is narrowed to int, so only values within int range keep their meaning.
	/// </summary>
	static public WCGFloatValue makeFromValue(long _value) {
		return new WCGFloatValue() { _m_iValue = (int)_value };
	}

	/// <summary>
	/// Raw hundredths, e.g. 350 for 3.50.
	/// </summary>
	public int v {
		get {
			return _m_iValue;
		}
		private set {
			_m_iValue = value;
		}
	}

	[SerializeField]
	private int _m_iValue;

	// 以float 方式获取值 (绕过此方法有可能追成计算错误)
	public float fV {
		get {
			return _m_iValue / 100.0f;
		}
	}

	// 以int方式获取值
	public int iV {
		// Integer division truncates toward zero: 350 gives 3, and -350 gives -3.
		get {
			return _m_iValue / 100;
		}
	}

	public bool equal(WCGFloatValue _value) {
		if (_m_iValue == _value._m_iValue) {
			return true;
		}
		return false;
	}

	public bool equal(int _value) {
		if (_m_iValue == _value * 100) {
			return true;
		}
		return false;
	}

	public WCGFloatValue add(WCGFloatValue _value) {
		return makeFromValue(_m_iValue + _value._m_iValue);
	}

	public WCGFloatValue add(int _value) {
		return makeFromValue(_m_iValue + _value * 100);
	}

	public WCGFloatValue sub(WCGFloatValue _value) {
		return makeFromValue(_m_iValue - _value._m_iValue);
	}

	public WCGFloatValue sub(int _value) {
		return makeFromValue(_m_iValue - _value * 100);
	}

	/// <summary>
	/// Reversed operands: 1.50.subed(5) is 500 - 150 = 350, i.e. 3.50.
	/// </summary>
	public WCGFloatValue subed(WCGFloatValue _value) {
		return makeFromValue(_value._m_iValue - _m_iValue);
	}

	public WCGFloatValue subed(int _value) {
		return makeFromValue(_value * 100 - _m_iValue);
	}

	/// <summary>
	/// Rescales the product: 1.50 × 2.00 is 150 × 200 / 100 = 300; the raw product is formed in int
	/// before the division.
	/// </summary>
	public WCGFloatValue mul(WCGFloatValue _value) {
		return makeFromValue(_m_iValue * _value._m_iValue / 100);
	}

	public WCGFloatValue mul(int _value) {
		return makeFromValue(_m_iValue * _value);
	}

	/// <summary>
	/// 1.00 / 3.00 is 10000 / 300 = 33, i.e. 0.33; a zero divisor returns the value times 100
	/// instead of throwing.
	/// </summary>
	public WCGFloatValue div(WCGFloatValue _value) {
		if (_value._m_iValue == 0) {
			return makeFromValue(_m_iValue * 100);
		} else {
			return makeFromValue(_m_iValue * 100 / _value._m_iValue);
		}
	}

	public WCGFloatValue div(int _value) {
		if (_value == 0) {
			return makeFromValue(_m_iValue * 100);
		} else {
			return makeFromValue(_m_iValue / _value);
		}
	}

	public WCGFloatValue dived(WCGFloatValue _value) {
		if (_m_iValue == 0) {
			return makeFromValue(_value._m_iValue * 100);
		} else {
			return makeFromValue(_value._m_iValue * 100 / _m_iValue);
		}
	}

	/// <summary>
	/// Computes _value / this: 5 over 2.00 is 50000 / 200 = 250, i.e. 2.50.
	/// </summary>
	public WCGFloatValue dived(int _value) {
		if (_m_iValue == 0) {
			return makeFromValue(_value * 10000);
		} else {
			return makeFromValue(_value * 10000 / _m_iValue);
		}
	}

	public void setValue(float _value) {
		_m_iValue = Mathf.CeilToInt(_value * 100.0f);
	}

	public void setValue(int _value) {
		_m_iValue = _value * 100;
	}

	public void setValue(WCGFloatValue _value) {
		_m_iValue = _value._m_iValue;
	}

	public WCGFloatValue pow2() {
		return makeFromValue(_m_iValue * _m_iValue / 100);
	}

	/// <summary>
	/// A negative value becomes zero, and anything above 1.00 becomes exactly 1.00.
	/// </summary>
	public WCGFloatValue Clamp01() {
		if (_m_iValue < 0) {
			return new WCGFloatValue(0);
		} else {
			return makeFromValue(Math.Min(_m_iValue, 100));
		}
	}

	/// <summary>
	/// Takes the square root of the real value and converts it back to hundredths through
	/// DLCommon.toInt.
	/// </summary>
	public WCGFloatValue sqrt() {
		return makeFromValue(DLCommon.toInt(Mathf.Sqrt(_m_iValue / 100.0f) * 100.0f));
	}

	public WCGFloatValue abs() {
		return makeFromValue(Math.Abs(_m_iValue));
	}
}
