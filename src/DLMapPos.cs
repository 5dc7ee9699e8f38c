/*
 * Holds a ground cell as two integers and converts between it, WCGVector, Unity's Vector3 and map
 * heights. Float inputs go through DLCommon.toInt, and a height is never stored, only read from an
 * _IDLBasicMapData when a Vector3 is built. Equality is by value through isEqual, which Equals
 * also uses; == is not overloaded, so it still compares references.
 */
using System;
using UnityEngine;

/// <summary>
/// A cell of the battle map: integer x and z on the ground plane (y is the height, read from the
/// map). The integer twin of WCGVector.
/// </summary>
[Serializable]
public class DLMapPos
{
	public int x;
	public int z;

	public DLMapPos()
	{
		x = z = 0;
	}

	public DLMapPos(int _x, int _z)
	{
		x = _x;
		z = _z;
	}

	public DLMapPos(float _x, float _z)
	{
		x = DLCommon.toInt(_x);
		z = DLCommon.toInt(_z);
	}

	public DLMapPos(DLMapPos _pos)
	{
		set(_pos);
	}

	public DLMapPos(WCGVector _pos)
	{
		x = DLCommon.toInt(_pos.x);
		z = DLCommon.toInt(_pos.z);
	}

	public DLMapPos(Vector3 _pos)
	{
		x = DLCommon.toInt(_pos.x);
		z = DLCommon.toInt(_pos.z);
	}

	/// <summary>
	/// Each read returns a new object, so changing the result never alters a shared zero, and
	/// createZero behaves the same.
	/// </summary>
	static public DLMapPos zero { get { return new DLMapPos(); } }

	static public DLMapPos createZero { get { return new DLMapPos(); } }

	public void set(DLMapPos _pos)
	{
		// A null source leaves x and z unchanged instead of throwing.
		if (ReferenceEquals(null, _pos))
		{
			return;
		}
		x = _pos.x;
		z = _pos.z;
	}

	public void set(int _x, int _z)
	{
		x = _x;
		z = _z;
	}

	public void setValue(DLMapPos _pos)
	{
		set(_pos);
	}

	public void setValue(int _x, int _z)
	{
		set(_x, _z);
	}

	public bool equals(DLMapPos _pos)
	{
		return isEqual(this, _pos);
	}

	public bool equals(int _x, int _z)
	{
		return x == _x && z == _z;
	}

	static public bool isEqual(DLMapPos _a, DLMapPos _b)
	{
		// The same reference, including both null, counts as equal, exactly one null as unequal,
		// and otherwise x and z are compared.
		if (ReferenceEquals(_a, _b))
		{
			return true;
		}
		if (ReferenceEquals(null, _a) || ReferenceEquals(null, _b))
		{
			return false;
		}
		return _a.x == _b.x && _a.z == _b.z;
	}

	public static DLMapPos operator -(DLMapPos lhs, DLMapPos rhs)
	{
		return new DLMapPos(lhs.x - rhs.x, lhs.z - rhs.z);
	}

	public static DLMapPos operator +(DLMapPos lhs, DLMapPos rhs)
	{
		return new DLMapPos(lhs.x + rhs.x, lhs.z + rhs.z);
	}

	public static WCGVector operator -(DLMapPos lhs, WCGVector rhs)
	{
		return new WCGVector(lhs.x - rhs.x, lhs.z - rhs.z);
	}

	public static WCGVector operator +(DLMapPos lhs, WCGVector rhs)
	{
		return new WCGVector(lhs.x + rhs.x, lhs.z + rhs.z);
	}

	//标准化
	public WCGVector normalized
	{
		get
		{
			return WCGVector.Normalize(this);
		}
	}

	//求向量的大小
	public static float Distance(DLMapPos _vec)
	{
		return Mathf.Sqrt(SqrDistance(_vec));
	}

	//求两个点之间的距离
	public static float Distance(DLMapPos _begin, DLMapPos _end)
	{
		return Mathf.Sqrt(SqrDistance(_begin, _end));
	}

	/// <summary>
	/// The squared length stays in integers, so callers can compare distances without a square
	/// root; for (3,4) it gives 25, and Distance gives 5.
	/// </summary>
	public static int SqrDistance(DLMapPos _vec)
	{
		return _vec.x * _vec.x + _vec.z * _vec.z;
	}

	public static int SqrDistance(DLMapPos _begin, DLMapPos _end)
	{
		return SqrDistance(_begin.x, _begin.z, _end.x, _end.z);
	}

	public static int SqrDistance(int _srcX, int _srcZ, int _destX, int _destZ)
	{
		return (_srcX - _destX) * (_srcX - _destX) + (_srcZ - _destZ) * (_srcZ - _destZ);
	}

	//地面上到视图位置的距离
	public static float Distance(DLMapPos _begin, Vector3 _end)
	{
		return Mathf.Sqrt((_begin.x - _end.x) * (_begin.x - _end.x) + (_begin.z - _end.z) * (_begin.z - _end.z));
	}

	//视图位置插值, 高度取地图上的高度
	public static Vector3 Percent(Vector3 _begin, DLMapPos _end, float _percent, _IDLBasicMapData _map)
	{
		// The percent is clamped to 0..1, so 1.5 acts as 1 and lands on the end cell. x and z are
		// blended, and the height comes from the map at the blended point, with the end cell
		// passed as well.
		_percent = Mathf.Clamp01(_percent);
		float x = _begin.x + (_end.x - _begin.x) * _percent;
		float z = _begin.z + (_end.z - _begin.z) * _percent;
		return new Vector3(x, _map.getPosHeight(x, z, _end.x, _end.z), z);
	}

	public WCGVector ToVector()
	{
		return new WCGVector(this);
	}

	public Vector3 ToVector3(_IDLBasicMapData _map)
	{
		return new Vector3(x, _map.getPointHeight(x, z) * 0.01f, z);
	}

	public Vector3 ToVector3(float _y = 0)
	{
		return new Vector3(x, _y, z);
	}

	public override string ToString()
	{
		return string.Format("({0},{1})", x, z);
	}

	public override bool Equals(object obj)
	{
		return isEqual(this, obj as DLMapPos);
	}

	/// <summary>
	/// Hashes the same x and z that Equals compares, so equal cells hash alike.
	/// </summary>
	public override int GetHashCode()
	{
		return DLAStarCommonFun.mergeShortNum(x, z);
	}
}
