/*
 * Drives a minimap remark marker whose only behaviour is starting and stopping the animation on
 * its mono. All lifecycle hooks are empty, so showing, hiding, resetting or discarding it leaves
 * the animation as it was.
 */
using UnityEngine;

/*
 * 结构和MVC思想，View负责显示，从Model获取数据，但不控制</br>
 * Controoler负责响应操作,更新Model(数据)</br>
 * Model负责数据存储及计算
 */
public class WCGGGUIWndBattleMiniMapRemark : GarvaFen._ATALBasicUISubWnd<WCGGGUIMonoBattleMiniMapRemark>
{
    #region construct and destruct
    public WCGGGUIWndBattleMiniMapRemark(WCGGGUIMonoBattleMiniMapRemark _wnd) : base(_wnd) { }
    #endregion

    #region implement virtual methods of WCGGGUIWndBattleMiniMap
    protected override void _onDiscard()
    {

    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {

    }

    protected override void _onShowWnd()
    {

    }

    protected override void _onWndInitDone()
    {

    }
    #endregion

    #region outer methods

    public void showAnimation()
    {
        // Returns quietly when the mono or its animation is absent, as stopAnimation does too.
        if (wnd == null || wnd.anim == null)
        {
            return;
        }

        wnd.anim.Play();
    }

    public void stopAnimation()
    {
        if (wnd == null || wnd.anim == null)
        {
            return;
        }

        wnd.anim.Stop();
    }
    #endregion
}
