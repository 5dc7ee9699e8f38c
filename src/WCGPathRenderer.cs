/*
 * Draws debug lines for a map's path data. setMapId replaces the root object, looks up the map,
 * and for each segment finds its start and end points by id. It can draw a green-to-red line
 * between them, a circle around each end using the point's radius, and a circle at the midpoint
 * using the segment's research distance. Each circle is a DrawCircle child that builds its own
 * line in its Start.
 */
using UnityEngine;

public class WCGPathRenderer : MonoBehaviour
{
    /// <summary>
    /// demo属性
    /// 是否展示连路线
    /// </summary>
    public bool showSegment = true;
    /// <summary>
    /// demo属性
    /// 是否展示瞬移范围
    /// </summary>
    public bool showReachCircle = true;
    /// <summary>
    /// demo属性
    /// 是否展示侦查范围
    /// </summary>
    public bool showResearchCircle = false;

    private GameObject _m_root;
    private Color _m_startColor;
    private Color _m_endColor;
    private float _m_fStartWidth;
    private float _m_fEndWidth;

    private const string _m_rootName = "segments";

    protected void Start()
    {
        _m_startColor = Color.green;
        _m_endColor = Color.red;
        _m_fStartWidth = 1f;
        // Lines are 1 wide at the start point and 0.1 wide at the end, so the thinner end shows
        // the direction toward next_point_id.
        _m_fEndWidth = 0.1f;
    }

    public void clear()
    { 
        GameObject.DestroyImmediate(_m_root);
    }

    /// <summary>
    /// 创建根节点以供管理
    /// </summary>
    private void createRoot()
    { 
        _m_root = new GameObject(_m_rootName);
    }


    /// <summary>
    /// 设置地图id
    /// </summary>
    /// <param name="_mapId"></param>
    public void setMapId(int _mapId)
    {
        // Rebuilds the root on every call. An unknown map id still leaves an empty root in the
        // scene.
        clear();
        createRoot();

        WCGMapRefObj tempMap = WCGSingleton<WCGRefCoreMgr>.instance.mapMap.getRef(_mapId);
        if (tempMap == null)
        {
            return;
        }
        for (int i = 0; i < tempMap.segmentList.Count; i++)
        {
            WCGPointObj start = null;
            WCGPointObj end = null;
            WCGSegmentObj segment = tempMap.segmentList[i];
            if (segment == null)
            {
                continue;
            }
            // Scans the whole point list for each segment. If several points share an id, the last
            // one wins.
            for (int j = 0; j < tempMap.pointList.Count; j++)
            {
                if (segment.point_id == tempMap.pointList[j].point_id)
                {
                    start = tempMap.pointList[j];
                }
                if (segment.next_point_id == tempMap.pointList[j].point_id)
                {
                    end = tempMap.pointList[j];
                }
            }

            if (start != null && end != null)
            {
                // When segments are hidden, the circles are parented directly to the root, so
                // clear still removes them.
                GameObject parent = _m_root;
                if (showSegment)
                {
                    parent = AddSegment(start.pos.ToVector3(0), end.pos.ToVector3(0));
                }
                if (showReachCircle)
                {
                    AddCircle(parent, start.pos.ToVector3(0), start.radius);
                    // A point shared by two segments gets a circle for each segment it belongs to.
                    AddCircle(parent, end.pos.ToVector3(0), end.radius);
                }
                if (showResearchCircle && segment.is_research_enable)
                {
                    // The research circle is centred halfway between the two endpoints.
                    AddCircle(parent, (start.pos.ToVector3(0)+end.pos.ToVector3(0))/2, segment.research_distance);
                }
            }
            else
            { 
                // A segment whose endpoint ids match no point is skipped after logging, and the
                // loop continues with the next segment.
                Debug.LogError(string.Format("cannot find point obj, mapid = {0}, segment = {1}", _mapId, segment));
            }
        }
    }

    private GameObject AddSegment(Vector3 start, Vector3 end)
    {
        GameObject obj = new GameObject();
        // Parented to the root so that clear destroys it together with its circles.
        obj.transform.SetParent(_m_root.transform);
        LineRenderer segment = obj.AddComponent<LineRenderer>();
        segment.startColor = _m_startColor;
        segment.endColor = _m_endColor;
        segment.startWidth = _m_fStartWidth;
        segment.endWidth = _m_fEndWidth;
        segment.positionCount = 2;
        segment.SetPosition(0, start);
        segment.SetPosition(1, end);

        return obj;
    }

    private void AddCircle(GameObject parent, Vector3 center, float radius)
    { 
        // Attached under the segment's line object or the root, so it is destroyed along with its
        // parent.
        GameObject newObj = new GameObject("Circle");
        newObj.transform.parent = parent.transform;
        DrawCircle c = newObj.AddComponent<DrawCircle>();
        c.center = center;
        c.radius = radius;
    }








    /// <summary>
    /// 绘制圆
    /// </summary>
    public class DrawCircle : MonoBehaviour
    {
        public Vector3 center;
        public float radius = 3.0f;
        public Color color = Color.cyan;

        private int size;
        private float theta;
        private float thetaScale = 0.01f;

        private void Start()
        {
            theta = 0f;
            // With a thetaScale of 0.01 this gives 101 points.
            size = (int)((1f / thetaScale) + 1f);
            LineRenderer line = gameObject.AddComponent<LineRenderer>();
            line.positionCount = size;
            line.startColor = line.endColor = color;
            for (int i = 0; i < size; i++)
            {
                // The angle advances before each point, so the first point sits at 0.01 of a turn
                // and the last at 1.01 of a turn. The last point overlaps the first, which closes
                // the loop. Points lie in the XZ plane at the centre's y.
                theta += (2.0f * Mathf.PI * thetaScale);
                float x = radius * Mathf.Cos(theta);
                float y = radius * Mathf.Sin(theta);
                line.SetPosition(i, new Vector3(center.x + x, center.y, center.z + y));
            }
        }
    }
}
