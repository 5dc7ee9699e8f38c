/// <summary>
/// Holds an actor's current and maximum HP and SP as floats. Maximums are base property times (1 +
/// percent property / 10000), computed at construction and again when OnPropertyChange reports a
/// relevant property. Every change is pushed back through ExcuteValueChange, and setters clamp to
/// the range 0 to max.
/// </summary>
public class WCGValueMgr {
	private WCGActorLogic _m_sLogic;

	private float _m_lHp;
	private float _m_lMaxHp;
	private float _m_lSp;
	private float _m_lMaxSp;

	public WCGValueMgr(WCGActorLogic _actor) {
		_m_sLogic = _actor;
		// The percent property is in ten-thousandths: HP 1000 with HP_PER 2500 gives 1000 * 1.25 =
		// 1250.
		_m_lMaxHp = _m_sLogic.GetProperty(EWCGPropertyType.HP) * (1 + _m_sLogic.GetProperty(EWCGPropertyType.HP_PER) / 10000f);
		_m_lHp = _m_lMaxHp;

		_m_lMaxSp = _m_sLogic.GetProperty(EWCGPropertyType.SP) * (1 + _m_sLogic.GetProperty(EWCGPropertyType.SP_PER) / 10000f);
		_m_lSp = _m_lMaxSp;
	}

	public float HP { get { return _m_lHp; } }
	public float MaxHP { get { return _m_lMaxHp; } }
	public float SP { get { return _m_lSp; } }
	public float MaxSP { get { return _m_lMaxSp; } }
	public float HpRate {
		get {
			if (_m_lMaxHp <= 0) {
				return 0;
			}
			// When shield plus HP exceeds max, HP is measured against shield plus HP instead; HP
			// 800, shield 400, max 1000 gives 800 / 1200 ≈ 0.67.
			if (_m_sLogic.BuffMgr.TotalShield + _m_sLogic.valueMgr.HP > _m_sLogic.valueMgr.MaxHP) {
				return _m_lHp / (_m_sLogic.BuffMgr.TotalShield + _m_lHp);
			}
			return _m_lHp / _m_lMaxHp;
		}
	}
	public float SpRate { get { return _m_lMaxSp <= 0 ? 0 : (_m_lSp / _m_lMaxSp); } }
	public float HpPer { get { return _m_lMaxHp <= 0 ? 0 : (_m_lHp / _m_lMaxHp * 10000); } }
	public float SpPer { get { return _m_lMaxSp <= 0 ? 0 : (_m_lSp / _m_lMaxSp * 10000); } }

	public float SHieldHpRate {
		get {
			if (_m_lMaxHp <= 0) {
				return 0;
			}
			// When shield plus HP exceeds max the combined bar is full, 1.0; otherwise it is (HP +
			// shield) / max.
			if (_m_sLogic.BuffMgr.TotalShield + _m_sLogic.valueMgr.HP > _m_sLogic.valueMgr.MaxHP) {
				return 1.0f;
			}
			return (_m_lHp + _m_sLogic.BuffMgr.TotalShield) / _m_lMaxHp;
		}
	}

	public void OnPropertyChange(EWCGPropertyType _type, float _value) {
		if (_type == EWCGPropertyType.HP || _type == EWCGPropertyType.HP_PER) {
			OnHpPropertyChange();
		} else if (_type == EWCGPropertyType.SP || _type == EWCGPropertyType.SP_PER) {
			OnMaxSpPropertyChange();
		}
	}

	private void OnHpPropertyChange() {
		var _oldMaxHp = _m_lMaxHp;
		_m_lMaxHp = _m_sLogic.GetProperty(EWCGPropertyType.HP) * (1 + _m_sLogic.GetProperty(EWCGPropertyType.HP_PER) / 10000f);
		// Raising max HP heals by the increase, so max 1000 to 1250 takes HP 600 to 850; lowering
		// it only clamps.
		if (_m_lMaxHp > _oldMaxHp) {
			this._m_lHp += _m_lMaxHp - _oldMaxHp;
		} else {
			this._m_lHp = System.Math.Min(_m_lMaxHp, _m_lHp);
		}
		_m_sLogic.ExcuteValueChange(EWCGValueType.MAX_HP, _m_lMaxHp);
		_m_sLogic.ExcuteValueChange(EWCGValueType.HP, _m_lHp);
	}

	private void OnMaxSpPropertyChange() {
		var _oldMaxSp = _m_lMaxSp;
		_m_lMaxSp = _m_sLogic.GetProperty(EWCGPropertyType.SP) * (1 + _m_sLogic.GetProperty(EWCGPropertyType.SP_PER) / 10000f);
		// Unlike HP, a higher max SP leaves current SP as it was.
		if (_m_lMaxSp < _oldMaxSp) {
			this._m_lSp = System.Math.Min(_m_lMaxSp, _m_lSp);
		}
		// The new maximum is reported before the current value.
		_m_sLogic.ExcuteValueChange(EWCGValueType.MAX_SP, _m_lMaxSp);
		_m_sLogic.ExcuteValueChange(EWCGValueType.SP, _m_lSp);
	}


	public void AddHp(float _value) {
		_m_lHp = System.Math.Min(_m_lMaxHp, _m_lHp + _value);
		_m_sLogic.ExcuteValueChange(EWCGValueType.HP, _m_lHp);
	}

	public void RemoveHp(float _value) {
		_m_lHp = System.Math.Max(0, _m_lHp - _value);
		_m_sLogic.ExcuteValueChange(EWCGValueType.HP, _m_lHp);
	}

	public void SetHp(float _value) {
		_value = System.Math.Min(_m_lMaxHp, _value);
		_value = System.Math.Max(0, _value);
		_m_lHp = _value;
		_m_sLogic.ExcuteValueChange(EWCGValueType.HP, _m_lHp);
	}

	public void AddSp(float _value) {
		_m_lSp = System.Math.Min(_m_lMaxSp, _m_lSp + _value);
		_m_sLogic.ExcuteValueChange(EWCGValueType.SP, _m_lSp);
	}

	public void RemoveSp(float _value) {
		_m_lSp = System.Math.Max(0, _m_lSp - _value);
		_m_sLogic.ExcuteValueChange(EWCGValueType.SP, _m_lSp);
	}

	public void SetSp(float _value) {
		_value = System.Math.Min(_m_lMaxSp, _value);
		_value = System.Math.Max(0, _value);
		_m_lSp = _value;
		_m_sLogic.ExcuteValueChange(EWCGValueType.SP, _m_lSp);
	}

}
