using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Small map helpers shared by the DL* path finding and the battle map.
/// </summary>
public class DLCommon
{
	/// <summary>
	/// A world value to its map cell, rounded to the nearest cell.
	/// </summary>
	static public int toInt(float _value)
	{
		return Mathf.RoundToInt(_value);
	}

	/// <summary>
	/// Even-odd test of the point against a closed ring of corners (the last one equal to the first).
	/// </summary>
	static public bool checkPointInPolygon(DLMapPos _pos, List<DLMapPos> _polygon)
	{
		bool inside = false;
		for (int i = 0, j = _polygon.Count - 1; i < _polygon.Count; j = i++)
		{
			DLMapPos a = _polygon[i];
			DLMapPos b = _polygon[j];
			if ((a.z > _pos.z) != (b.z > _pos.z)
				&& _pos.x < (float)(b.x - a.x) * (_pos.z - a.z) / (b.z - a.z) + a.x)
			{
				inside = !inside;
			}
		}
		return inside;
	}
}
