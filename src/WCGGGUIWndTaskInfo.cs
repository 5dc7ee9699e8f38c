/*
 * Shows one task definition as a row: icon, translated name, a description filled with the target
 * number, and a reward grid. The icon and reward grid wrappers are built at init when their
 * objects exist, and each lifecycle step passes on to them. Show shows the grid, reset drops the
 * texture and resets the grid, and discard releases both.
 */
using System.Collections.Generic;
using UnityEngine;

public class WCGGGUIWndTaskInfo : _AWCGGGUIBasicGridItemWnd<WCGGGUIMonoTaskInfo>
{
    private WCGGuiWndSprite _m_wIconWnd;
    private WCGGGUIWndTaskRewardGrid _m_wRewardGrid;

    public WCGGGUIWndTaskInfo(WCGGGUIMonoTaskInfo _wnd) : base(_wnd)
    {
    }

    protected override void _onShowWnd()
    {
        if (_m_wRewardGrid != null)
        {
            _m_wRewardGrid.showWnd();
        }
    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {
        if (_m_wIconWnd != null)
        {
            _m_wIconWnd.discardTexture();
        }
        if (_m_wRewardGrid != null)
        {
            _m_wRewardGrid.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wIconWnd != null)
        {
            _m_wIconWnd.discard();
        }
        _m_wIconWnd = null;
        if (_m_wRewardGrid != null)
        {
            _m_wRewardGrid.discard();
        }
        _m_wRewardGrid = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        if (null != wnd.icon)
        {
            _m_wIconWnd = new WCGGuiWndSprite(wnd.icon);
        }
        if (wnd.monoRewardItemGrid != null)
        {
            _m_wRewardGrid = new WCGGGUIWndTaskRewardGrid(wnd.monoRewardItemGrid);
        }
    }

    /// <summary>
    /// 设置任务item
    /// </summary>
    public void setTaskItem(WCGTaskRefObj _taskRef)
    {
        // A null definition leaves the row's previous content in place.
        if (_taskRef == null)
        {
            return;
        }
        if (_m_wIconWnd != null)
        {
            _m_wIconWnd.setTexture(_taskRef.icon);
        }
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtTaskName, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_taskRef.name));
        // The target number goes in as the description's formatting argument.
        GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtTaskDesc, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_taskRef.desc, _taskRef.target_num.ToString()));
        if (_m_wRewardGrid != null)
        {
            // Rewards are looked up by the definition's reward id into a fresh list, which goes to
            // the grid as an array.
            List<ItemShowData> list = new List<ItemShowData>();
            ItemShowData.findItemList(_taskRef.reward_id, list);
            _m_wRewardGrid.setItemList(false, list.ToArray());
        }
    }

}
