/*
 * Every frame, sets followRectTrans to a fixed width of forceWidth and to a height of the text's
 * preferred height plus additionHeight. It does nothing while either reference is unset.
 */
using UnityEngine;
using UnityEngine.UI;

public class WCGTextSizeFixForceWidthMono : MonoBehaviour
{
    public Text textObj;
    public RectTransform followRectTrans;
    public float forceWidth;
    public float additionHeight;
    
    void Update()
    {
        if( null == textObj || null == followRectTrans )
            return;

        followRectTrans.SetSizeWithCurrentAnchors( RectTransform.Axis.Horizontal, forceWidth );
        followRectTrans.SetSizeWithCurrentAnchors( RectTransform.Axis.Vertical, textObj.preferredHeight + additionHeight );
    }
}
