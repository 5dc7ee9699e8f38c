using System;

/// <summary>
/// Straight lines over the map cells (Bresenham): the cells a line crosses, and whether a unit can
/// walk or see along it.
/// </summary>
public class DLPathLineCheckCommonFun
{
	/// <summary>
	/// Calls _step for each cell after the start up to the end, with the cell before it; stops when
	/// _step answers false. Returns false if it was stopped.
	/// </summary>
	static protected bool _walkLine(int _x0, int _z0, int _x1, int _z1, Func<int, int, int, int, bool> _step)
	{
		int dx = Math.Abs(_x1 - _x0);
		int dz = -Math.Abs(_z1 - _z0);
		int sx = _x0 < _x1 ? 1 : -1;
		int sz = _z0 < _z1 ? 1 : -1;
		int err = dx + dz;
		int x = _x0;
		int z = _z0;
		while (x != _x1 || z != _z1)
		{
			int preX = x;
			int preZ = z;
			int e2 = 2 * err;
			if (e2 >= dz)
			{
				err += dz;
				x += sx;
			}
			if (e2 <= dx)
			{
				err += dx;
				z += sz;
			}
			if (!_step(preX, preZ, x, z))
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// Fills _res with the cells from start to end, ending early on the first cell within _reachDis
	/// of the end.
	/// </summary>
	static public void getLinePath(DLMapPos _startPoint, DLMapPos _endPoint, DLAStarRes _res, float _reachDis)
	{
		float reachDisSqr = _reachDis * _reachDis;
		_res.addResPoint(_startPoint.x, _startPoint.z);
		if (DLMapPos.SqrDistance(_startPoint, _endPoint) <= reachDisSqr)
		{
			return;
		}
		_walkLine(_startPoint.x, _startPoint.z, _endPoint.x, _endPoint.z, (_preX, _preZ, _x, _z) =>
		{
			_res.addResPoint(_x, _z);
			return DLMapPos.SqrDistance(_x, _z, _endPoint.x, _endPoint.z) > reachDisSqr;
		});
	}

	/// <summary>
	/// True when every cell of the line, up to the first within _reachDis of the end, can be entered
	/// from the cell before it.
	/// </summary>
	static public bool lineWalkable(DLMapPos _startPoint, DLMapPos _endPoint, _IDLBasicMapData _map, float _reachDis, int _weight, EWCGMoveType _moveType, bool _ignoreCollide)
	{
		float reachDisSqr = _reachDis * _reachDis;
		bool walkable = true;
		_walkLine(_startPoint.x, _startPoint.z, _endPoint.x, _endPoint.z, (_preX, _preZ, _x, _z) =>
		{
			if (!_map.walkable(_x, _z, _map.getPointHeight(_preX, _preZ), _weight, _moveType, _ignoreCollide))
			{
				walkable = false;
				return false;
			}
			return DLMapPos.SqrDistance(_x, _z, _endPoint.x, _endPoint.z) > reachDisSqr;
		});
		return walkable;
	}

	/// <summary>
	/// True when nothing on the line between the two cells blocks the view.
	/// </summary>
	static public bool lineVisable(int _startX, int _startZ, int _endX, int _endZ, _IDLBasicMapData _map, EWCGMoveType _moveType)
	{
		return _walkLine(_startX, _startZ, _endX, _endZ, (_preX, _preZ, _x, _z) => _map.viewable(_x, _z, _map.getPointHeight(_preX, _preZ), _moveType));
	}
}
