/*
 * Describes a path segment between two point objects. The constructor computes the direction (B
 * minus A) and the squared length once, and SetNextSegment links segments into a chain.
 */
using UnityEngine;

public class WCGSegmentInfo {

    public WCGSegmentObj segmentObj;
    public WCGPointObj pointA;
    public WCGPointObj pointB;
    public DLMapPos direction;

    public WCGSegmentInfo nextSegment;

    /// <summary>
    /// Computed only in the constructor; reassigning pointA or pointB later does not update it or
    /// direction.
    /// </summary>
    private int _m_iSegSqrLength;

    public WCGSegmentInfo( WCGSegmentObj _pathObj, WCGPointObj _pointA, WCGPointObj _pointB ) {
        segmentObj = _pathObj;
        pointA = _pointA;
        pointB = _pointB;
        direction = pointB.pos - pointA.pos;
        nextSegment = null;
        _m_iSegSqrLength = DLMapPos.SqrDistance( pointA.pos, pointB.pos );
    }

    public int segSqrLength {
        get {
            return _m_iSegSqrLength;
        }
    }

    public void SetNextSegment( WCGSegmentInfo _segment ) {
        nextSegment = _segment;
    }

    public override string ToString() {
        return string.Format( "A:{0} , B:{1}", pointA.ToString(), pointB.ToString() );
    }
}
