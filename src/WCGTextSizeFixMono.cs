using UnityEngine;
using UnityEngine.UI;

public class WCGTextSizeFixMono : MonoBehaviour
{
    public Text textObj;
    public RectTransform followRectTrans;
    public Vector2 additionSize;

    /// <summary>
    /// Fits the rect to the text at once, e.g. right after the text is set.
    /// </summary>
    public void fixTransformSize()
    {
        Update();
    }

    void Update()
    {
        if( null == textObj || null == followRectTrans )
            return;

        // Runs every frame. For example, preferred size 120x30 with additionSize (20,10) gives a
        // 140x40 rect.
        followRectTrans.SetSizeWithCurrentAnchors( RectTransform.Axis.Horizontal, textObj.preferredWidth + additionSize.x );
        followRectTrans.SetSizeWithCurrentAnchors( RectTransform.Axis.Vertical, textObj.preferredHeight + additionSize.y );
    }
}
