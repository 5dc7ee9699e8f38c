// Stand-in for Unity's RectTransformUtility (UnityEngine): maps screen points to UI rects and back,
// through the canvas camera, or directly for a screen overlay canvas (camera null).
namespace UnityEngine
{
    public static class RectTransformUtility
    {
        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
        {
            if (null == cam)
            {
                return new Vector2(worldPoint.x, worldPoint.y);
            }
            Vector3 screenPoint = cam.WorldToScreenPoint(worldPoint);
            return new Vector2(screenPoint.x, screenPoint.y);
        }

        /// <summary>The point of the rect's plane under screenPoint, in world space; false if the ray misses the plane.</summary>
        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = Vector3.zero;
            Ray ray = null == cam
                ? new Ray(new Vector3(screenPoint.x, screenPoint.y, -100), Vector3.forward)
                : cam.ScreenPointToRay(new Vector3(screenPoint.x, screenPoint.y, 0));
            Plane plane = new Plane(rect.rotation * Vector3.back, rect.position);
            float distance;
            if (!plane.Raycast(ray, out distance))
            {
                return false;
            }
            worldPoint = ray.GetPoint(distance);
            return true;
        }

        /// <summary>screenPoint in the local space of rect; false if the ray misses its plane.</summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = Vector2.zero;
            Vector3 worldPoint;
            if (!ScreenPointToWorldPointInRectangle(rect, screenPoint, cam, out worldPoint))
            {
                return false;
            }
            Vector3 local = rect.InverseTransformPoint(worldPoint);
            localPoint = new Vector2(local.x, local.y);
            return true;
        }

        public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
        {
            Vector2 localPoint;
            return ScreenPointToLocalPointInRectangle(rect, screenPoint, cam, out localPoint) && rect.rect.Contains(localPoint);
        }
    }
}
