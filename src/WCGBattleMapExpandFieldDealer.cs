/*
 * Runs breadth-first floods over the battle map grid from a start cell, using one reusable list as
 * a FIFO queue: _m_iDealIdx is the read cursor, _m_iTotalCount the write cursor, and nodes past
 * the write cursor are overwritten in place rather than reallocated. Each entry method resets both
 * cursors, queues the neighbours of the start cell, then loops, handing each queued node to a
 * per-node handler that tests it against WCGBattleMapMgr and may queue children through expandNode
 * or expandPushNode. In floods built on expandNode, straight nodes continue in one direction and
 * diagonal nodes fan into a diagonal plus its two straight parts, so the eight starting rays
 * partition the map and each cell is queued at most once. The floods mark visibility, find empty,
 * buildable, placeable or takeable cells, and work out chains of actors to push aside. Direction
 * tables are static and built lazily by the static getters.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// 用于处理地图上扩散操作，被扩散者不用保存扩散数组，所有方法均是复用内部保存的数组
/// 该工具算法放在模块内外都有需求，所以调用地图上的方法应满足扩散者的要求
/// 扩散时如有方向应遵循（up –> up_left –> up_right –> left –> right）的顺序添加扩散节点
/// 扩散方向不区分朝向(与角色默认朝向无关)
/// </summary>
public class WCGBattleMapExpandFieldDealer
{
    /// <summary>
    /// Shared by all instances and set by whichever static getter first calls InitDirectionList,
    /// because that method appends to the tables and must run only once.
    /// </summary>
    private static bool hasInit = false;
    /// <summary>
    /// Read cursor into _m_tempSearchList. Nodes below it are already handled, but push
    /// back-tracing still reads them.
    /// </summary>
    private int _m_iDealIdx = 0;
    /// <summary>
    /// Write cursor: the number of live nodes in the current flood. It can be smaller than
    /// _m_tempSearchList.Count, and the entries beyond it are stale nodes kept for reuse.
    /// </summary>
    private int _m_iTotalCount = 0;
    /// <summary>
    /// Depth of the node being handled in the view flood after the radius adjustments in
    /// _ExpandFieldOfView; it becomes the depth of that node's children.
    /// </summary>
    private int _m_tempDepth = 0;
    /// <summary>
    /// Node pool and queue in one. Every entry method resets the cursors, so one instance can't run
    /// two floods at once, including a call on the same instance made while a flood is still
    /// looping.
    /// </summary>
    private List<WCGBattleMapExpandDealNode> _m_tempSearchList = new List<WCGBattleMapExpandDealNode>();
    /// <summary>
    /// Scratch target cell. The two PushActor overloads that take only a direction write it and
    /// pass it by reference to the main PushActor.
    /// </summary>
    private DLMapPos _m_tmpPos = new DLMapPos();

    public WCGBattleMapExpandFieldDealer()
    {

    }

    /// <summary>
    /// One queued cell. x/z is the cell and dX/dZ the unit step that reached it. prePHeight is the
    /// height used in the walkability checks for entering it. depth is a step count in the search
    /// floods (Chebyshev distance from the start minus one) but a running total of pushed weight in
    /// push floods. isDirectly says whether the node keeps going straight or fans out as a
    /// diagonal.
    /// </summary>
    public class WCGBattleMapExpandDealNode
    {
        public int x;
        public int z;
        public int dX;
        public int dZ;
        public int depth;
        public short prePHeight;
        public bool isDirectly;

        /// <summary>
        /// Reinitialises a pooled node in place. The add methods call this when the queue slot
        /// already holds a node from an earlier flood.
        /// </summary>
        public void setValue(int _x, int _z, short _prePHeight, int _dX, int _dZ, bool _isDirectly, int _depth)
        {
            x = _x;
            z = _z;
            prePHeight = _prePHeight;
            dX = _dX;
            dZ = _dZ;
            isDirectly = _isDirectly;
            depth = _depth;
        }

        /// <summary>
        /// Builds a fresh node. It is used only when the write cursor has reached the end of the
        /// pool, which then grows by one.
        /// </summary>
        public static WCGBattleMapExpandDealNode createNode(int _x, int _z, short _prePHeight, int _dX, int _dZ, bool _isDirectly, int _depth)
        {
            WCGBattleMapExpandDealNode retValue = new WCGBattleMapExpandDealNode();
            retValue.x = _x;
            retValue.z = _z;
            retValue.prePHeight = _prePHeight;
            retValue.dX = _dX;
            retValue.dZ = _dZ;
            retValue.isDirectly = _isDirectly;
            retValue.depth = _depth;
            return retValue;
        }
    }

    /// <summary>
    /// 扩散节点
    /// </summary>
    /// <param name="_map"></param>
    /// <param name="_dealNode"></param>
    /// <param name="_srcHeight"></param>
    /// <param name="_depth"></param>
    public void expandNode(WCGBattleMapMgr _map, WCGBattleMapExpandDealNode _dealNode, short _srcHeight, int _depth)
    {
        // A straight node gets one child a further step in the same direction. A diagonal node
        // gets three children from the expand table: with dX=-1, dZ=1 the children are a diagonal
        // one at x-1/z+1 and straight ones at x/z+1 and x-1/z. All children take _srcHeight as
        // prePHeight, not this cell's height.
        if (_dealNode.isDirectly)
        {
            addDirectNode(_dealNode.x, _dealNode.z, _srcHeight, _dealNode.dX, _dealNode.dZ, _depth);
        }
        else
        {
            // Only diagonal steps map to three-entry lists. Non-direct nodes in these floods are
            // always created with diagonal steps, so indices 1 and 2 exist.
            List<WCGDirInfo> wcgDirInfo = GetExpandDirectionList(_dealNode.dX, _dealNode.dZ);
            addNode(_dealNode.x, _dealNode.z, _srcHeight, wcgDirInfo[0], _depth);
            addDirectNode(_dealNode.x, _dealNode.z, _srcHeight, wcgDirInfo[1], _depth);
            addDirectNode(_dealNode.x, _dealNode.z, _srcHeight, wcgDirInfo[2], _depth);
        }
    }

    public void expandNode(WCGBattleMapMgr _map, WCGBattleMapExpandDealNode _dealNode, int _depth)
    {
        // Unlike the overload above, children take this cell's map height as prePHeight, so each
        // step is checked against the height of the cell it leaves.
        short _prePHeight = _map.getPointHeight(_dealNode.x, _dealNode.z);
        if (_dealNode.isDirectly)
        {
            addDirectNode(_dealNode.x, _dealNode.z, _prePHeight, _dealNode.dX, _dealNode.dZ, _depth);
        }
        else
        {
            List<WCGDirInfo> wcgDirInfo = GetExpandDirectionList(_dealNode.dX, _dealNode.dZ);
            addNode(_dealNode.x, _dealNode.z, _prePHeight, wcgDirInfo[0], _depth);
            addDirectNode(_dealNode.x, _dealNode.z, _prePHeight, wcgDirInfo[1], _depth);
            addDirectNode(_dealNode.x, _dealNode.z, _prePHeight, wcgDirInfo[2], _depth);
        }
    }

    /// <summary>
    /// 默认不是直接方向
    /// </summary>
    /// <param name="_x"></param>
    /// <param name="_y"></param>
    /// <param name="_direction"></param>
    /// <param name="_depth"></param>
    public void addNode(int _x, int _y, short _pointHeight, WCGDirInfo _direction, int _depth)
    {
        addNode(_x, _y, _pointHeight, _direction.x, _direction.z, _depth);
    }

    /// <summary>
    /// Queues the cell one step from (_x,_y) along (_dX,_dZ) as a diagonal node that fans out when
    /// expanded; _y is the z coordinate.
    /// </summary>
    public void addNode(int _x, int _y, short _pointHeight, int _dX, int _dZ, int _depth)
    {
        // Appends when the pool is used up to the cursor and otherwise reuses the stale node at
        // the cursor; the list never shrinks.
        if (_m_iTotalCount >= _m_tempSearchList.Count)
        {
            _m_tempSearchList.Add(WCGBattleMapExpandDealNode.createNode(_x + _dX, _y + _dZ, _pointHeight, _dX, _dZ, false, _depth));
        }
        else
        {
            _m_tempSearchList[_m_iTotalCount].setValue(_x + _dX, _y + _dZ, _pointHeight, _dX, _dZ, false, _depth);
        }
        ++_m_iTotalCount;
    }

    public void addDirectNode(int _x, int _y, short _pointHeight, WCGDirInfo _direction, int _depth)
    {
        addDirectNode(_x, _y, _pointHeight, _direction.x, _direction.z, _depth);
    }

    /// <summary>
    /// Same as addNode, except that the queued node keeps going straight when expanded.
    /// </summary>
    public void addDirectNode(int _x, int _y, short _pointHeight, int _dX, int _dZ, int _depth)
    {
        if (_m_iTotalCount >= _m_tempSearchList.Count)
        {
            _m_tempSearchList.Add(WCGBattleMapExpandDealNode.createNode(_x + _dX, _y + _dZ, _pointHeight, _dX, _dZ, true, _depth));
        }
        else
        {
            _m_tempSearchList[_m_iTotalCount].setValue(_x + _dX, _y + _dZ, _pointHeight, _dX, _dZ, true, _depth);
        }
        ++_m_iTotalCount;
    }

    public void addTargetDirectNode(int _x, int _y, short _prePHeight, WCGDirInfo _direction, int _depth)
    {
        addTargetDirectNode(_x, _y, _prePHeight, _direction.x, _direction.z, _depth);
    }

    /// <summary>
    /// Unlike addDirectNode, this queues (_x,_y) itself rather than its neighbour. The push flood
    /// uses it so the target cell is tested first, with (_dX,_dZ) recorded as the push direction.
    /// </summary>
    public void addTargetDirectNode(int _x, int _y, short _prePHeight, int _dX, int _dZ, int _depth)
    {
        if (_m_iTotalCount >= _m_tempSearchList.Count)
        {
            _m_tempSearchList.Add(WCGBattleMapExpandDealNode.createNode(_x, _y, _prePHeight, _dX, _dZ, true, _depth));
        }
        else
        {
            _m_tempSearchList[_m_iTotalCount].setValue(_x, _y, _prePHeight, _dX, _dZ, true, _depth);
        }
        ++_m_iTotalCount;
    }

    #region 逻辑实例使用方法

    #region 视野判定操作

    /// <summary>
    /// 基层视野操作至半视野层次
    /// </summary>
    /// <param name="_mapMgr"></param>
    /// <param name="_x"></param>
    /// <param name="_y"></param>
    /// <param name="_radius"></param>
    /// <param name="_moveType"></param>
    /// <param name="_enter"></param>
    public void ExpandFieldOfView(WCGBattleMapMgr _mapMgr, int _x, int _y, int _radius, EWCGMoveType _moveType, bool _enter)
    {
        // 遇到障碍开始逐步降低视野
        _m_iDealIdx = 0;
        _m_iTotalCount = 0;
        // Every node in this flood carries the viewer's height as prePHeight, because
        // _ExpandFieldOfView passes its own prePHeight down, so viewable is always checked against
        // the start cell's height. The start cell itself is not marked here.
        short _prePHeight = _mapMgr.GetPointInfo(_x, _y).height;
        // Queues the four straight rays, then the four diagonal ones, all at depth 0. As they
        // expand they cover each cell at most once.
        addDirectNode(_x, _y, _prePHeight, up, 0);
        addDirectNode(_x, _y, _prePHeight, down, 0);
        addDirectNode(_x, _y, _prePHeight, left, 0);
        addDirectNode(_x, _y, _prePHeight, right, 0);

        addNode(_x, _y, _prePHeight, up_left, 0);
        addNode(_x, _y, _prePHeight, up_right, 0);
        addNode(_x, _y, _prePHeight, down_left, 0);
        addNode(_x, _y, _prePHeight, down_right, 0);
        // FIFO loop. _m_iTotalCount grows as handlers queue children, and the loop ends when no
        // unhandled node remains.
        while (_m_iDealIdx < _m_iTotalCount)
        {
            _ExpandFieldOfView(_mapMgr, _x, _y, _radius, _moveType, _m_tempSearchList[_m_iDealIdx], _enter);
            ++_m_iDealIdx;
        }
    }

    public void _ExpandFieldOfView(WCGBattleMapMgr _mapMgr, int _initX, int _initY, int _radius, EWCGMoveType _moveType, WCGBattleMapExpandDealNode _dealNode, bool _enter)
    {
        _m_tempDepth = _dealNode.depth;
        // A cell that isn't viewable from the viewer's height is neither marked nor expanded, so
        // the ray behind it stops.
        if (!_mapMgr.viewable(_dealNode.x, _dealNode.z, _dealNode.prePHeight, _moveType))
        {
            return;
        }
        // Squared distances avoid a square root; for example, radius 3 is compared against 9.
        if (WCGVector.SqrDistance(_dealNode.x, _dealNode.z, _initX, _initY) > _radius * _radius)
        {
            ++_m_tempDepth;
        }
        // Combined with the step above: depth 0 inside the radius stays 0, depth 0 outside becomes
        // 1 and then 2, and any depth d ≥ 1 ends at d+1 or more. So only depth-0 nodes inside the
        // radius pass the next test.
        if (_m_tempDepth > 0)
        {
            ++_m_tempDepth;
        }
        // Full sight spreads further, while half sight marks the cell and stops, giving a one-cell
        // half-seen fringe past the radius. Called with _enter false, the same cells are un-marked
        // as long as viewable gives the same answers as when they were marked.
        if (_m_tempDepth <= 1)
        {
            if (_enter)
            {
                _mapMgr.enterSeePoint(_dealNode.x, _dealNode.z, false);
            }
            else
            {
                _mapMgr.outSeePoint(_dealNode.x, _dealNode.z, false);
            }
        }
        else
        {
            if (_enter)
            {
                _mapMgr.enterHalfSeePoint(_dealNode.x, _dealNode.z, false);
            }
            else
            {
                _mapMgr.outHalfSeePoint(_dealNode.x, _dealNode.z, false);
            }
            return;
        }
        // Only depth 0 reaches this call, so children inherit depth 0 and the viewer's height.
        expandNode(_mapMgr, _dealNode, _dealNode.prePHeight, _m_tempDepth);
    }
    #endregion

    #region 获取空地相关操作
    /// <summary>
    /// Appends empty cells near (_x,_y) to _recList until it holds _count entries, working from the
    /// nearest Chebyshev ring outward. Entries already in _recList count toward _count, and the
    /// start cell itself is never tested.
    /// </summary>
    public void tryGetExpandEmptyPoint(WCGBattleMapMgr _mapMgr, int _x, int _y, EWCGMoveType _moveType, int _count, List<DLMapPos> _recList, int _groupId, int _searchDepth = -1)
    {
        if (_recList == null)
        {
            return;
        }
        short _prePHeight = _mapMgr.GetPointInfo(_x, _y).height;
        _m_iDealIdx = 0;
        _m_iTotalCount = 0;

        addDirectNode(_x, _y, _prePHeight, up, 0);
        addDirectNode(_x, _y, _prePHeight, down, 0);
        addDirectNode(_x, _y, _prePHeight, left, 0);
        addDirectNode(_x, _y, _prePHeight, right, 0);

        addNode(_x, _y, _prePHeight, up_left, 0);
        addNode(_x, _y, _prePHeight, up_right, 0);
        addNode(_x, _y, _prePHeight, down_left, 0);
        addNode(_x, _y, _prePHeight, down_right, 0);

        // Stops as soon as the list is full, even if nodes are still queued.
        while (_m_iDealIdx < _m_iTotalCount && _recList.Count < _count)
        {
            _tryGetExpandEmptyPoint(_mapMgr, _moveType, _m_tempSearchList[_m_iDealIdx], _count, _recList, _groupId, _searchDepth);
            ++_m_iDealIdx;
        }
    }

    public void _tryGetExpandEmptyPoint(WCGBattleMapMgr _mapMgr, EWCGMoveType _moveType, WCGBattleMapExpandDealNode _dealNode,
        int _count, List<DLMapPos> _recList, int _groupId, int _searchDepth = -1)
    {
        if (_recList == null)
        {
            return;
        }
        WCGPointInfo _tmpInfo = _mapMgr.GetPointInfo(_dealNode.x, _dealNode.z);
        // A cell that isn't walkable (ignoring collision) from the previous cell's height acts as
        // a wall: it is neither collected nor expanded.
        if (_tmpInfo == null || !_tmpInfo.walkableIgnoreCollide(_dealNode.prePHeight, _moveType))
        {
            return;
        }
        // Here 0 means no group filter, while the single-point searches below use -1. Any other id
        // requires GetBelongArea to find an area for the cell.
        if (_groupId != 0) {
            WCGArea _waitArea = _mapMgr.GetBelongArea(_dealNode.x, _dealNode.z, _groupId);
            if (_waitArea == null)
            {
                return;
            }
        }
        

        // An empty cell is collected and still expanded, so the flood continues past it.
        if (_tmpInfo.isMoveAbleEmpty(_dealNode.prePHeight, _moveType))
        {
            _recList.Add(new DLMapPos(_dealNode.x, _dealNode.z));
        }
        // Depth equals Chebyshev distance minus one. With _searchDepth 2, cells up to distance 3
        // are tested, but those at distance 3 add no children; a value of 0 or less means no
        // limit.
        if (_searchDepth > 0 && _dealNode.depth >= _searchDepth)
        {
            return;
        }
        // Uses the expandNode overload that reads the map height, so children are checked against
        // this cell's own height.
        expandNode(_mapMgr, _dealNode, _dealNode.depth + 1);
    }

    public DLMapPos tryGetSingleExpandEmptyPoint(WCGBattleMapMgr _mapMgr, DLMapPos _pos, EWCGMoveType _moveType, int _searchDepth = -1)
    {
        // Passes -1 as the group, which means no area filter.
        return tryGetSingleExpandEmptyPoint(_mapMgr, _pos.x, _pos.z, _moveType, -1, _searchDepth);
    }
    /// <summary>
    /// Returns the first empty cell in flood order, which lies in the nearest Chebyshev ring that
    /// has one, or null once the flood runs out.
    /// </summary>
    public DLMapPos tryGetSingleExpandEmptyPoint(WCGBattleMapMgr _mapMgr, int _x, int _y, EWCGMoveType _moveType, int _groupId = -1, int _searchDepth = -1)
    {
        short _prePHeight = _mapMgr.GetPointInfo(_x, _y).height;
        _m_iDealIdx = 0;
        _m_iTotalCount = 0;

        addDirectNode(_x, _y, _prePHeight, up, 0);
        addDirectNode(_x, _y, _prePHeight, down, 0);
        addDirectNode(_x, _y, _prePHeight, left, 0);
        addDirectNode(_x, _y, _prePHeight, right, 0);

        addNode(_x, _y, _prePHeight, up_left, 0);
        addNode(_x, _y, _prePHeight, up_right, 0);
        addNode(_x, _y, _prePHeight, down_left, 0);
        addNode(_x, _y, _prePHeight, down_right, 0);
        DLMapPos _retPos = null;
        while (_m_iDealIdx < _m_iTotalCount)
        {
            _retPos = _tryGetSingleExpandEmptyPoint(_mapMgr, _moveType, _m_tempSearchList[_m_iDealIdx], _groupId, _searchDepth);
            // ReferenceEquals tests only for a null reference and ignores any equality operator
            // DLMapPos defines.
            if (!object.ReferenceEquals(null, _retPos))
            {
                return _retPos;
            }
            ++_m_iDealIdx;
        }
        return null;
    }

    public DLMapPos _tryGetSingleExpandEmptyPoint(WCGBattleMapMgr _mapMgr, EWCGMoveType _moveType, WCGBattleMapExpandDealNode _dealNode, int _groupId, int _searchDepth = -1)
    {
        WCGPointInfo _tmpInfo = _mapMgr.GetPointInfo(_dealNode.x, _dealNode.z);
        if (_tmpInfo == null || !_tmpInfo.walkableIgnoreCollide(_dealNode.prePHeight, _moveType))
        {
            return null;
        }
        // Here -1 means no group filter; any other id requires GetBelongArea to find an area for
        // the cell.
        if (_groupId != -1)
        {
            WCGArea _waitArea = _mapMgr.GetBelongArea(_dealNode.x, _dealNode.z, _groupId);
            if (_waitArea == null)
            {
                return null;
            }
        }
        // A found cell is returned without expanding. A walkable but occupied cell is expanded
        // instead, so the search passes through occupied cells.
        if (_tmpInfo.isMoveAbleEmpty(_dealNode.prePHeight, _moveType))
        {
            return new DLMapPos(_dealNode.x, _dealNode.z);
        }
        if (_searchDepth > 0 && _dealNode.depth >= _searchDepth)
        {
            return null;
        }
        expandNode(_mapMgr, _dealNode, _dealNode.depth + 1);
        return null;
    }

   
    #endregion

    #region 建造操作
    /// <summary>
    /// Same nearest-first flood as tryGetSingleExpandEmptyPoint, but the goal test is Buildable for
    /// _actorRef and walkability uses _actorRef.move_type. It returns null if the start cell has no
    /// point info.
    /// </summary>
    public DLMapPos tryGetBuildAbleExpandEmptyPoint(WCGBattleMapMgr _mapMgr, int _x, int _y, WCGActorRefObj _actorRef, int _groupId, int _searchDepth = -1)
    {
        WCGPointInfo _posInfo = _mapMgr.GetPointInfo(_x, _y);
        if (_posInfo == null)
        {
            return null;
        }
        short _prePHeight = _posInfo.height;
        _m_iDealIdx = 0;
        _m_iTotalCount = 0;

        addDirectNode(_x, _y, _prePHeight, up, 0);
        addDirectNode(_x, _y, _prePHeight, down, 0);
        addDirectNode(_x, _y, _prePHeight, left, 0);
        addDirectNode(_x, _y, _prePHeight, right, 0);

        addNode(_x, _y, _prePHeight, up_left, 0);
        addNode(_x, _y, _prePHeight, up_right, 0);
        addNode(_x, _y, _prePHeight, down_left, 0);
        addNode(_x, _y, _prePHeight, down_right, 0);
        DLMapPos _retPos = null;
        while (_m_iDealIdx < _m_iTotalCount)
        {
            _retPos = _tryGetBuildAbleExpandEmptyPoint(_mapMgr, _actorRef, _m_tempSearchList[_m_iDealIdx], _groupId, _searchDepth);
            if (!object.ReferenceEquals(null, _retPos))
            {
                return _retPos;
            }
            ++_m_iDealIdx;
        }
        return null;
    }

    public DLMapPos _tryGetBuildAbleExpandEmptyPoint(WCGBattleMapMgr _mapMgr, WCGActorRefObj _actorRef, WCGBattleMapExpandDealNode _dealNode, int _groupId, int _searchDepth = -1)
    {
        WCGPointInfo _tmpInfo = _mapMgr.GetPointInfo(_dealNode.x, _dealNode.z);
        if (_tmpInfo == null || !_tmpInfo.walkableIgnoreCollide(_dealNode.prePHeight, _actorRef.move_type))
        {
            return null;
        }
        // With a group id the cell must lie in that group's area and be buildable for it; -1
        // selects the group-free Buildable check. A walkable cell that fails either test is still
        // expanded.
        if (_groupId != -1)
        {
            if (_mapMgr.InGroupArea(_dealNode.x, _dealNode.z, _groupId) && _mapMgr.Buildable(_dealNode.x, _dealNode.z, _actorRef, _groupId))
            {
                return new DLMapPos(_dealNode.x, _dealNode.z);
            }
        }
        else if (_mapMgr.Buildable(_dealNode.x, _dealNode.z, _actorRef))
        {
            return new DLMapPos(_dealNode.x, _dealNode.z);
        }
        if (_searchDepth > 0 && _dealNode.depth >= _searchDepth)
        {
            return null;
        }
        expandNode(_mapMgr, _dealNode, _dealNode.depth + 1);
        return null;
    }
    #endregion

    #region 逻辑实例放置操作
    /// <summary>
    /// Same flood, but the goal is an empty cell for _moveType, optionally inside the group's area.
    /// A start cell with no point info gives null.
    /// </summary>
    public DLMapPos tryGetPutAbleExpandEmptyPoint(WCGBattleMapMgr _mapMgr, int _x, int _y, EWCGMoveType _moveType, int _groupId = -1, int _searchDepth = -1)
    {
        WCGPointInfo _posInfo = _mapMgr.GetPointInfo(_x, _y);
        if (_posInfo == null)
        {
            return null;
        }
        short _prePHeight = _posInfo.height;
        _m_iDealIdx = 0;
        _m_iTotalCount = 0;

        addDirectNode(_x, _y, _prePHeight, up, 0);
        addDirectNode(_x, _y, _prePHeight, down, 0);
        addDirectNode(_x, _y, _prePHeight, left, 0);
        addDirectNode(_x, _y, _prePHeight, right, 0);

        addNode(_x, _y, _prePHeight, up_left, 0);
        addNode(_x, _y, _prePHeight, up_right, 0);
        addNode(_x, _y, _prePHeight, down_left, 0);
        addNode(_x, _y, _prePHeight, down_right, 0);
        DLMapPos _retPos = null;
        while (_m_iDealIdx < _m_iTotalCount)
        {
            _retPos = _tryGetPutAbleExpandEmptyPoint(_mapMgr, _moveType, _m_tempSearchList[_m_iDealIdx], _groupId, _searchDepth);
            if (!object.ReferenceEquals(null, _retPos))
            {
                return _retPos;
            }
            ++_m_iDealIdx;
        }
        return null;
    }

    public DLMapPos _tryGetPutAbleExpandEmptyPoint(WCGBattleMapMgr _mapMgr, EWCGMoveType _moveType, WCGBattleMapExpandDealNode _dealNode, int _groupId, int _searchDepth = -1)
    {
        WCGPointInfo _tmpInfo = _mapMgr.GetPointInfo(_dealNode.x, _dealNode.z);
        if (_tmpInfo == null || !_tmpInfo.walkableIgnoreCollide(_dealNode.prePHeight, _moveType))
        {
            return null;
        }
        // A walkable cell outside the group area isn't returned but is still expanded, so the
        // flood can cross other areas to reach the group's.
        if (_groupId != -1)
        {
            if (_mapMgr.InGroupArea(_dealNode.x, _dealNode.z, _groupId) && _tmpInfo.isMoveAbleEmpty(_dealNode.prePHeight, _moveType))
            {
                return new DLMapPos(_dealNode.x, _dealNode.z);
            }
        }
        else if (_tmpInfo.isMoveAbleEmpty(_dealNode.prePHeight, _moveType))
        {
            return new DLMapPos(_dealNode.x, _dealNode.z);
        }
        if (_searchDepth > 0 && _dealNode.depth >= _searchDepth)
        {
            return null;
        }
        expandNode(_mapMgr, _dealNode, _dealNode.depth + 1);
        return null;
    }
    #endregion

    #region 占位操作
    /// <summary>
    /// 附近一个该重量的单位能占据的点: walkable for the move type, its occupants lighter (they are pushed aside)
    /// </summary>
    public DLMapPos tryGetTakeAbleExpandPoint(WCGBattleMapMgr _mapMgr, int _x, int _y, EWCGMoveType _moveType, int _weight, int _searchDepth = -1)
    {
        // The per-node handling is written inline in the loop instead of in a separate method; the
        // flood order and the depth rule match the searches above.
        WCGPointInfo _posInfo = _mapMgr.GetPointInfo(_x, _y);
        if (_posInfo == null)
        {
            return null;
        }
        short _prePHeight = _posInfo.height;
        _m_iDealIdx = 0;
        _m_iTotalCount = 0;

        addDirectNode(_x, _y, _prePHeight, up, 0);
        addDirectNode(_x, _y, _prePHeight, down, 0);
        addDirectNode(_x, _y, _prePHeight, left, 0);
        addDirectNode(_x, _y, _prePHeight, right, 0);

        addNode(_x, _y, _prePHeight, up_left, 0);
        addNode(_x, _y, _prePHeight, up_right, 0);
        addNode(_x, _y, _prePHeight, down_left, 0);
        addNode(_x, _y, _prePHeight, down_right, 0);
        WCGBattleMapExpandDealNode _dealNode;
        while (_m_iDealIdx < _m_iTotalCount)
        {
            _dealNode = _m_tempSearchList[_m_iDealIdx];
            WCGPointInfo _tmpInfo = _mapMgr.GetPointInfo(_dealNode.x, _dealNode.z);
            if (_tmpInfo != null && _tmpInfo.walkableIgnoreCollide(_dealNode.prePHeight, _moveType))
            {
                // This stricter check includes _weight and passes false as the last argument,
                // where _PushActor passes the actor's IgnoreCollide. A cell that passes both
                // checks is the answer.
                if (_tmpInfo.walkable(_dealNode.prePHeight, _weight, _moveType, false))
                {
                    return new DLMapPos(_dealNode.x, _dealNode.z);
                }
                // The same depth limit as elsewhere, written as its negation: expand when there is
                // no limit or the node is still shallower than _searchDepth.
                if (_searchDepth <= 0 || _dealNode.depth < _searchDepth)
                {
                    expandNode(_mapMgr, _dealNode, _dealNode.depth + 1);
                }
            }
            ++_m_iDealIdx;
        }
        return null;
    }
    #endregion

    #region 推挤操作
    /// <summary>
    /// 推挤（主角技能、传送陷阱）
    /// </summary>
    /// <param name="_mapMgr"></param>
    /// <param name="_fromActor"></param>
    /// <param name="_direction"></param>
    /// <param name="_recPushList"></param>
    /// <returns></returns>
    public bool PushActor(WCGBattleMapMgr _mapMgr, WCGActorLogic _fromActor, DLMapPos _direction, List<WCGPointInfo> _recPushList)
    {
        if (_fromActor == null)
        {
            return false;
        }
        // The target is the cell one step from the actor's centre along _direction, pushed with
        // the actor's own weight.
        _m_tmpPos.x = _fromActor.CenterPos.x + _direction.x;
        _m_tmpPos.z = _fromActor.CenterPos.z + _direction.z;
        return PushActor(_mapMgr, _fromActor, _fromActor.ActorRef.weight, _m_tmpPos, _direction.x, _direction.z, _recPushList);
    }

    public bool PushActor(WCGBattleMapMgr _mapMgr, WCGActorLogic _fromActor, WCGDirInfo _direction, List<WCGPointInfo> _recPushList)
    {
        if (_fromActor == null)
        {
            return false;
        }
        _m_tmpPos.x = _fromActor.CenterPos.x + _direction.x;
        _m_tmpPos.z = _fromActor.CenterPos.z + _direction.z;
        return PushActor(_mapMgr, _fromActor, _fromActor.ActorRef.weight, _m_tmpPos, _direction.x, _direction.z, _recPushList);
    }

    public bool PushActor(WCGBattleMapMgr _mapMgr, WCGActorLogic _fromActor, int _weight, DLMapPos _targetPos, DLMapPos _direction, List<WCGPointInfo> _recPushList)
    {
        // A null direction becomes (0,0), which the main overload treats as a push in any straight
        // direction.
        if (object.ReferenceEquals(null, _direction))
        {
            return PushActor(_mapMgr, _fromActor, _weight, _targetPos, 0, 0, _recPushList);
        }
        return PushActor(_mapMgr, _fromActor, _weight, _targetPos, _direction.x, _direction.z, _recPushList);
    }

    public bool PushActor(WCGBattleMapMgr _mapMgr, WCGActorLogic _fromActor, int _weight, DLMapPos _targetPos, WCGDirInfo _direction, List<WCGPointInfo> _recPushList)
    {
        return PushActor(_mapMgr, _fromActor, _weight, _targetPos, _direction.x, _direction.z, _recPushList);
    }
    /// <summary>
    /// Returns true when a free cell can be reached through pushable occupants, filling
    /// _recPushList with the cells from that free cell back toward _targetPos. On false this method
    /// leaves _recPushList untouched.
    /// </summary>
    public bool PushActor(WCGBattleMapMgr _mapMgr, WCGActorLogic _fromActor, int _weight, DLMapPos _targetPos, int _dX, int _dZ, List<WCGPointInfo> _recPushList)
    {
        _m_iDealIdx = 0;
        _m_iTotalCount = 0;
        // The target node's prePHeight is the target cell's own height.
        short _prePHeight = _mapMgr.GetPointInfo(_targetPos).height;
        // (0,0) has no knock table, so the target is queued four times, once per straight
        // direction, and each copy expands its own way.
        if (_dX == 0 && _dZ == 0)
        {
            addTargetDirectNode(_targetPos.x, _targetPos.z, _prePHeight, up, 0);
            addTargetDirectNode(_targetPos.x, _targetPos.z, _prePHeight, down, 0);
            addTargetDirectNode(_targetPos.x, _targetPos.z, _prePHeight, left, 0);
            addTargetDirectNode(_targetPos.x, _targetPos.z, _prePHeight, right, 0);
        }
        else
        {
            addTargetDirectNode(_targetPos.x, _targetPos.z, _prePHeight, _dX, _dZ, 0);
        }

        while (_m_iDealIdx < _m_iTotalCount)
        {
            // _PushActor returns true only for an empty cell. An occupied walkable cell instead
            // queues five children (below the cap) and has its depth rewritten to the running
            // weight total.
            if (_PushActor(_mapMgr, _fromActor, _weight, _m_tempSearchList[_m_iDealIdx]))
            {
                _recPushList.Clear();
                WCGBattleMapExpandDealNode _tmp = _m_tempSearchList[_m_iDealIdx];
                WCGPointInfo _tmpInfo = _mapMgr.GetPointInfo(_tmp.x, _tmp.z);
                // Builds the chain backwards. _tmpDepth is the weight total the free cell
                // inherited, and the earlier node that produced it holds that same depth after
                // _PushActor rewrote it. Example: the target holds an actor of weight 2 and enters
                // with depth 0, so its depth becomes 2 and its children carry 2. A free child then
                // matches the target (adjacent, depth 2), and _tmpDepth drops to 2-2 = 0, which no
                // earlier node holds. The list ends as free cell, then target.
                int _tmpDepth = _tmp.depth;

                _recPushList.Add(_tmpInfo);
                WCGBattleMapExpandDealNode _subTmp = null;
                for (int i = _m_iDealIdx - 1; i >= 0; --i)
                {
                    _subTmp = _m_tempSearchList[i];
                    // A match must neighbour the last chained cell (Chebyshev distance ≤ 1) and
                    // hold exactly the expected depth. Blocked nodes were rewritten to -1 and
                    // match only when -1 is expected.
                    if (Math.Abs(_subTmp.x - _tmp.x) <= 1 && Math.Abs(_subTmp.z - _tmp.z) <= 1 && _subTmp.depth == _tmpDepth)
                    {
                        _tmp = _subTmp;
                        _tmpInfo = _mapMgr.GetPointInfo(_subTmp.x, _subTmp.z);
                        // Subtracting the occupant's weight recovers the depth the matched node
                        // had when it was queued, which is the value its own parent holds.
                        _tmpDepth = _subTmp.depth - _tmpInfo.getActor(_fromActor.ActorRef.move_type).ActorRef.weight;
                        _recPushList.Add(_tmpInfo);
                    }
                }
                return true;
            }
            // Gives up after handling 650 nodes. expandPushNode also stops queuing at 650, but a
            // call starting at 649 still adds five, so up to 654 nodes may be queued.
            if (_m_iDealIdx >= 650)
            {
                return false;
            }
            ++_m_iDealIdx;
        }
        return false;
    }

    /// <summary>
    /// Tests one push node. An empty cell means success. A cell not walkable for _weight under the
    /// actor's move type and IgnoreCollide is a dead end, and its depth is set to -1. Otherwise the
    /// cell holds something movable: the occupant's weight is added to the running depth, stored
    /// back on the node and handed to five children.
    /// </summary>
    protected bool _PushActor(WCGBattleMapMgr _mapMgr, WCGActorLogic _fromActor, int _weight, WCGBattleMapExpandDealNode _dealNode)
    {
        WCGPointInfo _tmpInfo = _mapMgr.GetPointInfo(_dealNode.x, _dealNode.z);
        if (_tmpInfo == null)
        {
            return false;
        }

        if (_tmpInfo.isMoveAbleEmpty(_dealNode.prePHeight, _fromActor.ActorRef.move_type))
        {
            return true;
        }
        if (!_tmpInfo.walkable(_dealNode.prePHeight, _weight, _fromActor.ActorRef.move_type, _fromActor.IgnoreCollide))
        {
            _dealNode.depth = -1;
            return false;
        }

        // Children use this cell's height as prePHeight and the new running weight as their depth.
        expandPushNode(_dealNode, _tmpInfo.height, _tmpInfo.getActor(_fromActor.ActorRef.move_type).weight + _dealNode.depth);
        _dealNode.depth = _tmpInfo.getActor(_fromActor.ActorRef.move_type).weight + _dealNode.depth;
        return false;
    }

    /// <summary>
    /// Queues five straight-flagged neighbours in knock-table order. Unlike expandNode these can
    /// overlap, so a cell may be queued more than once.
    /// </summary>
    public void expandPushNode(WCGBattleMapExpandDealNode _dealNode, short _dealNodeHeight, int _depth)
    {
        // Stops growth at 650 queued nodes, matching the cap in PushActor.
        if (_m_iTotalCount >= 650)
        {
            return;
        }
        // For a straight push such as up the order is up_left, up_right, up, left, right; for a
        // diagonal such as up_left it is up, left, up_left, up_right, down_left. The node's dX/dZ
        // must be one of the eight unit steps, or the lookup returns null.
        List<WCGDirInfo> wcgDirInfo = GetKnockDirectionList(_dealNode.dX, _dealNode.dZ);
        addDirectNode(_dealNode.x, _dealNode.z, _dealNodeHeight, wcgDirInfo[0], _depth);
        addDirectNode(_dealNode.x, _dealNode.z, _dealNodeHeight, wcgDirInfo[1], _depth);
        addDirectNode(_dealNode.x, _dealNode.z, _dealNodeHeight, wcgDirInfo[2], _depth);
        addDirectNode(_dealNode.x, _dealNode.z, _dealNodeHeight, wcgDirInfo[3], _depth);
        addDirectNode(_dealNode.x, _dealNode.z, _dealNodeHeight, wcgDirInfo[4], _depth);
    }

    /// <summary>
    /// 中值推挤(滑动步长操作)
    /// </summary>
    /// <param name="_mapMgr"></param>
    /// <param name="_centerPos"></param>
    /// <param name="_actor"></param>
    /// <param name="_weight"></param>
    /// <param name="_distance"></param>
    /// <param name="_maxMoveDis">最大移动距离，不能超过这个距离</param>
    /// <param name="_recPushList"></param>
    /// <returns></returns>
    public DLMapPos CenterPushActorDisFromCenter(WCGBattleMapMgr _mapMgr, DLMapPos _centerPos, WCGActorLogic _actor, int _weight, float _distance, float _maxMoveDis, List<WCGPointInfo> _recPushList, out float _realMovDis)
    {
        // Set first so the out value is assigned even on the null-actor return.
        _realMovDis = _maxMoveDis;
        if (_actor == null)
        {
            return null;
        }
        DLMapPos _posActorCenter = _actor.CenterPos;
        Vector2 _vDir = new Vector2();
        _vDir.x = _posActorCenter.x - _centerPos.x;
        _vDir.y = _posActorCenter.z - _centerPos.z;
        float len = _vDir.magnitude;
        // When the actor sits on the centre there is no outward vector, so the actor's forward on
        // the x/z plane is used and len is treated as 0.
        if (len < 0.001f)
        {
            _vDir.x = _actor.Forward.x;
            _vDir.y = _actor.Forward.z;
            _vDir = _vDir.normalized;
            len = 0.0f;
        }
        else
        {
            _vDir.x /= len;
            _vDir.y /= len;
        }

        DLMapPos _tgtCenter = new DLMapPos();
        // The move needed to reach _distance from the centre, capped at _maxMoveDis. Example: len
        // 5, _distance 10, cap 3 gives |5-10| = 5 > 3, so _realMovDis is 3 and, because len <
        // _distance, the distance becomes 5+3 = 8. With len 10 and _distance 2 it becomes 10-3 =
        // 7.
        _realMovDis = Math.Abs(len - _distance);
        if (_realMovDis > _maxMoveDis)
        {
            _realMovDis = _maxMoveDis;
            if (len > _distance)
            {
                _distance = len - _maxMoveDis;
            }
            else
            {
                _distance = len + _maxMoveDis;
            }
        }
        // The target cell is the centre plus the unit direction times the adjusted distance,
        // converted to grid integers by DLCommon.toInt.
        _tgtCenter.x = DLCommon.toInt(_centerPos.x + _vDir.x * _distance);
        _tgtCenter.z = DLCommon.toInt(_centerPos.z + _vDir.y * _distance);

        // A straight line of cells from the actor's centre to the target. pathPointList[0] is read
        // before the loop, and the walk starts at index 1.
        DLAStarRes _res = DLAStar.getLinePath(_posActorCenter, _tgtCenter, 0.0f);
        WCGPointInfo _preInfo = null;
        WCGPointInfo _tmpInfo = _mapMgr.GetPointInfo(_res.pathPointList[0]);
        WCGPointInfo _moveAbleInfo = null;

        // The finally block returns _res to DLAStar even if the walk throws, so _res must not be
        // used after it.
        try
        {
            for (int i = 1; i < _res.pathPointList.Count; i++)
            {
                _preInfo = _mapMgr.GetPointInfo(_res.pathPointList[i]);
                if (_preInfo == null)
                {
                    break;
                }
                // Each step is checked for _weight from the previous cell's height. The walk stops
                // at the first cell with no point info or one it can't enter, leaving _tmpInfo on
                // the last cell it could enter.
                if (!_preInfo.walkable(_tmpInfo.height, _weight, _actor.ActorRef.move_type, false))
                {
                    break;
                }

                // Remembers the farthest empty cell on the walk as a fallback in case pushing into
                // the last cell fails.
                if (_preInfo.isMoveAbleEmpty(_tmpInfo.height, _actor.ActorRef.move_type))
                {
                    _moveAbleInfo = _preInfo;
                }

                _tmpInfo = _preInfo;
            }
        }
        finally
        {
            DLAStar.pushbackAstarRes(_res);
        }

        // _realMovDis keeps the requested amount from above; it isn't reduced when the walk stops
        // early.
        if (_tmpInfo == null)
        {
            return null;
        }
        // The walk made no progress from the actor's own cell, so there is nothing to push into.
        if (_tmpInfo.Pos.x == _posActorCenter.x && _tmpInfo.Pos.z == _posActorCenter.z)
        {
            return null;
        }

        // Pushes into the last reached cell, using the eight-way step from the actor toward it. On
        // success _recPushList holds the chain PushActor built.
        if (!PushActor(_mapMgr, _actor, _weight, _tmpInfo.Pos, getDirection(_posActorCenter, _tmpInfo.Pos), _recPushList))
        {
            // On failure the chain is discarded and the result is the farthest empty cell, or null
            // if the walk found none.
            _recPushList.Clear();
            return _moveAbleInfo == null ? null : _moveAbleInfo.Pos;
        }
        return _tmpInfo.Pos;
    }
    #endregion
    #endregion

    /// <summary>
    /// 方向信息
    /// </summary>
    public struct WCGDirInfo
    {
        public int x;
        public int z;

        public WCGDirInfo(int _x, int _z)
        {
            x = _x;
            z = _z;
        }

        /// <summary>
        /// Component-wise match, used by the getters to pick a direction table.
        /// </summary>
        public bool equals(int _x, int _z)
        {
            if (x == _x && z == _z)
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// up is +z and right is +x on the map grid.
    /// </summary>
    public static readonly WCGDirInfo up = new WCGDirInfo(0, 1);
    public static readonly WCGDirInfo down = new WCGDirInfo(0, -1);
    public static readonly WCGDirInfo left = new WCGDirInfo(-1, 0);
    public static readonly WCGDirInfo right = new WCGDirInfo(1, 0);
    /// <summary>
    /// Diagonals are sums of two straight steps, so both of their components are ±1.
    /// </summary>
    public static readonly WCGDirInfo up_left = new WCGDirInfo(up.x + left.x, up.z + left.z);
    public static readonly WCGDirInfo up_right = new WCGDirInfo(up.x + right.x, up.z + right.z);
    public static readonly WCGDirInfo down_left = new WCGDirInfo(down.x + left.x, down.z + left.z);
    public static readonly WCGDirInfo down_right = new WCGDirInfo(down.x + right.x, down.z + right.z);

    /// <summary>
    /// Shared static tables filled once by InitDirectionList. The getters return these same
    /// instances, so callers must not modify them.
    /// </summary>
    private static List<WCGDirInfo> allDirectionList = new List<WCGDirInfo>();
    private static List<WCGDirInfo> upList = new List<WCGDirInfo>();
    private static List<WCGDirInfo> downList = new List<WCGDirInfo>();
    private static List<WCGDirInfo> leftList = new List<WCGDirInfo>();
    private static List<WCGDirInfo> rightList = new List<WCGDirInfo>();
    private static List<WCGDirInfo> up_leftList = new List<WCGDirInfo>();
    private static List<WCGDirInfo> up_rightList = new List<WCGDirInfo>();
    private static List<WCGDirInfo> down_leftList = new List<WCGDirInfo>();
    private static List<WCGDirInfo> down_rightList = new List<WCGDirInfo>();

    /// <summary>
    /// Expand tables: a straight step maps only to itself, and a diagonal maps to itself, then its
    /// vertical part, then its horizontal part, giving the three children expandNode queues.
    /// </summary>
    private static List<WCGDirInfo> upExpandList = new List<WCGDirInfo>();
    private static List<WCGDirInfo> downExpandList = new List<WCGDirInfo>();
    private static List<WCGDirInfo> leftExpandList = new List<WCGDirInfo>();
    private static List<WCGDirInfo> rightExpandList = new List<WCGDirInfo>();
    private static List<WCGDirInfo> up_leftExpandList = new List<WCGDirInfo>();
    private static List<WCGDirInfo> up_rightExpandList = new List<WCGDirInfo>();
    private static List<WCGDirInfo> down_leftExpandList = new List<WCGDirInfo>();
    private static List<WCGDirInfo> down_rightExpandList = new List<WCGDirInfo>();

    /// <summary>
    /// Knock tables: five steps per direction, read by expandPushNode.
    /// </summary>
    private static List<WCGDirInfo> upKnockList = new List<WCGDirInfo>();
    private static List<WCGDirInfo> downKnockList = new List<WCGDirInfo>();
    private static List<WCGDirInfo> leftKnockList = new List<WCGDirInfo>();
    private static List<WCGDirInfo> rightKnockList = new List<WCGDirInfo>();
    private static List<WCGDirInfo> up_leftKnockList = new List<WCGDirInfo>();
    private static List<WCGDirInfo> up_rightKnockList = new List<WCGDirInfo>();
    private static List<WCGDirInfo> down_leftKnockList = new List<WCGDirInfo>();
    private static List<WCGDirInfo> down_rightKnockList = new List<WCGDirInfo>();

    /// <summary>
    /// Appends to the static lists, so a second call would duplicate every entry; hasInit prevents
    /// that.
    /// </summary>
    private static void InitDirectionList()
    {
        allDirectionList.Add(up);
        allDirectionList.Add(down);
        allDirectionList.Add(left);
        allDirectionList.Add(right);
        allDirectionList.Add(up_left);
        allDirectionList.Add(up_right);
        allDirectionList.Add(down_left);
        allDirectionList.Add(down_right);

        // Each five-entry table starts with its own direction, then the two steps 45° either side,
        // then the two at 90°; for down_left that is down_left, down, left, down_right, up_left.
        upList.Add(up);
        upList.Add(up_left);
        upList.Add(up_right);
        upList.Add(left);
        upList.Add(right);
        downList.Add(down);
        downList.Add(down_left);
        downList.Add(down_right);
        downList.Add(left);
        downList.Add(right);
        leftList.Add(left);
        leftList.Add(up_left);
        leftList.Add(down_left);
        leftList.Add(up);
        leftList.Add(down);
        rightList.Add(right);
        rightList.Add(up_right);
        rightList.Add(down_right);
        rightList.Add(up);
        rightList.Add(down);
        up_leftList.Add(up_left);
        up_leftList.Add(up);
        up_leftList.Add(left);
        up_leftList.Add(up_right);
        up_leftList.Add(down_left);
        up_rightList.Add(up_right);
        up_rightList.Add(up);
        up_rightList.Add(right);
        up_rightList.Add(up_left);
        up_rightList.Add(down_right);
        down_leftList.Add(down_left);
        down_leftList.Add(down);
        down_leftList.Add(left);
        down_leftList.Add(down_right);
        down_leftList.Add(up_left);
        down_rightList.Add(down_right);
        down_rightList.Add(down);
        down_rightList.Add(right);
        down_rightList.Add(down_left);
        down_rightList.Add(up_right);

        upExpandList.Add(up);
        downExpandList.Add(down);
        leftExpandList.Add(left);
        rightExpandList.Add(right);
        up_leftExpandList.Add(up_left);
        up_leftExpandList.Add(up);
        up_leftExpandList.Add(left);
        up_rightExpandList.Add(up_right);
        up_rightExpandList.Add(up);
        up_rightExpandList.Add(right);
        down_leftExpandList.Add(down_left);
        down_leftExpandList.Add(down);
        down_leftExpandList.Add(left);
        down_rightExpandList.Add(down_right);
        down_rightExpandList.Add(down);
        down_rightExpandList.Add(right);

        // For straight knocks the two diagonals come first and the straight step third; for
        // diagonal knocks the two straight parts come first and the diagonal third.
        upKnockList.Add(up_left);
        upKnockList.Add(up_right);
        upKnockList.Add(up);
        upKnockList.Add(left);
        upKnockList.Add(right);
        downKnockList.Add(down_left);
        downKnockList.Add(down_right);
        downKnockList.Add(down);
        downKnockList.Add(left);
        downKnockList.Add(right);
        leftKnockList.Add(up_left);
        leftKnockList.Add(down_left);
        leftKnockList.Add(left);
        leftKnockList.Add(up);
        leftKnockList.Add(down);
        rightKnockList.Add(up_right);
        rightKnockList.Add(down_right);
        rightKnockList.Add(right);
        rightKnockList.Add(up);
        rightKnockList.Add(down);
        up_leftKnockList.Add(up);
        up_leftKnockList.Add(left);
        up_leftKnockList.Add(up_left);
        up_leftKnockList.Add(up_right);
        up_leftKnockList.Add(down_left);
        up_rightKnockList.Add(up);
        up_rightKnockList.Add(right);
        up_rightKnockList.Add(up_right);
        up_rightKnockList.Add(up_left);
        up_rightKnockList.Add(down_right);
        down_leftKnockList.Add(down);
        down_leftKnockList.Add(left);
        down_leftKnockList.Add(down_left);
        down_leftKnockList.Add(down_right);
        down_leftKnockList.Add(up_left);
        down_rightKnockList.Add(down);
        down_rightKnockList.Add(right);
        down_rightKnockList.Add(down_right);
        down_rightKnockList.Add(down_left);
        down_rightKnockList.Add(up_right);
    }

    /// <summary>
    /// Picks one of the eight steps by the index returned from _battleMgr.Random(8, _timeline), in
    /// the order up, down, left, right, up_left, up_right, down_left, down_right.
    /// </summary>
    public static WCGDirInfo GetRndDirection(WCGBattleMgr _battleMgr, long _timeline)
    {
        if (!hasInit)
        {
            InitDirectionList();
            hasInit = true;
        }
        return allDirectionList[_battleMgr.Random(allDirectionList.Count, _timeline)];
    }

    /// <summary>
    /// Gives the eight-way step from _src toward _tarSrc by comparing coordinates, however far
    /// apart they are: from (2,2) to (5,0) it returns down_right. Equal positions give up.
    /// </summary>
    public static WCGDirInfo getDirection(DLMapPos _src, DLMapPos _tarSrc)
    {
        if (_tarSrc.x > _src.x)
        {
            // right
            if (_tarSrc.z > _src.z)
            {
                // up
                return up_right;
            }
            else if (_tarSrc.z == _src.z)
            {
                // same
                return right;
            }
            else
            {
                // down
                return down_right;
            }
        }
        else if (_tarSrc.x == _src.x)
        {
            if (_tarSrc.z > _src.z)
            {
                // up
                return up;
            }
            else if (_tarSrc.z == _src.z)
            {
                // same
                return up;
            }
            else
            {
                // down
                return down;
            }
        }
        else
        {
            // left
            if (_tarSrc.z > _src.z)
            {
                // up
                return up_left;
            }
            else if (_tarSrc.z == _src.z)
            {
                // same
                return left;
            }
            else
            {
                // down
                return down_left;
            }
        }
    }

    /// <summary>
    /// Looks up the knock table for an exact unit step; any other pair, including (0,0), gives
    /// null.
    /// </summary>
    public static List<WCGDirInfo> GetKnockDirectionList(int _x, int _z)
    {
        if (!hasInit)
        {
            InitDirectionList();
            hasInit = true;
        }

        if (up.equals(_x, _z))
            return upKnockList;
        if (down.equals(_x, _z))
            return downKnockList;
        if (left.equals(_x, _z))
            return leftKnockList;
        if (right.equals(_x, _z))
            return rightKnockList;
        if (up_left.equals(_x, _z))
            return up_leftKnockList;
        if (up_right.equals(_x, _z))
            return up_rightKnockList;
        if (down_left.equals(_x, _z))
            return down_leftKnockList;
        if (down_right.equals(_x, _z))
            return down_rightKnockList;
        return null;
    }

    /// <summary>
    /// Returns the shared expand table for a unit step, or null for any other pair, including
    /// (0,0).
    /// </summary>
    public static List<WCGDirInfo> GetExpandDirectionList(int _x, int _z)
    {
        if (!hasInit)
        {
            InitDirectionList();
            hasInit = true;
        }
        if (up_left.equals(_x, _z))
            return up_leftExpandList;
        if (up_right.equals(_x, _z))
            return up_rightExpandList;
        if (down_left.equals(_x, _z))
            return down_leftExpandList;
        if (down_right.equals(_x, _z))
            return down_rightExpandList;
        if (up.equals(_x, _z))
            return upExpandList;
        if (down.equals(_x, _z))
            return downExpandList;
        if (left.equals(_x, _z))
            return leftExpandList;
        if (right.equals(_x, _z))
            return rightExpandList;
        return null;
    }
}
