/*
 * Drives a single shared window on the addition layer that holds two markers for aiming a hero
 * skill: a range area and a tracking marker inside it. setRangeTagPos moves the range area to a
 * screen point. setTrackingTagPos places the tracker at an offset, clamped to a circle whose
 * radius is half the range area's width. Showing the window puts the tracker back at the centre,
 * and the hide and show tag methods toggle both markers together.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIWndHeroSkill : _ATALBasicUIWnd<WCGGGUIMonoHeroSkill>
{
    /// <summary>
    /// Created eagerly; the instance getter rebuilds it only if the field was cleared.
    /// </summary>
    private static WCGGGUIWndHeroSkill _g_instance = new WCGGGUIWndHeroSkill();


    /* INSTANCE VARIABLE AREA - BEGIN */

    /* INSTANCE VARIABLE AREA - END */

    /* CLASS METHOD AREA - BEGIN */

    protected WCGGGUIWndHeroSkill()
        : base(EALUIWndLayer.ADDITION)
    {

    }

    public static WCGGGUIWndHeroSkill instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGGGUIWndHeroSkill();
            }

            return _g_instance;
        }
    }

    /* CLASS METHOD AREA - END */

    /* INSTANCE METHOD AREA - BEGIN */
    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoHeroSkill.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoHeroSkill.objName;
        }
    }

    protected override ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }

    protected override void _onShowWnd()
    {
        // Each show starts the tracker at zero offset.
        setTrackingTagPos(Vector3.zero);
    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {

    }

    protected override void _onDiscard()
    {

    }

    protected override void _onWndInitDone()
    {
        if( null == wnd)
        {
            return;
        }
    }

    public void setRangeTagPos(Vector2 _screenPos)
    {
        if (wnd == null)
        {
            return;
        }

        Vector2 mousePos = new Vector2();
        // Converts the screen point into skillRange's local space, then shifts the area by that
        // offset so its pivot lands on the point.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(wnd.skillRange, _screenPos, WCGSingleton<WCGGame>.instance.mainCamera.fullCanvas.worldCamera, out mousePos);
        ALUGUICommon.setUIPos( wnd.skillRange, wnd.skillRange.anchoredPosition + mousePos );
    }

    public void setTrackingTagPos(Vector2 _pos)
    {
        if(wnd == null)
        {
            return;
        }

        ALUGUICommon.setUIPos(wnd.skillTracking, _pos);
        // Half the range width is the allowed radius. With a width of 200, (150, 0) is clamped to
        // (100, 0), while (60, 80), whose length is 100, is kept.
        float maxMove = wnd.skillRange.rect.width * 0.5f;
        if(wnd.skillTracking.anchoredPosition.magnitude > maxMove)
        {
            wnd.skillTracking.anchoredPosition = Vector2.ClampMagnitude(wnd.skillTracking.anchoredPosition, maxMove);
        }
    }

    public void hideTrackingTagpos()
    {
        ALUGUICommon.setGameObjDisable(wnd.skillTracking);
        ALUGUICommon.setGameObjDisable(wnd.skillRange);
    }

    public void showTrackingTagpos()
    {
        ALUGUICommon.setGameObjEnable(wnd.skillTracking);
        ALUGUICommon.setGameObjEnable(wnd.skillRange);
    }
    /* INSTANCE METHOD AREA - END */
}
