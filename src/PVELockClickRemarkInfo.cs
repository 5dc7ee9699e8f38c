/*
 * Persists one flag under client data type PVE_NEW_CHAPTER_LOCK_CLICK, serialised as a single
 * byte; SetHasNew and SetClickNew change it and save immediately.
 */
using UnityEngine;

public class PVELockClickRemarkInfo : _AWCGRemarkInfo
{
	private bool _m_hasNew;

	public PVELockClickRemarkInfo()
		: base(EWCGClientDataType.PVE_NEW_CHAPTER_LOCK_CLICK)
	{
		_m_hasNew = false;
	}

	public bool HasNew
	{
		get
		{
			return _m_hasNew;
		}
	}

	override protected byte[] _makeData()
	{
		byte[] resultArr = new byte[1];

		if (_m_hasNew)
		{
			resultArr[0] = 1;
		}
		else
		{
			resultArr[0] = 0;
		}

		return resultArr;
	}

	override protected void _readData(byte[] _data)
	{
		if (_data == null)
		{
			return;
		}

		if (_data.Length < 1)
		{
			return;
		}

		// Any non-zero byte reads as true; null or empty data leaves the flag at its current
		// value.
		_m_hasNew = _data[0] == 0 ? false : true;
	}

	public void SetHasNew()
	{
		_m_hasNew = true;
		saveData();
	}

	public void SetClickNew() 
	{
		_m_hasNew = false;
		saveData();
	}
}
