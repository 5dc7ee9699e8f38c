/*
 * A single portrait item that wraps its icon image in a texture helper created at init. setIcon
 * passes the icon to that helper, reset releases the texture, and discard destroys the helper.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIWndTeamLineupGridItem:_ATALBasicUISubWnd<WCGGGUIMonoTeamLineupGridItem>
{
    /* INSTANCE VARIABLE AREA - BEGIN */
    private WCGGuiWndTexture _m_wRowImage;

    /* INSTANCE VARIABLE AREA - END */



    public WCGGGUIWndTeamLineupGridItem(WCGGGUIMonoTeamLineupGridItem _wnd)
        : base(_wnd)
    {

    }

    protected override void _onDiscard()
    {
        if (_m_wRowImage != null)
        {
            _m_wRowImage.discard();
        }
        // Cleared after discard, so setIcon and reset skip the helper afterwards.
        _m_wRowImage = null;
    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {
        if (_m_wRowImage != null)
        {
            _m_wRowImage.discardTexture();
        }
    }

    protected override void _onShowWnd()
    {

    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        // Created only when the mono exists; otherwise setIcon does nothing.
        _m_wRowImage = new WCGGuiWndTexture( wnd.icon);
    }

    public void  setIcon(WCGGTextureIndex _icon)
    {
        if (null != _m_wRowImage)
        {
             _m_wRowImage.setTexture(_icon);
        }
    }

}
