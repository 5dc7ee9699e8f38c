/*
 * Guides an actor along a chain of map segments, with the A* search doing the step-by-step
 * movement. SearchBegin asks the map for a starting segment and records the actor's perpendicular
 * distance from it (_m_fRadius) and which side it is on (_m_fSinAngle); it also walks the chain to
 * find the final point. On each move, MoveMainPath calls CalculatePath, which advances past
 * reached segments and aims at the next waypoint shifted sideways by that offset. MoveMainPath
 * then takes the first step of the A* path. MoveToPos does the same toward an arbitrary position.
 * Each A* result is handed back to the pool in a finally block.
 */
using UnityEngine;
using ZALSALIO.p010_BattleOp;

public class WCGActorPath
{
    /// <summary>
    /// Current segment of the chain; null means no main path, and MoveMainPath then returns false.
    /// </summary>
    private WCGSegmentInfo _m_sBeginSegment;
    /// <summary>
    /// pointB of the last segment in the chain; reaching its radius ends main-path movement.
    /// </summary>
    private WCGPointObj _m_pEndPoint;

    private WCGActorLogic _m_alActor;
    /// <summary>
    /// Position at the previous path calculation; used to detect when the actor has drifted far
    /// enough to need a new search.
    /// </summary>
    private DLMapPos _m_vPrePos = DLMapPos.createZero;
    private DLMapPos _m_vSearchPos = new DLMapPos();
    /// <summary>
    /// Side of the segment the actor started on, +1 or -1; it sets which way the sideways offset
    /// points.
    /// </summary>
    private float _m_fSinAngle;
    /// <summary>
    /// Perpendicular distance from the start position to the line of the starting segment; it caps
    /// the sideways offset at each waypoint.
    /// </summary>
    private float _m_fRadius;

    public WCGActorPath(WCGActorLogic _actor)
    {
        this._m_alActor = _actor;
        this._m_vPrePos.@set(this._m_alActor.CenterPos);
    }

    public void duplicate(WCGActorPath other)
    {
        // Nothing is copied when the other path has no segment, so this path keeps its own state.
        if (other._m_sBeginSegment == null)
        {
            return;
        }

        this._m_sBeginSegment = other._m_sBeginSegment;
        this._m_pEndPoint = other._m_pEndPoint;

        // The positions get new objects so that later @set calls on one path do not move the
        // other; segments and points are shared.
        this._m_vPrePos = new DLMapPos(other._m_vPrePos);
        this._m_vSearchPos = new DLMapPos(other._m_vSearchPos);

        this._m_fSinAngle = other._m_fSinAngle;
        this._m_fRadius = other._m_fRadius;
    }

    public void refressPath(DLMapPos _pos)
    {
        if (object.ReferenceEquals(null, _pos))
        {
            return;
        }
        // Recording the position first makes the next CalculatePath measure drift from here.
        this._m_vPrePos.@set(_pos);
        this.SearchBegin(_pos, false);
    }

    public void SearchBegin(DLMapPos _startPos, bool _isResarch)
    {
        this._m_sBeginSegment = _m_alActor.BelongTeam.BattleMgr.Map.SearchStart(this._m_alActor.GroupID, _startPos, this._m_alActor.ActorRef.move_type, _isResarch);
        if (this._m_sBeginSegment == null)
        {
            return;
        }
        // offset runs from the start position to pointA of the segment.
        DLMapPos offset = _m_sBeginSegment.pointA.pos - _startPos;
        //三角定理，确定在线段的角
        this._m_fRadius = DLMapPos.Distance(offset);
        if (_m_fRadius > 0)
        {
            // From the dot-product cosine, |offset|·sin gives the perpendicular distance: offset
            // (3,4) against direction (1,0) gives cos 0.6 and 1-0.36 = 0.64, so the radius becomes
            // 5·0.8 = 4.
            float cosAngle = WCGVector.Dot(offset, _m_sBeginSegment.direction) / (_m_fRadius * DLMapPos.Distance(_m_sBeginSegment.direction));
            float lineLength2 = (1 - cosAngle * cosAngle);
            // Values near zero are clamped so rounding cannot produce a tiny or negative number
            // under the square root.
            if (lineLength2 <= 0.0001)
            {
                lineLength2 = 0;
            }
            this._m_fRadius = this._m_fRadius * Mathf.Sqrt(lineLength2);
        }
        //0的话可以乱飞
        //这个算法在线段上的垂点，旋转90度后和速度sin夹角分布结果都可以得到，结果只与边线有关系。也可以用速度值用向量计算
        float crossVecor = offset.x * _m_sBeginSegment.direction.z - offset.z * _m_sBeginSegment.direction.x;
        float dir = crossVecor / Mathf.Abs(crossVecor);
        if (dir > 0)
        {
            this._m_fSinAngle = 1;
        }
        else
        {
            this._m_fSinAngle = -1;
        }
        // Walks the nextSegment links to the last segment and keeps its pointB as the end point,
        // capped at about 100 links so a circular chain cannot loop forever.
        WCGSegmentInfo segment = this._m_sBeginSegment;
        int tempid = 0;
        while (segment != null)
        {
            tempid++;
            this._m_pEndPoint = segment.pointB;
            segment = segment.nextSegment;
            if (tempid > 100)
            {
                UnityEngine.Debug.LogError("出现了路径死循环, 路点布置bug了. pointId: " + segment.pointB.point_id);
                break;
            }
        }
    }

    /// <summary>
    /// 移动到某点
    /// </summary>
    /// <param name="_pos">目标位置</param>
    /// <param name="_reachDis">目标的到达距离</param>
    public bool MoveToPos(DLMapPos _pos, float _reachDis, long _timeline)
    {
        if (_m_alActor.move_speed <= 0)
        {
            return false;
        }

        // The actor's own center is the start and _reachDis is how close counts as arrived.
        DLAStarRes astarRes = _m_alActor.BelongTeam.BattleMgr.Map.FindPath(_m_alActor.CenterPos, _pos, 8, _reachDis,_m_alActor);

        try
        {
            // A result with one point or fewer has no next step, so the actor is not moved.
            if (astarRes.pathPointList.Count > 1)
            {
                if (WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.drawDebug)
                {
                    WCGBattleCommon._drawPath(astarRes.pathPointList);
                }
                if (WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.showDebug)
                {
                    StringLog.AddLog(_timeline, string.Format("单位 id：{0}，sid：{1}， 向指定目标点寻路：{2}  {3}", this._m_alActor.ActorRef.id, this._m_alActor.Sid, _pos, astarRes));
                }
                return MoveToNextPos(astarRes, _timeline);
            }
            return false;
        }
        finally
        {
            // The pooled result is returned whether or not a move was made, including when logging
            // throws.
            DLAStar.pushbackAstarRes(astarRes);
        }
    }

    public bool MoveMainPath(long _timeline)
    {
        if (this._m_sBeginSegment == null || this._m_alActor.move_speed <= 0)
        {
            return false;
        }

        // Inside the end point's radius the main path is finished, so no search is made.
        if (DLMapPos.SqrDistance(_m_alActor.CenterPos, this._m_pEndPoint.pos) <= this._m_pEndPoint.radius * this._m_pEndPoint.radius)
        {
            return false;
        }

        DLAStarRes astarRes = this.CalculatePath(_timeline);
        if (astarRes == null)
        {
            return false;
        }
        try
        {
            if (astarRes.pathPointList.Count > 1)
            {
                return MoveToNextPos(astarRes, _timeline);
            }
            return false;
        }
        finally
        {
            DLAStar.pushbackAstarRes(astarRes);
        }
    }


    private DLAStarRes CalculatePath(long _timeline)
    {
        if (this._m_sBeginSegment == null)
        {
            return null;
        }

        DLMapPos curPos = _m_alActor.CenterPos;

        // Flying units skip the segment logic and search straight to the end point.
        if (this._m_alActor.ActorRef.move_type == EWCGMoveType.FLY)
        {
            var _r = _m_alActor.BelongTeam.BattleMgr.Map.FindPath(curPos, _m_pEndPoint.pos, 8, 0, _m_alActor);
            if (_r.pathPointList.Count >= 1000)
            {
                UnityEngine.Debug.LogError(_r.pathPointList.Count);
            }
            return _r;
        }

        // If the actor has moved more than research_distance since the last call (say 60 with a
        // distance of 50), the start segment is searched again with the research flag set.
        if (DLMapPos.SqrDistance(curPos, this._m_vPrePos) > this._m_sBeginSegment.segmentObj.research_distance * this._m_sBeginSegment.segmentObj.research_distance)
        {
            this.SearchBegin(curPos, true);
            if (this._m_sBeginSegment == null)
            {
                UnityEngine.Debug.LogError("can not find path!");
                return null;
            }
        }
        this._m_vPrePos.@set(curPos);
        WCGPointObj searchPointObj = null;
        DLMapPos vector = null;
        // Picks the segment to aim along. A segment whose pointB is already reached is skipped.
        // The loop stops on the current one if the actor is inside pointA's radius, if the
        // WCGVector.CrossPoint result lies within the box spanned by A and B, or if the actor is
        // nearer A than B. Otherwise it moves on, and the last segment is always accepted.
        while (this._m_sBeginSegment != null)
        {
            var dis = DLMapPos.SqrDistance(curPos, this._m_sBeginSegment.pointA.pos);
            var dis2 = DLMapPos.SqrDistance(curPos, this._m_sBeginSegment.pointB.pos);

            if (dis2 <= this._m_sBeginSegment.pointB.radius * this._m_sBeginSegment.pointB.radius)
            {
                this._m_sBeginSegment = this._m_sBeginSegment.nextSegment;
            }
            else
            {
                if (dis <= this._m_sBeginSegment.pointA.radius * this._m_sBeginSegment.pointA.radius)
                {
                    searchPointObj = this._m_sBeginSegment.pointB;
                    break;
                }
                WCGVector _crossPoint = WCGVector.CrossPoint(this._m_sBeginSegment.pointA.pos, this._m_sBeginSegment.pointB.pos, curPos);
                var _rangeMinX = Mathf.Min(this._m_sBeginSegment.pointA.pos.x, this._m_sBeginSegment.pointB.pos.x);
                var _rangeMaxX = Mathf.Max(this._m_sBeginSegment.pointA.pos.x, this._m_sBeginSegment.pointB.pos.x);
                var _rangeMinZ = Mathf.Min(this._m_sBeginSegment.pointA.pos.z, this._m_sBeginSegment.pointB.pos.z);
                var _rangeMaxZ = Mathf.Max(this._m_sBeginSegment.pointA.pos.z, this._m_sBeginSegment.pointB.pos.z);
                if (_crossPoint.x >= _rangeMinX && _crossPoint.x <= _rangeMaxX && _crossPoint.z >= _rangeMinZ && _crossPoint.z <= _rangeMaxZ)
                {
                    searchPointObj = this._m_sBeginSegment.pointB;
                    break;
                }
                if (dis < dis2)
                {
                    searchPointObj = this._m_sBeginSegment.pointB;
                    break;
                }
                if (this._m_sBeginSegment.nextSegment != null)
                {
                    this._m_sBeginSegment = this._m_sBeginSegment.nextSegment;
                }
                else
                {
                    //已经是结束了
                    searchPointObj = this._m_sBeginSegment.pointB;
                    break;
                }
            }
        }
        vector = this._m_sBeginSegment.pointB.pos - this._m_sBeginSegment.pointA.pos;
        // A vector perpendicular to the segment, on the recorded side: segment (10,0) with side +1
        // gives (0,10).
        WCGVector t = new WCGVector(-vector.z * this._m_fSinAngle, vector.x * this._m_fSinAngle);
        // Clamped to the smaller of the waypoint radius and the start offset: with radius 2 and
        // offset 4, (0,10) becomes (0,2), so the target is 2 units to the side of the waypoint.
        t = WCGVector.ClampMagnitude(t, Mathf.Min(searchPointObj.radius, this._m_fRadius));
        this._m_vSearchPos.@set(searchPointObj.pos.x + DLCommon.toInt(t.x), searchPointObj.pos.z + DLCommon.toInt(t.z));
        // If the shifted target equals the current position the plain waypoint is tried; if that
        // also matches, there is nothing to search.
        if (this._m_vSearchPos.equals(curPos))
        {
            this._m_vSearchPos.@set(searchPointObj.pos);
        }
        if (this._m_vSearchPos.equals(curPos))
        {
            return null;
        }
        var _r2 = _m_alActor.BelongTeam.BattleMgr.Map.FindPath(curPos, this._m_vSearchPos, 8, 0, _m_alActor);
        if (_r2.pathPointList.Count >= 1000)
        {
            UnityEngine.Debug.LogError(_r2.pathPointList.Count);
        }
        if (_r2.pathPointList.Count > 1)
        {
            if (WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.drawDebug)
            {
                WCGBattleCommon._drawPath(_r2.pathPointList);
            }
            if (WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.showDebug)
            {
                StringLog.AddLog(_timeline, string.Format("单位 id：{0}，sid：{1}， 向主路径目标点寻路：{2}  {3}", this._m_alActor.ActorRef.id, this._m_alActor.Sid, this._m_vSearchPos, _r2));
            }
        }
        return _r2;
    }


    private bool MoveToNextPos(DLAStarRes _astarRes, long _timeline)
    {
        if (_astarRes == null)
        {
            return false;
        }

        // Only the first step of the path is used; the path is searched again on the next call.
        this._m_alActor.MoveTo(_astarRes.getNextPos(), this._m_alActor.move_speed, _timeline);
        return true;
    }

    #region 对战斗数据存取处理
    public ZALSALIO_010_002_Iner_ActorAIPathInfo toAIPathInfo()
    {
        ZALSALIO_010_002_Iner_ActorAIPathInfo info = new ZALSALIO_010_002_Iner_ActorAIPathInfo();
        info.setPrePos(WCGBattleCommon.toMapPos(this._m_vPrePos));
        if (this._m_sBeginSegment != null)
        {
            // The begin segment is saved by its point id, which fromAIPathInfo passes to
            // GetSegment together with the actor's group.
            info.setSegmentBeginPointId(this._m_sBeginSegment.segmentObj.point_id);
        }
        info.setRadius(this._m_fRadius);
        info.setSinAngle(this._m_fSinAngle);
        return info;
    }
    public void fromAIPathInfo(ZALSALIO_010_002_Iner_ActorAIPathInfo _info)
    {
        this._m_vPrePos.@set(_info.getPrePos().getX(), _info.getPrePos().getZ());
        this._m_sBeginSegment = this._m_alActor.BelongTeam.BattleMgr.Map.GetSegment(this._m_alActor.GroupID, _info.getSegmentBeginPointId());
        // The end point is not saved; it is rebuilt by the same chain walk SearchBegin uses.
        WCGSegmentInfo segment = this._m_sBeginSegment;
        int tempid = 0;
        while (segment != null)
        {
            tempid++;
            this._m_pEndPoint = segment.pointB;
            segment = segment.nextSegment;
            if (tempid > 100)
            {
                UnityEngine.Debug.LogError("出现了路径死循环, 路点布置bug了.");
                break;
            }
        }
        this._m_fRadius = _info.getRadius();
        this._m_fSinAngle = _info.getSinAngle();
    }
    #endregion 对战斗数据存取处理
}
