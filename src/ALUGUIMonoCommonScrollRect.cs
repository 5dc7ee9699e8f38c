using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// A scroll rect that tells its owner when a drag ends, so the owner can snap the list to an item.
/// </summary>
public class ALUGUIMonoCommonScrollRect : ScrollRect
{
    public System.Action onEndDragDelegate;

    public override void OnEndDrag(PointerEventData eventData)
    {
        base.OnEndDrag(eventData);

        if (null != onEndDragDelegate)
        {
            onEndDragDelegate();
        }
    }
}
