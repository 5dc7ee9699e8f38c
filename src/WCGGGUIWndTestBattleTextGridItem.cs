/*
 * Wraps one grid item that shows a single log line; its lifecycle hooks add nothing, and writing
 * text does nothing while no mono is bound.
 */
using GarvaFen;
using UnityEngine;
using Object = UnityEngine.Object;
using UnityEngine.UI;

public class  WCGGGUIWndTestBattleTextGridItem: _ATALUGUIBasicGridItemWnd<WCGGGUIMonoTestBattleTextGridItem>
{
    public WCGGGUIWndTestBattleTextGridItem(WCGGGUIMonoTestBattleTextGridItem _wnd)
        : base(_wnd)
    {

    }
    #region 相应界面事件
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

    /// <summary>
    /// Called by the list grid during item refresh with the text for that item's index.
    /// </summary>
    public void SetTestBattleTextGridItem(string _txt)
    {
        if(null == wnd)
        {
            return;
        }

        ALUGUICommon.setLabelTxt(wnd.txt, _txt);
    }
}
