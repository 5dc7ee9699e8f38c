/*
 * Runs breadth-first searches over map grid cells from a center point. These drive field-of-view
 * updates and the search for empty, buildable or placeable cells. Each entry point resets a
 * reusable node list used as a queue (head _m_iDealIdx, tail _m_iTotalCount) and seeds it with the
 * eight neighbors. The four orthogonal seeds are "direct" nodes that continue in a straight line.
 * The four diagonal seeds each spawn one further diagonal node plus two direct nodes. The queue
 * and counters are shared instance state, so one search must finish before another starts on the
 * same instance.
 */
using System;
using System.Collections.Generic;

public class WCGBattleMapUserOpExpandFieldDealer
{
    /// <summary>
    /// One queued cell. x,z are the cell itself and dX,dZ the step that reached it. prePHeight is
    /// the height that the walkability or view check compares against. isDirectly marks a node that
    /// only continues straight.
    /// </summary>
    public class WCGBattleMapUserOpExpandDealNode
    {
        public int x;
        public int z;
        public int dX;
        public int dZ;
        public int depth;
        public Int16 prePHeight;
        public bool isDirectly;

        public WCGBattleMapUserOpExpandDealNode()
        {
        }

        /// <summary>
        /// Overwrites every field, so a recycled node keeps nothing from its previous use.
        /// </summary>
        public void setValue(int _x, int _z, Int16 _prePHeight, int _dX, int _dZ, bool _isDirectly, int _depth)
        {
            x = _x;
            z = _z;
            prePHeight = _prePHeight;
            dX = _dX;
            dZ = _dZ;
            isDirectly = _isDirectly;
            depth = _depth;
        }

        public static WCGBattleMapUserOpExpandDealNode createNode(int _x, int _z, Int16 _prePHeight, int _dX, int _dZ, bool _isDirectly, int _depth)
        {
            return new WCGBattleMapUserOpExpandDealNode() { x = _x, z = _z, prePHeight = _prePHeight, dX = _dX, dZ = _dZ, isDirectly = _isDirectly, depth = _depth };
        }
    }

    

    /// <summary>
    /// This list only grows. Entries at or past _m_iTotalCount are stale and get overwritten by
    /// later add calls instead of being reallocated.
    /// </summary>
    List<WCGBattleMapUserOpExpandDealNode> _m_tempSearchList = new List<WCGBattleMapUserOpExpandDealNode>();
    /// <summary>
    /// Queue head: index of the next node to process.
    /// </summary>
    int _m_iDealIdx;
    /// <summary>
    /// Queue tail: number of live nodes. Appending when it equals the list Count allocates a new
    /// node.
    /// </summary>
    int _m_iTotalCount;

    /// <summary>
    /// Depth of the node being processed, adjusted in _ExpandFieldOfView before it is handed to
    /// children.
    /// </summary>
    int _m_tempDepth;
    public WCGBattleMapUserOpExpandFieldDealer()
    {
    }

    /// <summary>
    /// This overload passes the caller's height down unchanged. Field of view passes the node's
    /// prePHeight, so every node in that search carries the center cell's height.
    /// </summary>
    public void expandNode(WCGBattleMapMgr _map, WCGBattleMapUserOpExpandDealNode _dealNode, Int16 _srcHeight, int _depth)
    {
        if (_dealNode.isDirectly == true)
        {
            addDirectNode(_dealNode.x, _dealNode.z, _srcHeight, _dealNode.dX, _dealNode.dZ, _depth);
        }
        else
        {
            // The first direction is queued as another diagonal node and the next two as straight
            // rays, so the returned list must hold at least three entries.
            List<WCGBattleMapExpandFieldDealer.WCGDirInfo> dirList = WCGBattleMapExpandFieldDealer.GetExpandDirectionList(_dealNode.dX, _dealNode.dZ);

            addNode(_dealNode.x, _dealNode.z, _srcHeight, dirList[0], _depth);
            addDirectNode(_dealNode.x, _dealNode.z, _srcHeight, dirList[1], _depth);
            addDirectNode(_dealNode.x, _dealNode.z, _srcHeight, dirList[2], _depth);
        }

    }

    /// <summary>
    /// This overload reads the node's own cell height and gives it to the children. Each step of
    /// the empty-point searches is therefore checked against the cell it came from.
    /// </summary>
    public void expandNode(WCGBattleMapMgr _map, WCGBattleMapUserOpExpandDealNode _dealNode, int _depth)
    {
        Int16 pHeight = _map.getPointHeight(_dealNode.x, _dealNode.z);
        if (_dealNode.isDirectly == true)
        {
            addDirectNode(_dealNode.x, _dealNode.z, pHeight, _dealNode.dX, _dealNode.dZ, _depth);
        }
        else
        {
            List<WCGBattleMapExpandFieldDealer.WCGDirInfo> dirList = WCGBattleMapExpandFieldDealer.GetExpandDirectionList(_dealNode.dX, _dealNode.dZ);

            addNode(_dealNode.x, _dealNode.z, pHeight, dirList[0], _depth);
            addDirectNode(_dealNode.x, _dealNode.z, pHeight, dirList[1], _depth);
            addDirectNode(_dealNode.x, _dealNode.z, pHeight, dirList[2], _depth);
        }
    }

    public void addNode(int _x, int _y, Int16 _pointHeight, WCGBattleMapExpandFieldDealer.WCGDirInfo _direction, int _depth)
    {
        addNode(_x, _y, _pointHeight, _direction.x, _direction.z, _depth);
    }

    /// <summary>
    /// The child cell is the parent plus the step. Example: (5,5) with step (1,1) queues (6,6).
    /// </summary>
    public void addNode(int _x, int _y, Int16 _pointHeight, int _dX, int _dZ, int _depth)
    {
        if (_m_iTotalCount >= _m_tempSearchList.Count)
        {
            _m_tempSearchList.Add(WCGBattleMapUserOpExpandDealNode.createNode(_x + _dX, _y + _dZ, _pointHeight, _dX, _dZ, false, _depth));
        }
        else
        {
            _m_tempSearchList[_m_iTotalCount].setValue(_x + _dX, _y + _dZ, _pointHeight, _dX, _dZ, false, _depth);
        }
        _m_iTotalCount++;
    }

    public void addDirectNode(int _x, int _y, Int16 _pointHeight, WCGBattleMapExpandFieldDealer.WCGDirInfo _direction, int _depth)
    {
        addDirectNode(_x, _y, _pointHeight, _direction.x, _direction.z, _depth);
    }

    public void addDirectNode(int _x, int _y, Int16 _pointHeight, int _dX, int _dZ, int _depth)
    {
        if (_m_iTotalCount >= _m_tempSearchList.Count)
        {
            _m_tempSearchList.Add(WCGBattleMapUserOpExpandDealNode.createNode(_x + _dX, _y + _dZ, _pointHeight, _dX, _dZ, true, _depth));
        }
        else
        {
            _m_tempSearchList[_m_iTotalCount].setValue(_x + _dX, _y + _dZ, _pointHeight, _dX, _dZ, true, _depth);
        }
        _m_iTotalCount++;
    }

    public void addTargetDirectNode(int _x, int _y, Int16 _prePHeight, WCGBattleMapExpandFieldDealer.WCGDirInfo _direction, int _depth)
    {
        addTargetDirectNode(_x, _y, _prePHeight, _direction.x, _direction.z, _depth);
    }

    /// <summary>
    /// Unlike addDirectNode, this queues (_x,_y) itself without adding the step.
    /// </summary>
    public void addTargetDirectNode(int _x, int _y, Int16 _prePHeight, int _dX, int _dZ, int _depth)
    {
        if (_m_iTotalCount >= _m_tempSearchList.Count)
        {
            _m_tempSearchList.Add(WCGBattleMapUserOpExpandDealNode.createNode(_x, _y, _prePHeight, _dX, _dZ, true, _depth));
        }
        else
        {
            _m_tempSearchList[_m_iTotalCount].setValue(_x, _y, _prePHeight, _dX, _dZ, true, _depth);
        }
        _m_iTotalCount++;
    }

    /// <summary>
    /// _enter true marks cells as seen and false removes them. The center cell itself is never
    /// processed, only its neighbors outward.
    /// </summary>
    public void ExpandFieldOfView(WCGBattleMapMgr _mapMgr, int _x, int _y, int _radius, EWCGMoveType _moveType, bool _enter)
    {
        _m_iDealIdx = 0;
        _m_iTotalCount = 0;

        WCGPointInfo pointInfo = _mapMgr.GetPointInfo(_x, _y);
        if (pointInfo == null)
        {
            return;
        }

        Int16 pHeight = pointInfo.height;

        addDirectNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.up, 0);
        addDirectNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.down, 0);
        addDirectNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.left, 0);
        addDirectNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.right, 0);

        addNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.up_left, 0);
        addNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.up_right, 0);
        addNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.down_left, 0);
        addNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.down_right, 0);
        // Nodes appended during processing raise _m_iTotalCount, and the loop re-reads it, so it
        // runs until the queue drains.
        while (_m_iDealIdx < _m_iTotalCount)
        {
            _ExpandFieldOfView(_mapMgr, _x, _y, _radius, _moveType, _m_tempSearchList[_m_iDealIdx], _enter);
            _m_iDealIdx++;
        }
    }

    public void _ExpandFieldOfView(WCGBattleMapMgr _mapMgr, int _initX, int _initY, int _radius, EWCGMoveType _moveType, WCGBattleMapUserOpExpandDealNode _dealNode, bool _enter)
    {
        _m_tempDepth = _dealNode.depth;

        // A cell that fails the view check is neither marked nor expanded, so it blocks that
        // branch.
        if (!_mapMgr.viewable(_dealNode.x, _dealNode.z, _dealNode.prePHeight, _moveType))
        {
            return;
        }

        // Comparing squared distances avoids a square root. With radius 3, offset (2,2) gives 8 ≤
        // 9 (inside) and (3,1) gives 10 (outside).
        if (WCGVector.SqrDistance(_dealNode.x, _dealNode.z, _initX, _initY) > _radius * _radius)
        {
            _m_tempDepth++;
        }


        // Seeds and children enter at depth 0. A cell inside the radius stays at 0, is fully seen
        // and is expanded. A cell outside goes 0→1→2, is half-seen and ends its branch, so each
        // path stops at its first cell past the radius.
        if (_m_tempDepth > 0)
        {
            _m_tempDepth++;
        }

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

        expandNode(_mapMgr, _dealNode, _dealNode.prePHeight, _m_tempDepth);
    }

    /// <summary>
    /// Collects empty cells into _recList until it holds _count entries; entries already in the
    /// list count toward _count. Here a _groupId of 0 disables the area filter, while the
    /// single-result searches use -1 for that.
    /// </summary>
    public void tryGetExpandEmptyPoint(WCGBattleMapMgr _mapMgr, int _x, int _y, EWCGMoveType _moveType, int _count, List<DLMapPos> _recList, int _groupId, int _searchDepth = -1)
    {
        if (_recList == null)
        {
            return;
        }

        WCGPointInfo tempPointInfo = _mapMgr.GetPointInfo(_x, _y);
        if (tempPointInfo == null)
        {
            return;
        }
        Int16 pHeight = tempPointInfo.height;
        _m_iDealIdx = 0;
        _m_iTotalCount = 0;

        addDirectNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.up, 0);
        addDirectNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.down, 0);
        addDirectNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.left, 0);
        addDirectNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.right, 0);

        addNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.up_left, 0);
        addNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.up_right, 0);
        addNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.down_left, 0);
        addNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.down_right, 0);

        // The loop also stops when the queue drains, so _recList can end up with fewer than _count
        // cells.
        while (_m_iDealIdx < _m_iTotalCount && _recList.Count < _count)
        {
            _tryGetExpandEmptyPoint(_mapMgr, _moveType, _m_tempSearchList[_m_iDealIdx], _count, _recList, _groupId, _searchDepth);
            _m_iDealIdx++;
        }
    }

    public void _tryGetExpandEmptyPoint(WCGBattleMapMgr _mapMgr, EWCGMoveType _moveType, WCGBattleMapUserOpExpandDealNode _dealNode, int _count, List<DLMapPos> _recList, int _groupId, int _searchDepth = -1)
    {
        if (_recList == null)
        {
            return;
        }
        WCGPointInfo tarPoint = _mapMgr.GetPointInfo(_dealNode.x, _dealNode.z);
        // An unwalkable cell is neither recorded nor expanded, so it ends that branch.
        if (tarPoint == null || !tarPoint.walkableIgnoreCollide(_dealNode.prePHeight, _moveType))
        {
            return;
        }
        if (_groupId != 0)
        {
            WCGArea area = _mapMgr.GetBelongArea(_dealNode.x, _dealNode.z, _groupId);
            if (area == null)
            {
                return;
            }
        }
        // A walkable but occupied cell is not recorded yet is still expanded, so the search passes
        // through occupied cells.
        if (tarPoint.isMoveAbleEmpty(_dealNode.prePHeight, _moveType))
        {
            _recList.Add(new DLMapPos(_dealNode.x, _dealNode.z));
        }
        // A _searchDepth of 0 or less means no limit. Seeds are one step out at depth 0, so
        // _searchDepth 2 expands depths 0 and 1 and examines cells up to three steps from the
        // center.
        if (_searchDepth > 0 && _dealNode.depth >= _searchDepth)
        {
            return;
        }
        expandNode(_mapMgr, _dealNode, _dealNode.depth + 1);
    }

    //通过中心点不断扩张得到一个可移动的地点
    public DLMapPos tryGetSingleExpandEmptyPoint(WCGBattleMapMgr _mapMgr, DLMapPos _pos, EWCGMoveType _moveType, int _searchDepth = -1)
    {
        return tryGetSingleExpandEmptyPoint(_mapMgr, _pos.x, _pos.z, _moveType, -1, _searchDepth);
    }

    /// <summary>
    /// Returns the first empty cell in breadth order, or null. Here _groupId -1 disables the area
    /// filter.
    /// </summary>
    public DLMapPos tryGetSingleExpandEmptyPoint(WCGBattleMapMgr _mapMgr, int _x, int _y, EWCGMoveType _moveType, int _groupId = -1, int _searchDepth = -1)
    {
        WCGPointInfo tempPointInfo = _mapMgr.GetPointInfo(_x, _y);
        if (tempPointInfo == null)
        {
            return null;
        }
        Int16 pHeight = tempPointInfo.height;
        _m_iDealIdx = 0;
        _m_iTotalCount = 0;

        addDirectNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.up, 0);
        addDirectNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.down, 0);
        addDirectNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.left, 0);
        addDirectNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.right, 0);

        addNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.up_left, 0);
        addNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.up_right, 0);
        addNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.down_left, 0);
        addNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.down_right, 0);

        DLMapPos res = null;
        while (_m_iDealIdx < _m_iTotalCount)
        {
            res = _tryGetSingleExpandEmptyPoint(_mapMgr, _moveType, _m_tempSearchList[_m_iDealIdx], _groupId, _searchDepth);
            // This compares the reference with null directly, bypassing any == overload on
            // DLMapPos.
            if (!Object.ReferenceEquals(null, res))
            {
                return res;
            }
            _m_iDealIdx++;
        }
        return null;
    }

    /// <summary>
    /// Returns the cell when it is empty. Otherwise it queues its neighbors and returns null, so
    /// the caller moves to the next queued node.
    /// </summary>
    public DLMapPos _tryGetSingleExpandEmptyPoint(WCGBattleMapMgr _mapMgr, EWCGMoveType _moveType, WCGBattleMapUserOpExpandDealNode _dealNode, int _groupId, int _searchDepth = -1)
    {
        WCGPointInfo tarPoint = _mapMgr.GetPointInfo(_dealNode.x, _dealNode.z);
        if (tarPoint == null || !tarPoint.walkableIgnoreCollide(_dealNode.prePHeight, _moveType))
        {
            return null;
        }
        if (_groupId != -1)
        {
            WCGArea area = _mapMgr.GetBelongArea(_dealNode.x, _dealNode.z, _groupId);
            if (area == null)
            {
                return null;
            }
        }
        if (tarPoint.isMoveAbleEmpty(_dealNode.prePHeight, _moveType))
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

    //尝试获得可用建筑的点
    public DLMapPos tryGetBuildAbleExpandEmptyPoint(WCGBattleMapMgr _mapMgr, int _x, int _y, WCGActorRefObj _actorRef, int _groupId, int _searchDepth = -1)
    {
        WCGPointInfo tempPointInfo = _mapMgr.GetPointInfo(_x, _y);
        if (tempPointInfo == null)
        {
            return null;
        }
        Int16 pHeight = tempPointInfo.height;
        _m_iDealIdx = 0;
        _m_iTotalCount = 0;

        addDirectNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.up, 0);
        addDirectNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.down, 0);
        addDirectNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.left, 0);
        addDirectNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.right, 0);

        addNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.up_left, 0);
        addNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.up_right, 0);
        addNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.down_left, 0);
        addNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.down_right, 0);

        DLMapPos res = null;
        while (_m_iDealIdx < _m_iTotalCount)
        {
            res = _tryGetBuildAbleExpandEmptyPoint(_mapMgr, _actorRef, _m_tempSearchList[_m_iDealIdx], _groupId, _searchDepth);
            if (!Object.ReferenceEquals(null, res))
            {
                return res;
            }
            _m_iDealIdx++;
        }
        return null;
    }

    public DLMapPos _tryGetBuildAbleExpandEmptyPoint(WCGBattleMapMgr _mapMgr, WCGActorRefObj _actorRef, WCGBattleMapUserOpExpandDealNode _dealNode, int _groupId, int _searchDepth = -1)
    {
        WCGPointInfo tarPoint = _mapMgr.GetPointInfo(_dealNode.x, _dealNode.z);
        if (tarPoint == null || !tarPoint.walkableIgnoreCollide(_dealNode.prePHeight, _actorRef.move_type))
        {
            return null;
        }

        if (_groupId != -1)
        {
            // With a group, a cell must lie in the group area and be buildable for that group. A
            // cell outside the area is not returned but is still expanded.
            if (_mapMgr.InGroupArea(_dealNode.x, _dealNode.z, _groupId))
            {
                if (_mapMgr.Buildable(_dealNode.x, _dealNode.z, _actorRef, _groupId))
                {
                    return new DLMapPos(_dealNode.x, _dealNode.z);
                }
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

    /// <summary>
    /// Like tryGetSingleExpandEmptyPoint, except the group filter uses InGroupArea rather than
    /// GetBelongArea.
    /// </summary>
    public DLMapPos tryGetPutAbleExpandEmptyPoint(WCGBattleMapMgr _mapMgr, int _x, int _y, EWCGMoveType _moveType, int _groupId = -1, int _searchDepth = -1)
    {
        WCGPointInfo tempPointInfo = _mapMgr.GetPointInfo(_x, _y);
        if (tempPointInfo == null)
        {
            return null;
        }
        Int16 pHeight = tempPointInfo.height;
        _m_iDealIdx = 0;
        _m_iTotalCount = 0;

        addDirectNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.up, 0);
        addDirectNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.down, 0);
        addDirectNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.left, 0);
        addDirectNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.right, 0);

        addNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.up_left, 0);
        addNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.up_right, 0);
        addNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.down_left, 0);
        addNode(_x, _y, pHeight, WCGBattleMapExpandFieldDealer.down_right, 0);

        DLMapPos res = null;
        while (_m_iDealIdx < _m_iTotalCount)
        {
            res = _tryGetPutAbleExpandEmptyPoint(_mapMgr, _moveType, _m_tempSearchList[_m_iDealIdx], _groupId, _searchDepth);
            if (!Object.ReferenceEquals(null, res))
            {
                return res;
            }
            _m_iDealIdx++;
        }
        return null;
    }

    public DLMapPos _tryGetPutAbleExpandEmptyPoint(WCGBattleMapMgr _mapMgr, EWCGMoveType _moveType, WCGBattleMapUserOpExpandDealNode _dealNode, int _groupId, int _searchDepth = -1)
    {
        WCGPointInfo tarPoint = _mapMgr.GetPointInfo(_dealNode.x, _dealNode.z);
        if (tarPoint == null || !tarPoint.walkableIgnoreCollide(_dealNode.prePHeight, _moveType))
        {
            return null;
        }

        if (_groupId != -1)
        {
            if (_mapMgr.InGroupArea(_dealNode.x, _dealNode.z, _groupId))
            {
                // A cell outside the group area is skipped as a result but still expanded below.
                if (tarPoint.isMoveAbleEmpty(_dealNode.prePHeight, _moveType))
                {
                    return new DLMapPos(_dealNode.x, _dealNode.z);
                }
            }
        }
        else if (tarPoint.isMoveAbleEmpty(_dealNode.prePHeight, _moveType))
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
}
