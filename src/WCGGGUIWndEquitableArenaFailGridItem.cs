/*
 * Marks one loss slot as used or unused by toggling two object lists in opposite directions.
 */
using UnityEngine;
using GarvaFen;

/// <summary>
/// 公平竞技场界面[失败次数格子]
/// </summary>
public class WCGGGUIWndEquitableArenaFailGridItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoEquitableArenaFailItem>
{
    public WCGGGUIWndEquitableArenaFailGridItem(WCGGGUIMonoEquitableArenaFailItem _wnd) : base(_wnd)
    {
    }

    protected override void _onShowWnd()
    {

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

    }

    /// <summary>
    /// When _notFail is true every notFailShowList object is enabled and every failShowList object
    /// disabled, and the reverse when false. A missing Mono or list skips that part.
    /// </summary>
    public void initItem(bool _notFail)
    {
        if (wnd != null)
        {
            if (wnd.failShowList != null)
            {
                for (int i = 0; i < wnd.failShowList.Count; ++i)
                {
                    ALUGUICommon.setGameObjEnable(wnd.failShowList[i], !_notFail);
                }
            }

            if (wnd.notFailShowList != null)
            {
                for (int i = 0; i < wnd.notFailShowList.Count; ++i)
                {
                    ALUGUICommon.setGameObjEnable(wnd.notFailShowList[i], _notFail);
                }
            }
        }

    }
}
