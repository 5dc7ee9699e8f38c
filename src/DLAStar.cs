/*
 * Finds a grid path between two map positions. It tries a straight line first, then falls back to
 * a four-neighbour A* search whose open list is a linked list kept sorted by f. Nodes and results
 * come from pooled caches. All working state is static and shared by every call, and each search
 * begins by returning the previous search's nodes to the pool. Results must be handed back through
 * pushbackAstarRes.
 */
using System;
using System.Collections.Generic;
using GarvaFen;

public class DLAStar
{
	public DLAStar()
	{
	}

	// 临时储存，每个寻路后清理
	static private DLAStarNodeCache _m_astartNodeCache = new DLAStarNodeCache();
	static private DLAStarResCache _m_astartResCache = new DLAStarResCache();
	static private Dictionary<int, DLAStarNode> _m_tempNodeMap = new Dictionary<int, DLAStarNode>();
	static private DLAStarNodeListNode.DLAStarNodeListInfo _m_tempDealNodeList = new DLAStarNodeListNode.DLAStarNodeListInfo();
	/// <summary>
	/// Holds every node popped from the pool during a search, including rejected ones, so
	/// _resetTemp can return all of them.
	/// </summary>
	static private List<DLAStarNode> _m_tempDealAllNodeList = new List<DLAStarNode>();
	static private DLMapPos _m_pCalStartPos = new DLMapPos();

	static protected void _resetTemp()
	{
		for (int i = 0; i < _m_tempDealAllNodeList.Count; i++)
		{
			_m_astartNodeCache.pushBackCacheItem(_m_tempDealAllNodeList[i]);
		}
		_m_tempDealAllNodeList.Clear();
		_m_tempDealNodeList.clear();
		_m_tempNodeMap.Clear();
	}

	// 使用结束后记得释放
	static public void pushbackAstarRes(DLAStarRes _astarRes)
	{
		if (_astarRes == null)
		{
			return;
		}

		_m_astartResCache.pushBackCacheItem(_astarRes);
	}

	/// <summary>
	/// Fills a pooled result with the straight line between the points without checking
	/// walkability.
	/// </summary>
	static public DLAStarRes getLinePath(DLMapPos _startPoint, DLMapPos _endPoint, float _reachDis)
	{
		DLAStarRes astarRes = _m_astartResCache.popItem();

		DLPathLineCheckCommonFun.getLinePath(_startPoint, _endPoint, astarRes, _reachDis);

		return astarRes;
	}

	// 使用结束后记得释放
	static public DLAStarRes findPath(DLMapPos _beginPos, DLMapPos _endPos, _IDLBasicMapData _map, int _maxSearchDis, float _reachDis, int _weight, EWCGMoveType _moveType, bool _ignoreCollide)
	{
		_m_pCalStartPos.set(_beginPos);
		float reachDisSqr = _reachDis * _reachDis;
		int maxSearchDis = _maxSearchDis;
		// Zero or a negative limit means the search has no distance limit.
		if (_maxSearchDis <= 0)
		{
			maxSearchDis = Int32.MaxValue;
		}

		DLAStarRes res = _m_astartResCache.popItem();
		int nowX = _m_pCalStartPos.x;
		int nowZ = _m_pCalStartPos.z;

		_resetTemp();

		DLAStarNode bestNode = null;

		// 如果直线找得通    直接直线返回
		if (DLPathLineCheckCommonFun.lineWalkable(_m_pCalStartPos, _endPos, _map, _reachDis, _weight, _moveType, _ignoreCollide))
		{
			res.pathFound = true;
			DLPathLineCheckCommonFun.getLinePath(_m_pCalStartPos, _endPos, res, _reachDis);
			return res;
		}

		_openNode(nowX, nowZ, _map.getPointHeight(_m_pCalStartPos), null, _endPos, _m_tempNodeMap, _m_tempDealNodeList, maxSearchDis);
		DLAStarNode curNode = _getDealNode(_m_tempDealNodeList);
		bestNode = curNode;

		int toOpenX;        
		int toOpenZ;
		int dstx = _endPos.x;
		int dstz = _endPos.z;
		while (null != curNode)
		{
			// bestNode keeps the node with the smallest h seen so far. If the open list runs out,
			// the path still leads to the closest node found, and pathFound is not set here.
			if (curNode.h < bestNode.h)
			{
				bestNode = curNode;
			}
			// The goal is reached on the exact end cell, or when h is within the squared reach
			// distance and a clear line of sight joins the node to the end cell.
			if (_endPos.x == curNode.mapPosX && _endPos.z == curNode.mapPosZ || curNode.h <= reachDisSqr && DLPathLineCheckCommonFun.lineVisable(curNode.mapPosX, curNode.mapPosZ, dstx, dstz, _map, _moveType))
			{
				bestNode = curNode;
				res.pathFound = true;
				break;
			}

			nowX = curNode.mapPosX;
			nowZ = curNode.mapPosZ;

			// Only the four orthogonal neighbours are expanded, and walkability is checked from
			// the current node's height.
			if (_map.walkable(nowX, nowZ + 1, curNode.height, _weight, _moveType, _ignoreCollide))
			{
				toOpenX = nowX;
				toOpenZ = nowZ + 1;

				_openNode(toOpenX, toOpenZ, _map.getPointHeight(toOpenX, toOpenZ), curNode, _endPos, _m_tempNodeMap, _m_tempDealNodeList, maxSearchDis);
			}
			if (_map.walkable(nowX + 1, nowZ, curNode.height, _weight, _moveType, _ignoreCollide))
			{
				toOpenX = nowX + 1;
				toOpenZ = nowZ;
				
				_openNode(toOpenX, toOpenZ, _map.getPointHeight(toOpenX, toOpenZ), curNode, _endPos, _m_tempNodeMap, _m_tempDealNodeList, maxSearchDis);
			}
			if (_map.walkable(nowX, nowZ - 1, curNode.height, _weight, _moveType, _ignoreCollide))
			{
				toOpenX = nowX;
				toOpenZ = nowZ - 1;
				
				_openNode(toOpenX, toOpenZ, _map.getPointHeight(toOpenX, toOpenZ), curNode, _endPos, _m_tempNodeMap, _m_tempDealNodeList, maxSearchDis);
			}
			if (_map.walkable(nowX - 1, nowZ, curNode.height, _weight, _moveType, _ignoreCollide))
			{
				toOpenX = nowX - 1;
				toOpenZ = nowZ;
				
				_openNode(toOpenX, toOpenZ, _map.getPointHeight(toOpenX, toOpenZ), curNode, _endPos, _m_tempNodeMap, _m_tempDealNodeList, maxSearchDis);
			}

            curNode = _getDealNode(_m_tempDealNodeList);
		}
        
		// Follows parent links from the chosen node back to the start node, whose parent is null,
		// adding each cell to the result.
		DLAStarNode tempNode = bestNode;
		do
		{
			res.insertNewResPoint(tempNode.mapPosX, tempNode.mapPosZ);
			tempNode = tempNode.parentNode;
		}
		while (null != tempNode);

		return res;
	}

	static protected void _openNode(int _curX, int _curZ, short _height, DLAStarNode _parentNode, DLMapPos _destination, Dictionary<int, DLAStarNode> _nodeMap, DLAStarNodeListNode.DLAStarNodeListInfo _dealNodeList, int _maxSearchDis)
	{
		// Keys stay distinct while z lies in 0..65535: cell (3, 5) gives 3 << 16 | 5 = 196613.
		int newKey = DLAStarCommonFun.mergeShortNum(_curX, _curZ);
		DLAStarNode node = null;
		if (_nodeMap.TryGetValue(newKey, out node))
		{
			_updateNode(node, _parentNode, _dealNodeList);
		}
		else
		{
			node = _m_astartNodeCache.popItem();
			node.setNodeInfo(_curX, _curZ, _height, _parentNode, _destination);
            _m_tempDealAllNodeList.Add(node);             

			// A node whose g exceeds the limit is kept only for recycling. It stays out of the
			// map, so a later visit rebuilds it and rejects it again.
			if (node.g <= _maxSearchDis)
			{
				_insertNewNode(node, _dealNodeList);
                _nodeMap.Add(node.positionTag, node);
			}
		}
	}

	static protected void _updateNode(DLAStarNode _node, DLAStarNode _newParentNode, DLAStarNodeListNode.DLAStarNodeListInfo _dealNodeList)
	{
		// When the node takes the new parent, its f changes. An open node is moved, or inserted if
		// reSortNode reports it absent, and a dealed node is reopened.
		if(_node.tryChgParentNode(_newParentNode))
		{
			if (!_node.dealed)
			{
				if (!_dealNodeList.reSortNode(_node))
				{
					_insertNewNode(_node, _dealNodeList);
				}
			}
			else
			{
				_node.setUndeal();
                _insertNewNode(_node, _dealNodeList);                   
			}
		}
	}

	static protected void _reSortNode(DLAStarNode _node, DLAStarNodeListNode.DLAStarNodeListInfo _dealNodeList)
	{
		DLAStarNodeListNode curNode = _dealNodeList.lastNode;
		DLAStarNode stNode = null;
		while (null != curNode)
		{
			stNode = curNode.nodeValue;
			if (stNode.f <= _node.f)
			{
				curNode.addNext(_node);
				return ;
			}
			curNode = curNode.preNode;
		}

		_dealNodeList.addFirst(_node);
    }

	static protected void _insertNewNode(DLAStarNode _node, DLAStarNodeListNode.DLAStarNodeListInfo _dealNodeList)
	{
		// Scans from the tail and inserts after the last node whose f is not larger, so ties keep
		// arrival order: f values 3,5,5,8 plus a new 5 put the new node fourth.
		DLAStarNodeListNode curNode = _dealNodeList.lastNode;
		DLAStarNode stNode = null;
		while (null != curNode)
		{
			stNode = curNode.nodeValue;
			if(stNode.f <= _node.f)
			{
				curNode.addNext(_node);
				return ;
			}
			curNode = curNode.preNode;
		}

		_dealNodeList.addFirst(_node);
	}

	/// <summary>
	/// Returns the lowest-f open node, or null once the list is empty, which ends the search loop.
	/// </summary>
	static protected DLAStarNode _getDealNode(DLAStarNodeListNode.DLAStarNodeListInfo _dealNodeList)
	{
		if (_dealNodeList.isEmpty)
		{
			return null;
		}

		return _dealNodeList.popFirst();
	}
}

public class DLAStarCommonFun
{
	public DLAStarCommonFun()
	{
	}

	static public int manhattan(DLMapPos _pos, DLMapPos _destinationPos)
	{
		return manhattan(_pos.x, _pos.z, _destinationPos);
	}

	static public int manhattan(int _x, int _z, DLMapPos _destinationPos)
	{
		int length = 0;
		// Yields the squared straight-line distance: offsets 3 and 4 give 9 + 16 = 25. The
		// one-and-one branch returns the same 2 the sum would.
		int lengthx = System.Math.Abs(_x - _destinationPos.x);
		int lengthz = System.Math.Abs(_z - _destinationPos.z);
		if (lengthx == 1 && lengthz == 1)
		{ 
			return 2;
		}
		if (lengthz == 0)
		{
			length = lengthx * lengthx;
		}
		else if (lengthx == 0)
		{
			length = lengthz * lengthz;
		}
		else
		{
			length = lengthx * lengthx + lengthz * lengthz;
		}
		return length;
	}

	static public int mergeShort(short _s1, short _s2)
	{
		// The ushort cast keeps a negative second value in the low 16 bits: (1, -1) gives 65536 |
		// 65535 = 131071.
		return _s1 << 16 | (ushort)_s2;
	}

	static public int mergeShortNum(int _s1, int _s2)
	{
		// Without a mask, the second value must be in 0..65535 for the halves to stay apart.
		return _s1 << 16 | _s2;
	}
}
