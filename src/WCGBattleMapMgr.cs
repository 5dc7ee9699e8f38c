/*
 * Holds the battle grid for one map and answers spatial questions about it. Init reads the terrain
 * into a flat array of WCGPointInfo cells, adds each cell to every area whose shape contains it,
 * and links path segments into chains per group; Clear releases them again. Placement searches
 * (CreateAble, BuildAble) combine footprint checks on cells with group-area checks. Occupancy and
 * vision go through EnterPoint/LeavePoint and the view methods, which adjust per-cell counts,
 * while WCGArea turns ownership changes into vision over its own points. Heights, walkability and
 * visibility reach the path and line-of-sight helpers through the _IDLBasicMapData members.
 */
using System.Collections.Generic;
using UnityEngine;

public class WCGBattleMapMgr : _IDLBasicMapData
{
	WCGBattleMgr _m_sBattleMgr;
	int _m_iWidth;
	int _m_iHeight;
	/// <summary>
	/// Grid cells stored by column: cell (x, y) sits at x * height + y. With width 4 and height 3,
	/// cell (2, 1) is at index 7.
	/// </summary>
	WCGPointInfo[] _m_arrPathPoint;

	/// <summary>
	/// Path segments of every group in map order; Init appends to it without clearing, so segments
	/// from an earlier Init remain unless Clear has run.
	/// </summary>
	List<WCGSegmentInfo> _m_lPathList = new List<WCGSegmentInfo>();

	DLMapPos _m_vCenterPos;
	List<WCGArea> _m_lAreaList = new List<WCGArea>();
	/// <summary>
	/// Scratch list reused by GetGroupAreaList, so its contents change on every call.
	/// </summary>
	List<WCGArea> _m_lTempAreaList = new List<WCGArea>();

	public WCGBattleMapMgr() { }
	public DLMapPos CenterPos { get { return _m_vCenterPos; } }
	public WCGBattleMgr BattleMgr { get { return _m_sBattleMgr; } }

	/// <summary>
	/// The field of view is sized first and areas are built before the cell loop, because each new
	/// cell is tested against the full area list as it is created.
	/// </summary>
	public void Init(WCGBattleMgr _mgr, WCGSOTerrain _terrain)
	{
		_m_sBattleMgr = _mgr;
		_m_iWidth = _terrain.width;
		_m_iHeight = _terrain.height;
		WCGFieldOfViewMgr.instance.Init(_m_iWidth, _m_iHeight);

		short[,] _mapData = _terrain.makeMapData();
		WCGPointInfo.G_RefreshSetting();
		WCGSingleton<WCGGame>.instance.mainCamera.fogMono.setFogMask(WCGFieldOfViewMgr.instance.texture);

		_m_lAreaList.Clear();
		for (int i = 0; i < _mgr.MapRef.areaList.Count; ++i)
		{
			// Areas keep the order of the map's area list, which decides which area GetBelongArea
			// returns first for a cell in several areas.
			_m_lAreaList.Add(new WCGArea(this, _mgr.MapRef.areaList[i]));
		}
		_m_arrPathPoint = new WCGPointInfo[_m_iWidth * _m_iHeight];
		for (int i = 0; i < _m_iWidth; ++i)
		{
			for (int j = 0; j < _m_iHeight; ++j)
			{
				WCGPointInfo _point = new WCGPointInfo(i, j, _mapData[i, j]);
				_m_arrPathPoint[i * _m_iHeight + j] = _point;
				WCGArea _area = null;
				// The loop does not stop at the first match, so a cell inside overlapping areas is
				// added to each of them.
				for (int m = 0; m < _m_lAreaList.Count; ++m)
				{
					_area = _m_lAreaList[m];
					if (_area.isPointInArea(_point.Pos))
					{
						_area.addPoint(_point);
					}
				}
			}
		}
		// The ownership field starts at the int default 0, and setBelongGroup ignores an unchanged
		// id, so an area whose groupId is 0 keeps group 0 and no team here.
		for (int i = 0; i < _m_lAreaList.Count; ++i)
		{
			_m_lAreaList[i].setBelongGroup(_m_lAreaList[i].AreaObj.groupId);
		}
		_m_vCenterPos = new DLMapPos(_m_iWidth / 2, _m_iHeight / 2);

		WCGPointObj _pointA = null;
		WCGPointObj _pointB = null;
		for (int i = 0; i < _mgr.MapRef.segmentList.Count; ++i)
		{
			WCGSegmentObj _segementObj = _mgr.MapRef.segmentList[i];
			_pointA = _mgr.MapRef.getPoint(_segementObj.point_id);
			// A missing point is only logged; the segment is still built, with that end left null.
			if (_pointA == null)
			{
				Debug.LogError("Can not find point: " + _segementObj.point_id + " for map: " + _mgr.MapRef.mapId);
			}
			_pointB = _mgr.MapRef.getPoint(_segementObj.next_point_id);
			if (_pointB == null)
			{
				Debug.LogError("Can not find point: " + _segementObj.next_point_id + " for map: " + _mgr.MapRef.mapId);
			}
			WCGSegmentInfo _segmentInfo = new WCGSegmentInfo(_segementObj, _pointA, _pointB);
			_m_lPathList.Add(_segmentInfo);
		}
		// Links each segment to the first segment of the same group that starts where this one
		// ends, giving one chain per group; the break means only the first match is linked.
		for (int i = 0; i < _m_lPathList.Count; ++i)
		{
			WCGSegmentInfo _cur_segment = _m_lPathList[i];
			for (int j = 0; j < _m_lPathList.Count; ++j)
			{
				WCGSegmentInfo _other_segment = _m_lPathList[j];
				if (_cur_segment.segmentObj.next_point_id == _other_segment.segmentObj.point_id
				    && _cur_segment.segmentObj.groupId == _other_segment.segmentObj.groupId)
				{
					if (_cur_segment.nextSegment != null)
					{
						Debug.LogError("不能有分叉路口, 一个阵营一个点的下一个点唯一");
					}
					_cur_segment.SetNextSegment(_other_segment);
					break;
				}
			}
		}
	}

	public void resetAllView()
	{
		if (_m_arrPathPoint == null)
		{
			return;
		}

		for (int i = 0; i < _m_iWidth; ++i)
		{
			for (int j = 0; j < _m_iHeight; ++j)
			{
				WCGPointInfo point = GetPointInfo(i, j);
				point.reset();
			}
		}
		WCGFieldOfViewMgr.instance.resetFogTexture();
	}

	public void Clear()
	{
		WCGSingleton<WCGGame>.instance.mainCamera.fogMono.resetFogMask();
		_m_arrPathPoint = null;
		_m_lPathList.Clear();
		_m_lAreaList.Clear();
		WCGFieldOfViewMgr.instance.Clear();
	}

	public WCGPointInfo GetPointInfo(DLMapPos _pos) { return GetPointInfo(_pos.x, _pos.z); }
	public WCGPointInfo GetPointInfo(DLAstarPos _pos) { return GetPointInfo(_pos.x, _pos.z); }
	public WCGPointInfo GetPointInfo(int _x, int _y)
	{
		if (_x < 0 || _x >= _m_iWidth || _y < 0 || _y >= _m_iHeight)
		{
			return null;
		}
		return _m_arrPathPoint[_x * _m_iHeight + _y];
	}

	/// <summary>
	/// Searches square rings around the centre, ring i holding cells at Chebyshev distance i, and
	/// returns the first cell whose whole footprint lies in an area open to the group and that is
	/// walkable from the centre's height. For each j from 0 to i the eight mirrored offsets are
	/// tried, so cells near the axes come before the ring's corners. With j = 0 some offsets
	/// coincide and are tested twice; ring 0 tests the centre eight times. On false, _pos holds the
	/// last cell tried.
	/// </summary>
	public bool CreateAble(DLMapPos _centerPos, int _groupId, WCGActorRefObj _actor, int _searchDis, out DLMapPos _pos)
	{
		_pos = new DLMapPos();
		int _centerX = _centerPos.x;
		int _centerY = _centerPos.z;

		WCGPointInfo _center = GetPointInfo(_centerPos);
		if (_center == null)
		{
			return false;
		}
		// Every candidate is judged against the centre cell's height, not its own neighbours'.
		short _height = _center.height;
		for (int i = 0; i <= _searchDis; ++i)
		{
			for (int j = 0; j <= i; ++j)
			{
				_pos.set(_centerX + i, _centerY + j);
				if (InGroupArea(_pos, _groupId, _actor) &&
				    walkable(_pos.x, _pos.z, _height, _actor.weight, _actor.move_type, _actor.ignore_collide))
				{
					return true;
				}

				_pos.set(_centerX + i, _centerY - j);
				if (InGroupArea(_pos, _groupId, _actor) &&
				    walkable(_pos.x, _pos.z, _height, _actor.weight, _actor.move_type, _actor.ignore_collide))
				{
					return true;
				}

				_pos.set(_centerX - i, _centerY + j);
				if (InGroupArea(_pos, _groupId, _actor) &&
				    walkable(_pos.x, _pos.z, _height, _actor.weight, _actor.move_type, _actor.ignore_collide))
				{
					return true;
				}

				_pos.set(_centerX - i, _centerY - j);
				if (InGroupArea(_pos, _groupId, _actor) &&
				    walkable(_pos.x, _pos.z, _height, _actor.weight, _actor.move_type, _actor.ignore_collide))
				{
					return true;
				}

				_pos.set(_centerX + j, _centerY + i);
				if (InGroupArea(_pos, _groupId, _actor) &&
				    walkable(_pos.x, _pos.z, _height, _actor.weight, _actor.move_type, _actor.ignore_collide))
				{
					return true;
				}

				_pos.set(_centerX + j, _centerY - i);
				if (InGroupArea(_pos, _groupId, _actor) &&
				    walkable(_pos.x, _pos.z, _height, _actor.weight, _actor.move_type, _actor.ignore_collide))
				{
					return true;
				}

				_pos.set(_centerX - j, _centerY + i);
				if (InGroupArea(_pos, _groupId, _actor) &&
				    walkable(_pos.x, _pos.z, _height, _actor.weight, _actor.move_type, _actor.ignore_collide))
				{
					return true;
				}

				_pos.set(_centerX - j, _centerY - i);
				if (InGroupArea(_pos, _groupId, _actor) &&
				    walkable(_pos.x, _pos.z, _height, _actor.weight, _actor.move_type, _actor.ignore_collide))
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Same ring order as CreateAble, but each candidate must pass the group-area footprint test
	/// and the Buildable footprint test with its border ring; no centre null check is needed
	/// because Buildable does its own.
	/// </summary>
	public bool BuildAble(DLMapPos _centerPos, int _groupId, WCGActorRefObj _actor, int _searchDis, out DLMapPos _pos)
	{
		_pos = new DLMapPos();
		int _centerX = _centerPos.x;
		int _centerY = _centerPos.z;
		for (int i = 0; i <= _searchDis; ++i)
		{
			for (int j = 0; j <= i; ++j)
			{
				_pos.set(_centerX + i, _centerY + j);
				if (InGroupArea(_pos, _groupId, _actor) && Buildable(_pos, _actor))
				{
					return true;
				}

				_pos.set(_centerX + i, _centerY - j);
				if (InGroupArea(_pos, _groupId, _actor) && Buildable(_pos, _actor))
				{
					return true;
				}

				_pos.set(_centerX - i, _centerY + j);
				if (InGroupArea(_pos, _groupId, _actor) && Buildable(_pos, _actor))
				{
					return true;
				}

				_pos.set(_centerX - i, _centerY - j);
				if (InGroupArea(_pos, _groupId, _actor) && Buildable(_pos, _actor))
				{
					return true;
				}

				_pos.set(_centerX + j, _centerY + i);
				if (InGroupArea(_pos, _groupId, _actor) && Buildable(_pos, _actor))
				{
					return true;
				}

				_pos.set(_centerX + j, _centerY - i);
				if (InGroupArea(_pos, _groupId, _actor) && Buildable(_pos, _actor))
				{
					return true;
				}

				_pos.set(_centerX - j, _centerY + i);
				if (InGroupArea(_pos, _groupId, _actor) && Buildable(_pos, _actor))
				{
					return true;
				}

				_pos.set(_centerX - j, _centerY - i);
				if (InGroupArea(_pos, _groupId, _actor) && Buildable(_pos, _actor))
				{
					return true;
				}
			}
		}
		return false;
	}

	public void EnterPoint(DLMapPos _centerPos, WCGActorLogic _actor)
	{
		if (object.ReferenceEquals(null, _centerPos))
		{
			return;
		}
		EnterPoint(_centerPos.x, _centerPos.z, _actor);
	}

	/// <summary>
	/// The footprint starts half the size before the centre (integer division) and is clamped at 0
	/// by shifting rather than trimming: with x = 1 and width 5, xMin is -1, so cells 0..4 are
	/// taken instead of -1..3. The far edge is clipped at the map size.
	/// </summary>
	public void EnterPoint(int _x, int _z, WCGActorLogic _actor)
	{
		ushort _width = _actor.ActorRef.width;
		ushort _length = _actor.ActorRef.length;
		int _xMin = _x - _width / 2;
		int _yMin = _z - _length / 2;
		int _xStart = Mathf.Max(0, _xMin);
		int _xEnd = Mathf.Min(_m_iWidth, _xStart + _width);
		int _yStart = Mathf.Max(0, _yMin);
		int _yEnd = Mathf.Min(_m_iHeight, _yStart + _length);
		for (int i = _xStart; i < _xEnd; ++i)
		{
			for (int j = _yStart; j < _yEnd; ++j)
			{
				_m_arrPathPoint[i * _m_iHeight + j].occupy(_actor);
			}
		}
		// Position view is refreshed only for actors whose team shares vision with the local team.
		if (!WCGBattleCommon.IsShareView(_actor.BelongTeam.BattleMgr.SelfTeam, _actor.BelongTeam))
		{
			return;
		}
		_actor.PosMechine.refreshPosView();
	}

	public void EnterPointView(int _x, int _z, WCGActorLogic _actor)
	{
		// view_range is in hundredths of a cell: 550 gives 5 cells, anything under 100 gives 0 and
		// nothing is seen.
		int _sightRange = _actor.ActorRef.view_range / 100;
		if (_sightRange <= 0)
		{
			return;
		}
		// The actor's own cell is counted separately before the field of view is expanded around
		// it with the enter flag set.
		enterSeePoint(_x, _z);
		WCGSingleton<WCGBattleMapExpandFieldDealer>.instance.ExpandFieldOfView(this, _x, _z, _sightRange, _actor.ActorRef.move_type, true);
	}

	/// <summary>
	/// Takes the range already in cells, skipping the division by 100 used by the actor overload.
	/// </summary>
	public void EnterPointView(int _x, int _z, int _viewRange, EWCGMoveType _moveType)
	{
		if (_viewRange <= 0)
		{
			return;
		}
		enterSeePoint(_x, _z);
		WCGSingleton<WCGBattleMapExpandFieldDealer>.instance.ExpandFieldOfView(this, _x, _z, _viewRange, _moveType, true);
	}

	public void LeavePoint(DLMapPos _centerPos, WCGActorLogic _actor)
	{
		if (object.ReferenceEquals(null, _centerPos))
		{
			return;
		}
		LeavePoint(_centerPos.x, _centerPos.z, _actor);
	}

	/// <summary>
	/// Must mirror EnterPoint with the same position and actor, since it walks the same clamped
	/// footprint to release the cells occupied there.
	/// </summary>
	public void LeavePoint(int _x, int _z, WCGActorLogic _actor)
	{
		ushort _width = _actor.ActorRef.width;
		ushort _length = _actor.ActorRef.length;
		int _xMin = _x - _width / 2;
		int _yMin = _z - _length / 2;
		int _xStart = Mathf.Max(0, _xMin);
		int _xEnd = Mathf.Min(_m_iWidth, _xStart + _width);
		int _yStart = Mathf.Max(0, _yMin);
		int _yEnd = Mathf.Min(_m_iHeight, _yStart + _length);
		for (int i = _xStart; i < _xEnd; ++i)
		{
			for (int j = _yStart; j < _yEnd; ++j)
			{
				_m_arrPathPoint[i * _m_iHeight + j].leave(_actor);
			}
		}
		if (!WCGBattleCommon.IsShareView(_actor.BelongTeam.BattleMgr.SelfTeam, _actor.BelongTeam))
		{
			return;
		}
		_actor.PosMechine.refreshPosView();
	}

	/// <summary>
	/// Undoes EnterPointView with the same range and move type; see counts are kept per cell, so an
	/// unmatched enter or leave leaves cells visible or hidden.
	/// </summary>
	public void LeavePointView(int _x, int _z, WCGActorLogic _actor)
	{
		int _sightRange = _actor.ActorRef.view_range / 100;
		if (_sightRange <= 0)
		{
			return;
		}
		outSeePoint(_x, _z);
		WCGSingleton<WCGBattleMapExpandFieldDealer>.instance.ExpandFieldOfView(this, _x, _z, _sightRange, _actor.ActorRef.move_type, false);
	}

	public void LeavePointView(int _x, int _z, int _viewRange, EWCGMoveType _moveType)
	{
		if (_viewRange <= 0)
		{
			return;
		}
		outSeePoint(_x, _z);
		WCGSingleton<WCGBattleMapExpandFieldDealer>.instance.ExpandFieldOfView(this, _x, _z, _viewRange, _moveType, false);
	}

	/// <summary>
	/// Out-of-map coordinates are ignored, so range expansion can pass edge cells without checking
	/// them.
	/// </summary>
	public void enterSeePoint(int _x, int _y, bool _isInTask = false)
	{
		WCGPointInfo _point = GetPointInfo(_x, _y);
		if (_point == null)
		{
			return;
		}
		_point.addSeeCount(_m_sBattleMgr, _isInTask);
	}

	public void outSeePoint(int _x, int _y, bool _isInTask = false)
	{
		WCGPointInfo _point = GetPointInfo(_x, _y);
		if (_point == null)
		{
			return;
		}
		_point.rmvSeeCount(_m_sBattleMgr, _isInTask);
	}

	public void enterHalfSeePoint(int _x, int _y, bool _isInTask = false)
	{
		WCGPointInfo _point = GetPointInfo(_x, _y);
		if (_point == null)
		{
			return;
		}
		_point.addHalfSeeCount(_m_sBattleMgr, _isInTask);
	}

	public void outHalfSeePoint(int _x, int _y, bool _isInTask = false)
	{
		WCGPointInfo _point = GetPointInfo(_x, _y);
		if (_point == null)
		{
			return;
		}
		_point.rmvHalfSeeCount(_m_sBattleMgr, _isInTask);
	}

	/// <summary>
	/// Same check as walkable below, but with a float source height.
	/// </summary>
	public bool pointWalkable(int _x, int _y, float _srcHeight, int _weight, EWCGMoveType _moveType, bool _ignoreCollide)
	{
		if (_x < 0 || _y < 0 || _x >= _m_iWidth || _y >= _m_iHeight)
		{
			return false;
		}
		return _m_arrPathPoint[_x * _m_iHeight + _y].walkable(_srcHeight, _weight, _moveType, _ignoreCollide);
	}

	public bool Buildable(short _srcHeight, DLMapPos _point, EWCGMoveType _moveType, bool _is_ground_building)
	{
		if (_point.x < 0 || _point.z < 0 || _point.x >= _m_iWidth || _point.z >= _m_iHeight)
		{
			return false;
		}
		return _m_arrPathPoint[_point.x * _m_iHeight + _point.z].buildAble(_srcHeight, _moveType, _is_ground_building);
	}

	public bool Buildable(short _srcHeight, int _x, int _z, EWCGMoveType _moveType, bool _is_ground_building)
	{
		if (_x < 0 || _z < 0 || _x >= _m_iWidth || _z >= _m_iHeight)
		{
			return false;
		}
		return _m_arrPathPoint[_x * _m_iHeight + _z].buildAble(_srcHeight, _moveType, _is_ground_building);
	}

	public bool Buildable(DLMapPos _point, WCGActorRefObj _actor)
	{
		return Buildable(_point.x, _point.z, _actor);
	}

	/// <summary>
	/// Checks the footprint plus a one-cell border, judged against the centre's height. Cells run
	/// from xMin - 1 to xMin + width inclusive: x = 10 with width 3 gives xMin 9 and cells 8..12.
	/// Any cell in the map's outermost row or column, or outside the map, rejects the spot.
	/// </summary>
	public bool Buildable(int _x, int _y, WCGActorRefObj _actor)
	{
		ushort _width = _actor.width;
		ushort _length = _actor.length;
		int _xMin = _x - _width / 2;
		int _yMin = _y - _length / 2;
		WCGPointInfo _center = GetPointInfo(_x, _y);
		if (_center == null)
		{
			return false;
		}
		short _height = getPointHeight(_x, _y);
		//在建筑时要判断以任意边缘点瞬移范围为半径，不能瞬移范围内，有比这些点低的点，都不能建筑，保证建筑不会导致孤立区域。
		int _xStart = _xMin - 1;
		int _xEnd = _xStart + _width + 1;
		int _yStart = _yMin - 1;
		int _yEnd = _yStart + _length + 1;
		for (int i = _xStart; i <= _xEnd; ++i)
		{
			for (int j = _yStart; j <= _yEnd; ++j)
			{
				if (i < 1 || i >= _m_iWidth - 1 || j < 1 || j >= _m_iHeight - 1)
				{
					return false;
				}
				if (!_m_arrPathPoint[i * _m_iHeight + j].buildAble(_height, _actor.move_type, _actor.is_ground_building))
				{
					return false;
				}
			}
		}
		return true;
	}

	public bool Buildable(DLMapPos _point, WCGActorRefObj _actor, int _groupId)
	{
		return Buildable(_point.x, _point.z, _actor, _groupId);
	}

	/// <summary>
	/// Same border test as the overload above, with the added rule that every checked cell, border
	/// included, must lie in an area open to the group.
	/// </summary>
	public bool Buildable(int _x, int _y, WCGActorRefObj _actor, int _groupId)
	{
		ushort _width = _actor.width;
		ushort _length = _actor.length;
		int _xMin = _x - _width / 2;
		int _yMin = _y - _length / 2;
		WCGPointInfo _center = GetPointInfo(_x, _y);
		if (_center == null)
		{
			return false;
		}
		WCGPointInfo _point;
		short _height = getPointHeight(_x, _y);
		//在建筑时要判断以任意边缘点瞬移范围为半径，不能瞬移范围内，有比这些点低的点，都不能建筑，保证建筑不会导致孤立区域。
		int _xStart = _xMin - 1;
		int _xEnd = _xStart + _width + 1;
		int _yStart = _yMin - 1;
		int _yEnd = _yStart + _length + 1;
		for (int i = _xStart; i <= _xEnd; ++i)
		{
			for (int j = _yStart; j <= _yEnd; ++j)
			{
				if (i < 1 || i >= _m_iWidth - 1 || j < 1 || j >= _m_iHeight - 1)
				{
					return false;
				}
				_point = _m_arrPathPoint[i * _m_iHeight + j];
				if (!_point.buildAble(_height, _actor.move_type, _actor.is_ground_building))
				{
					return false;
				}
				if (!InGroupArea(_point, _groupId))
				{
					return false;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Only the footprint's low corner is range-checked up front; cells past the far edge fail
	/// through GetPointInfo returning null. The loops are inclusive, so width 2 at x = 5 checks x
	/// 4..6, one cell beyond the footprint on the high side.
	/// </summary>
	public bool InGroupArea(DLMapPos _point, int _groupId, WCGActorRefObj _actor)
	{
		int _xMin = _point.x - _actor.width / 2;
		int _yMin = _point.z - _actor.length / 2;
		if (_xMin < 0 || _xMin >= _m_iWidth || _yMin < 0 || _yMin >= _m_iHeight)
		{
			return false;
		}
		int _xStart = _xMin;
		int _xEnd = _xStart + _actor.width;
		int _yStart = _yMin;
		int _yEnd = _yStart + _actor.length;
		for (int i = _xStart; i <= _xEnd; ++i)
		{
			for (int j = _yStart; j <= _yEnd; ++j)
			{
				if (!InGroupArea(i, j, _groupId))
				{
					return false;
				}
			}
		}
		return true;
	}

	/// <summary>
	/// Like InGroupArea, but widened by one cell on each side to match the border that Buildable
	/// checks.
	/// </summary>
	public bool BuildingInGroupArea(DLMapPos _point, int _groupId, WCGActorRefObj _actor)
	{
		int _xMin = _point.x - _actor.width / 2;
		int _yMin = _point.z - _actor.length / 2;
		if (_xMin < 0 || _xMin >= _m_iWidth || _yMin < 0 || _yMin >= _m_iHeight)
		{
			return false;
		}
		//在建筑时要判断以任意边缘点瞬移范围为半径，不能瞬移范围内，有比这些点低的点，都不能建筑，保证建筑不会导致孤立区域。
		int _xStart = _xMin - 1;
		int _xEnd = _xStart + _actor.width + 1;
		int _yStart = _yMin - 1;
		int _yEnd = _yStart + _actor.length + 1;
		for (int i = _xStart; i <= _xEnd; ++i)
		{
			for (int j = _yStart; j <= _yEnd; ++j)
			{
				if (!InGroupArea(i, j, _groupId))
				{
					return false;
				}
			}
		}
		return true;
	}

	public bool InGroupArea(int _x, int _y, int _groupId)
	{
		WCGPointInfo _pointInfo = GetPointInfo(_x, _y);
		return InGroupArea(_pointInfo, _groupId);
	}

	/// <summary>
	/// A cell outside every area belongs to no group, so it is never open to anyone.
	/// </summary>
	public bool InGroupArea(WCGPointInfo _point, int _groupId)
	{
		if (_point == null)
		{
			return false;
		}
		for (int i = 0; i < _point.belongAreaList.Count; ++i)
		{
			if (_point.belongAreaList[i].judgeGroupEnable(_groupId))
			{
				return true;
			}
		}
		return false;
	}

	public bool AreaEnable(int _areaId, int _groupId)
	{
		// Area id 0 means the segment has no area restriction.
		if (_areaId == 0)
		{
			return true;
		}
		// If several areas share the id, one that is open to the group is enough.
		for (int i = 0; i < _m_lAreaList.Count; ++i)
		{
			if (_m_lAreaList[i].AreaObj.area_id == _areaId)
			{
				if (_m_lAreaList[i].judgeGroupEnable(_groupId))
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Returns the shared scratch list; callers must copy it if they need it after the next call.
	/// </summary>
	List<WCGArea> GetGroupAreaList(int _groupId)
	{
		_m_lTempAreaList.Clear();
		for (int i = 0; i < _m_lAreaList.Count; ++i)
		{
			if (_m_lAreaList[i].judgeGroupEnable(_groupId))
			{
				_m_lTempAreaList.Add(_m_lAreaList[i]);
			}
		}
		return _m_lTempAreaList;
	}

	public List<WCGArea> GetArea(DLMapPos _centerPos)
	{
		if (object.ReferenceEquals(null, _centerPos))
		{
			return null;
		}
		WCGPointInfo _pointInfo = GetPointInfo(_centerPos);
		if (_pointInfo == null)
		{
			return null;
		}
		// Returns the cell's own membership list, not a copy.
		return _pointInfo.belongAreaList;
	}

	public WCGArea GetArea(int _areaId)
	{
		WCGArea _area = null;
		for (int i = 0; i < _m_lAreaList.Count; ++i)
		{
			_area = _m_lAreaList[i];
			if (_area.AreaObj.area_id == _areaId)
			{
				return _area;
			}
		}
		return null;
	}

	public WCGArea GetBelongArea(DLMapPos _centerPos, int _groupId)
	{
		if (object.ReferenceEquals(null, _centerPos))
		{
			return null;
		}
		return GetBelongArea(_centerPos.x, _centerPos.z, _groupId);
	}

	/// <summary>
	/// Returns the first area in the cell's list that is open to the group, or null when none is.
	/// </summary>
	public WCGArea GetBelongArea(int _x, int _y, int _groupId)
	{
		WCGPointInfo _pointInfo = GetPointInfo(_x, _y);
		if (_pointInfo == null)
		{
			return null;
		}
		for (int i = 0; i < _pointInfo.belongAreaList.Count; ++i)
		{
			if (_pointInfo.belongAreaList[i].judgeGroupEnable(_groupId))
			{
				return _pointInfo.belongAreaList[i];
			}
		}
		return null;
	}

	/// <summary>
	/// Picks, among the group's segments that pass the research flag, the area check and a clear
	/// line from the actor, the one whose start point is nearest by squared distance; strict
	/// comparison keeps the earlier segment on ties, and null comes back when none qualifies.
	/// </summary>
	public WCGSegmentInfo SearchStart(int _groupId, DLMapPos _actorPos, EWCGMoveType _moveType, bool _isResearch)
	{
		WCGSegmentInfo _startLine = null;
		float _DisSqure = float.MaxValue;
		WCGSegmentInfo _tempLine = null;
		float _tempDisSqure = float.MaxValue;
		for (int i = 0; i < _m_lPathList.Count; ++i)
		{
			_tempLine = _m_lPathList[i];
			if (_tempLine == null)
			{
				continue;
			}
			if (_tempLine.segmentObj.groupId == _groupId)
			{
				if (_isResearch && !_tempLine.segmentObj.is_research_enable)
				{
					continue;
				}
				if (!AreaEnable(_tempLine.segmentObj.area_id, _groupId))
				{
					continue;
				}
				if (!LineViewable(_actorPos, _tempLine.pointA.pos, _moveType))
				{
					continue;
				}
				_tempDisSqure = DLMapPos.SqrDistance(_actorPos, _tempLine.pointA.pos);
				if (_tempDisSqure < _DisSqure)
				{
					_DisSqure = _tempDisSqure;
					_startLine = _tempLine;
				}
			}
		}
		return _startLine;
	}

	/// <summary>
	/// Returns the segment of the group that starts at the given point; Init's linking leaves at
	/// most one follow-on per segment, but this returns the first that matches.
	/// </summary>
	public WCGSegmentInfo GetSegment(int _groupId, int _pointId)
	{
		for (int i = 0; i < _m_lPathList.Count; ++i)
		{
			WCGSegmentInfo _tempLine = _m_lPathList[i];
			if (_tempLine.segmentObj.groupId == _groupId && _tempLine.segmentObj.point_id == _pointId)
			{
				return _tempLine;
			}
		}
		return null;
	}

	public bool LineViewable(DLMapPos _start, DLMapPos _end, EWCGMoveType _moveType)
	{
		return DLPathLineCheckCommonFun.lineVisable(_start.x, _start.z, _end.x, _end.z, this, _moveType);
	}

	/// <summary>
	/// Delegates to A* with this map as the grid source and the actor's weight, move type and
	/// collision flag.
	/// </summary>
	public DLAStarRes FindPath(DLMapPos _start, DLMapPos _end, int _maxSearchDis, float _reachDis, WCGActorLogic _actor)
	{
		DLAStarRes _resPath = DLAStar.findPath(_start, _end, this, _maxSearchDis, _reachDis,
			_actor.weight, _actor.ActorRef.move_type, _actor.IgnoreCollide);
		return _resPath;
	}

	#region ILBasicMapData
	public int mapWidth { get { return _m_iWidth; } }
	public int mapLength { get { return _m_iHeight; } }
	public short getPointHeight(DLMapPos _pos)
	{
		if (object.ReferenceEquals(null, _pos))
		{
			// -2000 serves as the height for positions off the map.
			return -2000;
		}
		return getPointHeight(_pos.x, _pos.z);
	}
	public short getPointHeight(int _x, int _y)
	{
		if (_x < 0 || _y < 0 || _x >= _m_iWidth || _y >= _m_iHeight)
		{
			return -2000;
		}
		return _m_arrPathPoint[_x * _m_iHeight + _y].height;
	}

	/// <summary>
	/// Interpolates the height at (_x, _z) between cell (_endX, _endZ) and the neighbour toward the
	/// point, then scales stored heights by 0.01. Near a column (within 0.2 in x) it blends along
	/// z: heights 100 at z 5 and 200 at z 6 with _z = 5.4 give (100 + 100 * 0.4) * 0.01 = 1.4. Near
	/// a row it blends along x; otherwise it uses the diagonal neighbour weighted by half the
	/// summed offsets. A point exactly on the cell returns that cell's height.
	/// </summary>
	public float getPosHeight(float _x, float _z, int _endX, int _endZ)
	{
		if (_endX < 0 || _endZ < 0 || _endX >= _m_iWidth || _endZ >= _m_iHeight)
		{
			// Only the base cell is range-checked; off-map base cells give height 0.
			return 0;
		}
		int _nearX = _endX;
		int _nearZ = _endZ;
		float _endHeight;
		float _height = _m_arrPathPoint[_endX * _m_iHeight + _endZ].height;
		if (System.Math.Abs(_x - _nearX) < 0.2f)
		{
			if (_z > _nearZ)
			{
				_nearZ++;
			}
			else if (_z < _nearZ)
			{
				_nearZ--;
			}

			_endHeight = _m_arrPathPoint[_nearX * _m_iHeight + _nearZ].height;
			return (_height - (_height - _endHeight) * System.Math.Abs(_endZ - _z)) * 0.01f;
		}
		else if (System.Math.Abs(_z - _nearZ) < 0.2f)
		{
			if (_x > _nearX)
			{
				_nearX++;
			}
			else if (_x < _nearX)
			{
				_nearX--;
			}
			
			_endHeight = _m_arrPathPoint[_nearX * _m_iHeight + _nearZ].height;
			return (_height - (_height - _endHeight) * System.Math.Abs(_endX - _x)) * 0.01f;
		}
		
		if (_x > _nearX)
		{
			_nearX++;
		}
		else if (_x < _nearX)
		{
			_nearX--;
		}
		if (_z > _nearZ)
		{
			_nearZ++;
		}
		else if (_z < _nearZ)
		{
			_nearZ--;
		}
		
		_endHeight = _m_arrPathPoint[_nearX * _m_iHeight + _nearZ].height;
		return (_height - (_height - _endHeight) * (System.Math.Abs(_endX - _x) + System.Math.Abs(_endZ - _z)) * 0.5f) * 0.01f;
	}
	/// <summary>
	/// Checks occupancy and passability without the height comparison that walkable adds.
	/// </summary>
	public bool pointEnable(int _x, int _y, int _weight, EWCGMoveType _moveType, bool _ignoreCollide)
	{
		if (_x < 0 || _y < 0 || _x >= _m_iWidth || _y >= _m_iHeight)
		{
			return false;
		}
		return _m_arrPathPoint[_x * _m_iHeight + _y].pointEnable(_weight, _moveType, _ignoreCollide);
	}
	public bool walkable(int _x, int _y, short _srcHeight, int _weight, EWCGMoveType _moveType, bool _ignoreCollide)
	{
		if (_x < 0 || _y < 0 || _x >= _m_iWidth || _y >= _m_iHeight)
		{
			return false;
		}
		return _m_arrPathPoint[_x * _m_iHeight + _y].walkable(_srcHeight, _weight, _moveType, _ignoreCollide);
	}
	public bool viewable(int _x, int _y, short _srcHeight, EWCGMoveType _moveType)
	{
		if (_x < 0 || _y < 0 || _x >= _m_iWidth || _y >= _m_iHeight)
		{
			return false;
		}
		return _m_arrPathPoint[_x * _m_iHeight + _y].viewable(_srcHeight, _moveType);
	}
	#endregion

	/// <summary>
	/// Writes one id and owning-group entry per area, in area-list order.
	/// </summary>
	public void toAreaInfoList(List<ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_Area> _list)
	{
		for (int i = 0; i < _m_lAreaList.Count; ++i)
		{
			_list.Add(_m_lAreaList[i].toAreaInfo());
		}
	}

	/// <summary>
	/// Entries are applied by position, not by area id, so the list must be in the order
	/// toAreaInfoList wrote it; each goes through initBelongGroup.
	/// </summary>
	public void fromInfoList(List<ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_Area> _list)
	{
		for (int i = 0; i < _list.Count; ++i)
		{
			_m_lAreaList[i].fromAreaInfo(_list[i]);
		}
	}
}

/// <summary>
/// One map area: its outline, the cells inside it, and the group that owns it. Ownership decides
/// which groups may act in it, and a change in friendship with the local team adds or removes
/// vision over all its cells.
/// </summary>
public class WCGArea
{
	private WCGBattleMapMgr _m_sMapMgr;
	private int _m_iBelongGroup;
	WCGAreaObj areaObj;
	private List<WCGPointInfo> _m_lAreaPointList;
	private WCGBattleTeam _m_btBattleTeam;
	private List<DLMapPos> _m_lAreaPolygonPoints; 

	public WCGArea(WCGBattleMapMgr _mgr, WCGAreaObj _areaObj)
	{
		_m_sMapMgr = _mgr;
		areaObj = _areaObj;
		_m_lAreaPointList = new List<WCGPointInfo>();
		_m_lAreaPolygonPoints = new List<DLMapPos>();
		// Polygons need at least three points; the outline is closed by repeating the first point,
		// so three distinct points become four.
		if (_areaObj.point_list.Count >= 3)
		{
			_m_lAreaPolygonPoints.AddRange(_areaObj.point_list);
			DLMapPos _last = _m_lAreaPolygonPoints[_m_lAreaPolygonPoints.Count - 1];
			if (!DLMapPos.isEqual(_m_lAreaPolygonPoints[0], _last))
			{
				_m_lAreaPolygonPoints.Add(_m_lAreaPolygonPoints[0]);
			}
		}
	}

	public int BelongGroup { get { return _m_iBelongGroup; } }
	public WCGAreaObj AreaObj { get { return areaObj; } }
	public WCGBattleTeam battleTeam { get { return _m_btBattleTeam; } }
	public List<WCGPointInfo> areaPointList { get { return _m_lAreaPointList; } }
	public List<DLMapPos> polygonPoints { get { return _m_lAreaPolygonPoints; } }

	public ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_Area toAreaInfo()
	{
		ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_Area _info = new ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_Area();
		_info.setAreaId(areaObj.area_id);
		_info.setBelongGroup(_m_iBelongGroup);
		return _info;
	}

	public void fromAreaInfo(ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_Area _info)
	{
		initBelongGroup(_info.getBelongGroup());
	}

	/// <summary>
	/// Sets the owner without comparing to the old one; when the new group is a friend of the local
	/// team its cells gain vision, and no vision is removed.
	/// </summary>
	public void initBelongGroup(int _groupId)
	{
		bool _oldFriend = _m_sMapMgr.BattleMgr.SelfTeam.GroupObj.isFriend(_groupId);
		if (_oldFriend)
		{
			WCGCommonActionMonoTask.dealAction(_enterArea);
		}
		_m_iBelongGroup = _groupId;
		_m_btBattleTeam = _m_sMapMgr.BattleMgr.GetTeam(_m_iBelongGroup);
	}

	/// <summary>
	/// Vision is touched only when friendship with the local team flips: a friendly owner becoming
	/// hostile removes sight of every cell, the reverse adds it. The owning team is looked up again
	/// after the id changes.
	/// </summary>
	public void setBelongGroup(int _groupId)
	{
		if (_groupId != _m_iBelongGroup)
		{
			bool _oldFriend = _m_sMapMgr.BattleMgr.SelfTeam.GroupObj.isFriend(_m_iBelongGroup);
			bool _newFriend = _m_sMapMgr.BattleMgr.SelfTeam.GroupObj.isFriend(_groupId);
			if (_oldFriend != _newFriend)
			{
				if (_oldFriend)
				{
					WCGCommonActionMonoTask.dealAction(_outArea);
				}
				if (_newFriend)
				{
					WCGCommonActionMonoTask.dealAction(_enterArea);
				}
			}
			_m_iBelongGroup = _groupId;
			_m_btBattleTeam = _m_sMapMgr.BattleMgr.GetTeam(_m_iBelongGroup);
		}
	}

	/// <summary>
	/// Passes the in-task flag so the see-count change is marked as coming from this ownership
	/// path.
	/// </summary>
	protected void _outArea()
	{
		for (int i = 0; i < areaPointList.Count; ++i)
		{
			_m_sMapMgr.outSeePoint(areaPointList[i].Pos.x, areaPointList[i].Pos.z, true);
		}
	}

	protected void _enterArea()
	{
		for (int i = 0; i < areaPointList.Count; ++i)
		{
			_m_sMapMgr.enterSeePoint(areaPointList[i].Pos.x, areaPointList[i].Pos.z, true);
		}
	}

	/// <summary>
	/// Links both ways, so the cell also lists this area for group checks.
	/// </summary>
	public void addPoint(WCGPointInfo _point)
	{
		if (_point == null)
		{
			return;
		}
		_m_lAreaPointList.Add(_point);
		_point._addArea(this);
	}

	/// <summary>
	/// Open to the owner and to any group in the owning team's friend list; with no team only an
	/// exact match counts.
	/// </summary>
	public bool judgeGroupEnable(int _groupId)
	{
		if (BelongGroup == _groupId)
		{
			return true;
		}
		if (battleTeam != null && battleTeam.GroupObj.friend.Contains(_groupId))
		{
			return true;
		}
		return false;
	}

	public bool isPointInArea(DLMapPos pos)
	{
		// Fewer than four outline points, which covers any list that was not closed into a
		// polygon, falls back to the pos_a/pos_b rectangle, inclusive at the low edge and
		// exclusive at the high: pos_a (2, 3) and pos_b (5, 1) cover x 2..4 and z 1..2.
		if (polygonPoints == null || polygonPoints.Count < 4)
		{
			int _xMin = (int)Mathf.Min(AreaObj.pos_a.x, AreaObj.pos_b.x);
			int _xMax = (int)Mathf.Max(AreaObj.pos_a.x, AreaObj.pos_b.x);
			int _zMin = (int)Mathf.Min(AreaObj.pos_a.z, AreaObj.pos_b.z);
			int _zMax = (int)Mathf.Max(AreaObj.pos_a.z, AreaObj.pos_b.z);
			if (pos.x >= _xMin && pos.x < _xMax && pos.z >= _zMin && pos.z < _zMax)
			{
				return true;
			}
		}
		else
		{
			if (DLCommon.checkPointInPolygon(pos, polygonPoints))
			{
				return true;
			}
		}
		return false;
	}
}
