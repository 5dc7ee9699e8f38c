/*
 * A pooled pair of variable type and float value. Reset sets it to NONE and zero, and copying from
 * null leaves it unchanged.
 */
using UnityEngine;


public class WCGEffectVariableObj
{
	public WCGEffectVariableObj()
	{
	}

	public void setInfo(EWCGEffectVariableType _type, float _value)
	{
		this.type = _type;
		this.value = _value;
	}

	public void setInfo(WCGEffectVariableObj _obj)
	{
		if (_obj == null)
		{
			return;
		}
		this.type = _obj.type;
		this.value = _obj.value;
	}

	public void reset()
	{
		this.type = EWCGEffectVariableType.NONE;
		this.value = 0f;
	}

	public EWCGEffectVariableType type;

	public float value;
}
