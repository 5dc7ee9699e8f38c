/*
 * Holds a list of typed float variables for an effect, taking entries from and returning them to
 * the WCGEffectVariableObjCache pool. It copies other instances, looks values up by type and
 * writes itself to or reads itself from a protocol buffer.
 */
using System;
using System.Collections.Generic;
using ALBasicProtocolPack;
using UnityEngine;


public class WCGEffectVariableInfo
{
	public WCGEffectVariableInfo()
	{
		this._m_lObjList = new List<WCGEffectVariableObj>();
	}

	public void addObj(EWCGEffectVariableType _type, float _value)
	{
		WCGEffectVariableObj obj = WCGSingleton<WCGEffectVariableObjCache>.instance.popItem();
		obj.setInfo(_type, _value);
		this._m_lObjList.Add(obj);
	}

	public void addInfo(WCGEffectVariableObj _obj)
	{
		WCGEffectVariableObj obj = WCGSingleton<WCGEffectVariableObjCache>.instance.popItem();
		obj.setInfo(_obj);
		this._m_lObjList.Add(obj);
	}

	/// <summary>
	/// Entries are appended as fresh pooled copies, so existing entries stay and the two instances
	/// never share objects.
	/// </summary>
	public void setInfo(WCGEffectVariableInfo _variableInfo)
	{
		if (_variableInfo == null)
		{
			return;
		}
		for (int i = 0; i < _variableInfo._m_lObjList.Count; i++)
		{
			this.addInfo(_variableInfo._m_lObjList[i]);
		}
	}

	/// <summary>
	/// Lookup is linear and the first entry of a type wins; a missing type reads as 0.
	/// </summary>
	public float getValue(EWCGEffectVariableType _type)
	{
		for (int i = 0; i < this._m_lObjList.Count; i++)
		{
			if (this._m_lObjList[i].type == _type)
			{
				return this._m_lObjList[i].value;
			}
		}
		return 0f;
	}

	public void reset()
	{
		for (int i = 0; i < this._m_lObjList.Count; i++)
		{
			WCGSingleton<WCGEffectVariableObjCache>.instance.pushBackCacheItem(this._m_lObjList[i]);
		}
		this._m_lObjList.Clear();
	}

	/// <summary>
	/// Matches toBuffer's byte count: a 2-byte count plus 2 bytes of type and 4 of float per entry,
	/// so three entries give 20.
	/// </summary>
	public int getSize()
	{
		if (this._m_lObjList.Count <= 0)
		{
			return 2;
		}
		return 2 + this._m_lObjList.Count * 6;
	}

	public void toBuffer(ALProtocolBuf _buf)
	{
		_buf.putShort((short)this._m_lObjList.Count);
		if (this._m_lObjList.Count <= 0)
		{
			return;
		}
		for (int i = 0; i < this._m_lObjList.Count; i++)
		{
			_buf.putShort((short)this._m_lObjList[i].type);
			_buf.putFloat(this._m_lObjList[i].value);
		}
	}

	public static WCGEffectVariableInfo fromBuffer(ALProtocolBuf _buf)
	{
		short count = _buf.getShort();
		// An empty record reads back as null, not as an empty pooled instance.
		if (count <= 0)
		{
			return null;
		}
		WCGEffectVariableInfo info = WCGSingleton<WCGEffectVariableCache>.instance.popItem();
		for (int i = 0; i < (int)count; i++)
		{
			info.addObj((EWCGEffectVariableType)_buf.getShort(), _buf.getFloat());
		}
		return info;
	}

	private List<WCGEffectVariableObj> _m_lObjList;
}
