/*
 * Grid item that shows an integer as text in its info label and clears that text on reset; both do
 * nothing while the mono is not loaded.
 */
using UnityEngine;
using GarvaFen;

public class WCGPGUIWndTestGridItem : _ATALUGUIBasicGridItemWnd<WCGPGUIMonoTestGridItem>
{
    public WCGPGUIWndTestGridItem(WCGPGUIMonoTestGridItem _wnd)
        :base(_wnd)
    {
    }

    public void setTxt(int _idx)
    {
        if (null == wnd)
        {
            return;
        }

        // Uses the default integer formatting, so a negative index shows with a minus sign.
        wnd.info.text = _idx.ToString();
    }


    protected override void _onDiscard()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        if (null == wnd)
        {
            return;
        }

        wnd.info.text = string.Empty;
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onWndInitDone()
    {
    }
}
