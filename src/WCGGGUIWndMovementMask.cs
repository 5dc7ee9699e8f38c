/*
 * Sizes a set of mask elements so that together they cover the window and leave an opening over
 * one target RectTransform. All the work happens in foucsTarget. It maps two opposite corners of
 * the target into the mask's local space. It then sets each element's preferred width or height
 * from the gaps between those corners and the mask's rect. It does nothing until the window object
 * exists.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// 新手引导遮罩
/// A mask over the screen with a hole over one rect: the top, bottom, left and right elements
/// cover what lies outside the focused rect, and the middle element takes its size.
/// </summary>
public class WCGGGUIWndMovementMask : _AWCGGGUIBasicWnd<WCGGGUIMonoMovementMask>
{
    /// <summary>
    /// Built in the static initializer; the getter rebuilds it only if the field has become null.
    /// </summary>
    private static WCGGGUIWndMovementMask _g_instance = new WCGGGUIWndMovementMask();
    public static WCGGGUIWndMovementMask instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndMovementMask();
            }
            return _g_instance;
        }
    }

    public WCGGGUIWndMovementMask()
        : base(EALUIWndLayer.TOP)
    {
    }

    protected override string _monoAssetPath { get { return WCGGGUIMonoMovementMask.assetPath; } }
    protected override string _monoObjName { get { return WCGGGUIMonoMovementMask.objName; } }
    protected override ALResourceCore _resourceCore { get { return WCGGameResCore.instance; } }

    protected override void _onShowWnd() { }
    protected override void _onHideWnd() { }
    protected override void _onReset() { }
    protected override void _onDiscard() { }
    protected override void _onWndInitDone() { }

    /// <summary>
    /// 聚焦目标: sizes the elements so that the hole lies over the target.
    /// </summary>
    public void foucsTarget(RectTransform _target)
    {
        // Any missing piece makes the call a no-op, which leaves the element sizes from the last
        // focus in place.
        if (null == wnd || null == _target || null == wnd.elementList)
        {
            return;
        }

        RectTransform maskRect = wnd.transform as RectTransform;
        if (null == maskRect)
        {
            return;
        }

        Vector3[] corners = new Vector3[4];
        _target.GetWorldCorners(corners);
        // Corners run bottom-left, top-left, top-right, bottom-right.
        Vector3 min = maskRect.InverseTransformPoint(corners[0]);
        // Bottom-left and top-right become min and max; for an unrotated target these are its
        // lowest and highest x and y, in the same local space as maskRect.rect.
        Vector3 max = maskRect.InverseTransformPoint(corners[2]);
        Rect area = maskRect.rect;

        // Example with a 1080x1920 mask and centred pivot (rect -540..540, -960..960), target
        // (-100,200) to (100,400): TOP 560, BOTTOM 1160, LEFT 440, RIGHT 440, MID 200x200. If the
        // target runs past an edge, say max.y 1000, TOP clamps to 0.
        for (int i = 0; i < wnd.elementList.Length; i++)
        {
            elementItem item = wnd.elementList[i];
            if (null == item || null == item.element)
            {
                continue;
            }

            switch (item.type)
            {
                case TutorialMoveMaskElementType.TOP:
                    // TOP and BOTTOM set only a height, LEFT and RIGHT only a width; an element
                    // whose type has no case here is left untouched.
                    item.element.preferredHeight = Mathf.Max(0f, area.yMax - max.y);
                    break;
                case TutorialMoveMaskElementType.BOTTOM:
                    item.element.preferredHeight = Mathf.Max(0f, min.y - area.yMin);
                    break;
                case TutorialMoveMaskElementType.LEFT:
                    item.element.preferredWidth = Mathf.Max(0f, min.x - area.xMin);
                    break;
                case TutorialMoveMaskElementType.RIGHT:
                    item.element.preferredWidth = Mathf.Max(0f, area.xMax - max.x);
                    break;
                case TutorialMoveMaskElementType.MID:
                    item.element.preferredWidth = Mathf.Max(0f, max.x - min.x);
                    item.element.preferredHeight = Mathf.Max(0f, max.y - min.y);
                    break;
            }
        }
    }
}
