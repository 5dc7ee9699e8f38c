/*
 * Provides the battle code's 2D position type on the ground plane, plus a small serializable actor
 * id and level record. WCGVector stores only x and z, and conversions from DLMapPos, Vector2 and
 * Vector3 all map onto those two components. Arithmetic operators and most static helpers build
 * new instances, while setValue and a few internal helpers change a vector in place. Static
 * helpers cover distances, dot products, interpolation, length clamping and projection onto a
 * line, and readPosList parses positions from text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using LitJson;

//简化的英雄信息 for mArmyActorInfo
[Serializable]
public class WCGSimpleActorInfo
{
	public long actorID;    //使用的英雄id
	public int actorLevel; //英雄等级


	public WCGSimpleActorInfo ()
	{

	}
}

//坐标类型
[Serializable]
public class WCGVector
{
	public WCGVector ()
	{
		this.x = this.z = 0;
	}

	public WCGVector (float _point)
	{
		this.x = _point;
		this.z = _point;
	}

	/// <summary>
	/// The second argument is stored as z, not y, because the vector lives on the x/z plane.
	/// </summary>
	public WCGVector (float _xPos, float _yPos)
	{
		x = _xPos;
		z = _yPos;
	}

	public WCGVector (DLMapPos _pos)
	{
		x = _pos.x;
		z = _pos.z;
	}

	public WCGVector (WCGVector _pos)
	{
		x = _pos.x;
		z = _pos.z;
	}

	/// <summary>
	/// Vector2.y maps to z.
	/// </summary>
	public WCGVector (Vector2 _pos)
	{
		x = _pos.x;
		z = _pos.y;
	}

	/// <summary>
	/// Vector3.y is discarded, so only x and z are kept.
	/// </summary>
	public WCGVector (Vector3 _pos)
	{
		x = _pos.x;
		z = _pos.z;
	}

	//创建空向量
	public static WCGVector createZero ()
	{
		return new WCGVector (0);
	}

	//创建单位向量 （0,1）
	public static WCGVector createForward ()
	{
		return new WCGVector (0, 1);
	}

	/// <summary>
	/// Setters are private, so outside code changes a vector only through setValue, while the
	/// serialized backing fields let Unity persist both components.
	/// </summary>
	[SerializeField]
	private float _x;

	public float x {
		get {
			return _x;
		}

		private set {
			_x = value;
		}
	}

	[SerializeField]
	private float _z;

	public float z {
		get {
			return _z;
		}

		private set {
			_z = value;
		}
	}

	//标准化
	public WCGVector normalized {
		get {
			return Normalize (this);
		}
	}

	//获取合法的向量值
	public WCGVector getLegalVec ()
	{
		// Casts truncate toward zero, so (2.7, -1.5) becomes (2, -1).
		return new WCGVector ((int)x, (int)z);
	}

	public void setValue (WCGVector _vec)
	{
		// A null argument leaves the vector unchanged.
		if (_vec == null) {
			return;
		}
		x = _vec.x;
		z = _vec.z;
	}

	public void setValue (DLMapPos _pos)
	{
		if (ReferenceEquals (null, _pos)) {
			return;
		}
		x = _pos.x;
		z = _pos.z;
	}

	public void setValue (float _x, float _y)
	{
		x = _x;
		z = _y;
	}

	public static WCGVector operator - (WCGVector lhs, WCGVector rhs)
	{
		return new WCGVector (lhs.x - rhs.x, lhs.z - rhs.z);
	}

	public static WCGVector operator - (WCGVector lhs, DLMapPos rhs)
	{
		return new WCGVector (lhs.x - rhs.x, lhs.z - rhs.z);
	}

	public static WCGVector operator + (WCGVector lhs, WCGVector rhs)
	{
		return new WCGVector (lhs.x + rhs.x, lhs.z + rhs.z);
	}

	public static WCGVector operator * (WCGVector lhs, float rhs)
	{
		return new WCGVector (lhs.x * rhs, lhs.z * rhs);
	}

	public static WCGVector operator / (WCGVector lhs, float rhs)
	{
		return new WCGVector (lhs.x / rhs, lhs.z / rhs);
	}

	//向量单位化
	public static WCGVector Normalize (WCGVector _vector)
	{
		// The magnitude is computed in float. For a zero vector, scale is 0 and both components
		// become NaN (0/0).
		float scale = (float)Mathf.Sqrt (_vector.x * _vector.x + _vector.z * _vector.z);
		return new WCGVector (_vector.x / scale, _vector.z / scale);
	}

	public static WCGVector Normalize (DLMapPos _vector)
	{
		float scale = (float)Mathf.Sqrt (_vector.x * _vector.x + _vector.z * _vector.z);
		return new WCGVector (_vector.x / scale, _vector.z / scale);
	}

	//插值运算
	public static WCGVector Percent (WCGVector _begin, WCGVector _end, float _percent)
	{
		// Clamping keeps the result on the segment, with no extrapolation. Example: begin (0,0),
		// end (4,2) and 0.5 give (2,1), while 1.5 is clamped to 1 and gives (4,2).
		_percent = Mathf.Clamp01 (_percent);
		return new WCGVector (_begin.x + (_end.x - _begin.x) * _percent, _begin.z + (_end.z - _begin.z) * _percent);
	}

	public static WCGVector Percent (DLMapPos _begin, DLMapPos _end, float _percent)
	{
		_percent = Mathf.Clamp01 (_percent);
		return new WCGVector (_begin.x + (_end.x - _begin.x) * _percent, _begin.z + (_end.z - _begin.z) * _percent);
	}

	public static WCGVector Percent (WCGVector _begin, DLMapPos _end, float _percent)
	{
		_percent = Mathf.Clamp01 (_percent);
		return new WCGVector (_begin.x + (_end.x - _begin.x) * _percent, _begin.z + (_end.z - _begin.z) * _percent);
	}

	//求向量的大小
	public static float Distance (WCGVector _vec)
	{
		return (float)Mathf.Sqrt (_vec.x * _vec.x + _vec.z * _vec.z);
	}

	//求两个向量之间的距离
	public static float Distance (WCGVector _begin, WCGVector _end)
	{
		return (float)Mathf.Sqrt ((_begin.x - _end.x) * (_begin.x - _end.x) + (_begin.z - _end.z) * (_begin.z - _end.z));
	}

	public static float Distance (DLMapPos _begin, WCGVector _end)
	{
		return (float)Mathf.Sqrt ((_begin.x - _end.x) * (_begin.x - _end.x) + (_begin.z - _end.z) * (_begin.z - _end.z));
	}

	//Vector3和CGVecotrt距离计算
	public static float Distance (Vector3 _begin, WCGVector _end)
	{
		// Vector3.y is ignored, so only the offset on the ground plane counts.
		return Mathf.Sqrt ((_begin.x - _end.x) * (_begin.x - _end.x) + (_begin.z - _end.z) * (_begin.z - _end.z));
	}

	//求向量的大小
	public static float SqrDistance (WCGVector _vec)
	{
		// Squared variants skip the square root, for comparing against squared radii as
		// ClampMagnitude does.
		return (float)(_vec.x * _vec.x + _vec.z * _vec.z);
	}

	//求两个向量之间的距离
	public static float SqrDistance (WCGVector _begin, WCGVector _end)
	{
		return (float)((_begin.x - _end.x) * (_begin.x - _end.x) + (_begin.z - _end.z) * (_begin.z - _end.z));
	}

	public static float SqrDistance (DLMapPos _begin, WCGVector _end)
	{
		return (float)((_begin.x - _end.x) * (_begin.x - _end.x) + (_begin.z - _end.z) * (_begin.z - _end.z));
	}

	//Vector3和CGVecotrt距离计算
	public static float SqrDistance (Vector3 _begin, WCGVector _end)
	{
		return (float)((_begin.x - _end.x) * (_begin.x - _end.x) + (_begin.z - _end.z) * (_begin.z - _end.z));
	}

	public static float SqrDistance (float _srcX, float _srcY, float _destX, float _destY)
	{
		return (float)((_srcX - _destX) * (_srcX - _destX) + (_srcY - _destY) * (_srcY - _destY));
	}

	//计算向量之间的点积
	public static float Dot (WCGVector _pointA, WCGVector _pointB)
	{
		return _pointA.x * _pointB.x + _pointA.z * _pointB.z;
	}

	public static float Dot (WCGVector _pointA, DLMapPos _pointB)
	{
		return _pointA.x * _pointB.x + _pointA.z * _pointB.z;
	}

	public static float Dot (DLMapPos _pointA, DLMapPos _pointB)
	{
		return _pointA.x * _pointB.x + _pointA.z * _pointB.z;
	}

	//计算两个点连成的直线上的投影点
	//pointA和pointB是两个点构成静止不动的直线，crossPoint为动点
	public static WCGVector CrossPoint (WCGVector _pointA, WCGVector _pointB, WCGVector _crossPoint)
	{
		return CrossPoint (_pointA.x, _pointA.z, _pointB.x, _pointB.z, _crossPoint.x, _crossPoint.z);
	}

	public static WCGVector CrossPoint (DLMapPos _pointA, DLMapPos _pointB, WCGVector _crossPoint)
	{
		return CrossPoint ((float)_pointA.x, (float)_pointA.z, (float)_pointB.x, (float)_pointB.z, _crossPoint.x, _crossPoint.z);
	}

	public static WCGVector CrossPoint (WCGVector _pointA, WCGVector _pointB, DLMapPos _crossPoint)
	{
		return CrossPoint (_pointA.x, _pointA.z, _pointB.x, _pointB.z, (float)_crossPoint.x, (float)_crossPoint.z);
	}

	public static WCGVector CrossPoint (DLMapPos _pointA, WCGVector _pointB, DLMapPos _crossPoint)
	{
		return CrossPoint ((float)_pointA.x, (float)_pointA.z, _pointB.x, _pointB.z, (float)_crossPoint.x, (float)_crossPoint.z);
	}

	public static WCGVector CrossPoint (DLMapPos _pointA, DLMapPos _pointB, DLMapPos _crossPoint)
	{
		return CrossPoint ((float)_pointA.x, (float)_pointA.z, (float)_pointB.x, (float)_pointB.z, (float)_crossPoint.x, (float)_crossPoint.z);
	}

	/// <summary>
	/// Projects (cx,cy) onto the line through A and B. Vertical and horizontal lines are handled
	/// first, since the slope k1 would be infinite or k2 = -1/k1 would divide by zero. Otherwise
	/// the perpendicular through C with slope k2 is intersected with the line. Example: A(0,0),
	/// B(2,2), C(2,0) give k1 = 1 and k2 = -1, so x = (2 - 4) / -2 = 1 and z = 1, which yields
	/// (1,1).
	/// </summary>
	public static WCGVector CrossPoint (float _ax, float _ay, float _bx, float _by, float _cx, float _cy)
	{
		WCGVector point = new WCGVector ();
		if (_bx == _ax) {
			point.x = _bx;
			point.z = _cy;
			return point;
		}
		if (_by == _ay) {
			point.x = _cx;
			point.z = _by;
			return point;
		}

		float k1 = (_by - _ay) / (_bx - _ax);
		float k2 = -1 / k1;

		// Solves k1(x - bx) + by = k2(x - cx) + cy for x, then puts x back into the first line to
		// get z.
		point.x = ((_by - _cy) - (k1 * _bx - k2 * _cx)) / (k2 - k1);
		point.z = k1 * (point.x - _bx) + _by;

		return point;
	}

	//按照一定长度百分比缩放向量
	public static WCGVector ClampMagnitude (WCGVector _vec, float _length)
	{
		// Squared lengths are compared to avoid a root. When the vector already fits, the same
		// instance is returned rather than a copy, so later changes to the result also change the
		// argument. Example: (3,4) with length 2 becomes (1.2,1.6).
		if (SqrDistance (_vec) <= _length * _length) {
			return _vec;
		}
		WCGVector result = _vec.normalized;
		result.x *= _length;
		result.z *= _length;
		return result;
	}

	//求一点到一条直线的距离的平方
	public static float SqrPointToLine (WCGVector _pointA, WCGVector _pointB, WCGVector _crossPoint)
	{
		// Vertical and horizontal lines are measured directly along one axis, which avoids an
		// infinite slope.
		if (_pointA.x == _pointB.x) {
			float distance = Mathf.Abs (_crossPoint.x - _pointA.x);
			return distance * distance;
		}
		if (_pointA.z == _pointB.z) {
			float distance = Mathf.Abs (_crossPoint.z - _pointA.z);
			return distance * distance;
		}

		// Writes the line as z = kx + b. The value ct = kx - z + b is the signed vertical offset,
		// and ct²/(k²+1) is the squared perpendicular distance. Example: A(0,0), B(2,2), C(2,0)
		// give k = 1, b = 0 and ct = 2, so the result is 2.
		float k = (_pointB.z - _pointA.z) / (_pointB.x - _pointA.x);
		float b = (_pointB.x * _pointA.z - _pointA.x * _pointB.z) / (_pointB.x - _pointA.x);
	
		float ct = k * _crossPoint.x - _crossPoint.z + b;

		return ct * ct / (k * k + 1);
	}

	//求一点到一条直线的距离
	public static float PointToLine (WCGVector _pointA, WCGVector _pointB, WCGVector _crossPoint)
	{
		if (_pointA.x == _pointB.x) {
			return Mathf.Abs (_crossPoint.x - _pointA.x);
		}
		if (_pointA.z == _pointB.z) {
			return Mathf.Abs (_crossPoint.z - _pointA.z);
		}

		// Uses the same line form as SqrPointToLine, with the square root moved into the
		// denominator.
		float k = (_pointB.z - _pointA.z) / (_pointB.x - _pointA.x);
		float b = (_pointB.x * _pointA.z - _pointA.x * _pointB.z) / (_pointB.x - _pointA.x);
	
		float ct = k * _crossPoint.x - _crossPoint.z + b;

		// This branch drops the sign of ct, which is positive when the point lies below the line.
		// The axis-aligned branches return Abs values.
		return Mathf.Abs (ct) / Mathf.Sqrt (k * k + 1);
	}

	public override string ToString ()
	{
		return string.Format ("({0},{1})", x, z);
	}

	public DLMapPos ToMapPos ()
	{
		return new DLMapPos (DLCommon.toInt (x), DLCommon.toInt (z));
	}

	public Vector3 ToVector3 (_IDLBasicMapData _map)
	{
		// Height is sampled at truncated integer coordinates and scaled by 0.01 into the y
		// component.
		return new Vector3 (x, _map.getPointHeight ((int)x, (int)z) * 0.01f, z);
	}

	public Vector3 ToVector3 (float _y = 0)
	{
		return new Vector3 (x, _y, z);
	}

	public Vector2 ToVector2 ()
	{
		return new Vector2 (x, z);
	}

	public static List<WCGVector> readPosList (string _str)
	{
		List<WCGVector> list = new List<WCGVector> ();
		// Input is semicolon-separated "x:z" pairs. Empty entries are skipped, entries with fewer
		// than two parts are logged and skipped, extra parts are ignored, and float.Parse throws
		// on non-numeric text. Example: "1:2;;3:4" yields (1,2) and (3,4).
		string[] vecInfos = _str.Split (';');
		foreach (string vecInfo in vecInfos) {
			if (string.IsNullOrEmpty (vecInfo)) {
				continue;
			}
			string[] posStr = vecInfo.Split (':');
			if (posStr.Length < 2) {
				Debug.LogError ("read property info err! : " + vecInfo);
				continue;
			}
			list.Add (new WCGVector (float.Parse (posStr [0]), float.Parse (posStr [1])));
		}
		return list;
	}

	public override bool Equals (object obj)
	{
		if (obj == null || !(obj is WCGVector)) {
			return false;
		}

		WCGVector vec = (WCGVector)obj;

		// Compares both components with exact float equality and applies no tolerance.
		return this.x == vec.x && this.z == vec.z;
	}

	public override int GetHashCode ()
	{
		return base.GetHashCode ();
	}
}
