/*
 * Shows a task's reward items as a row of reusable slots inside a sub-window container.
 * setItemList fills one slot per non-null entry, reusing slots made earlier and creating more
 * through the base's addItemWnd, then hides the leftovers. The slot list grows between resets and
 * is created in _onWndInitDone, so setItemList needs the view to have loaded first.
 */
using System.Collections.Generic;
using System;
using GarvaFen;
using UnityEngine;

/// <summary>
/// 任务奖励列表
/// </summary>
public class WCGGGUIWndTaskRewardGrid : _AWCGGGUIBasicSubWndContainer<
    WCGGGUIMonoTaskRewardItem, WCGGGUIMonoTaskRewardGrid, WCGGGUIWndTaskRewardItem>
{
    /// <summary>
    /// 奖励对应项
    /// </summary>
    public List<WCGGGUIWndTaskRewardItem> _m_lItemGroupList;

    /// <summary>
    /// 物品展示信息列表
    /// </summary>
    private List<WCGItemShowInfo> _m_lItemShowInfoList;

    /// <summary>
    /// 物品展示信息临时对象
    /// </summary>
    private WCGItemShowInfo tempItemShowInfo;

    #region 构造函数
    public WCGGGUIWndTaskRewardGrid(WCGGGUIMonoTaskRewardGrid _containerMono) : base(_containerMono) { }
    #endregion

    #region 重载接口
    protected override WCGGGUIWndTaskRewardItem _createItemWnd(WCGGGUIMonoTaskRewardItem _itemMono)
    {
        return new WCGGGUIWndTaskRewardItem(_itemMono);
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    /// <summary>
    /// A reset empties the slot list, so the next setItemList builds slots anew through addItemWnd.
    /// </summary>
    protected override void _onReset()
    {
        if (_m_lItemShowInfoList != null)
        {
            _m_lItemShowInfoList.Clear();
        }
        if (_m_lItemGroupList != null)
        {
            _m_lItemGroupList.Clear();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_lItemShowInfoList != null)
        {
            _m_lItemShowInfoList.Clear();
        }
        if (_m_lItemGroupList != null)
        {
            _m_lItemGroupList.Clear();
        }
        _m_lItemGroupList = null;
    }

    protected override void _onWndInitDone()
    {
        if (wnd == null)
            return;

        _m_lItemGroupList = new List<WCGGGUIWndTaskRewardItem>();
    }
    #endregion
    
    public void setItemList(bool _showReceivedMark, params ItemShowData[] _itemDataList)
    {
        if (_itemDataList == null)
        {
            return;
        }

        ItemShowData curShowData = null;
        WCGGGUIWndTaskRewardItem curWnd = null;

        int len = 0;
        for (int i = 0; i < _itemDataList.Length; i++)
        {
            curShowData = _itemDataList[i];

            // Null entries are skipped without taking a slot, so later entries move up.
            if (curShowData == null)
            {
                continue;
            }

            //  构建格子
            if (len >= _m_lItemGroupList.Count)
            {
                curWnd = addItemWnd();
                // If no slot can be made, that entry is dropped and len is not advanced.
                if (curWnd == null)
                {
                    continue;
                }

                _m_lItemGroupList.Add(curWnd);
            }
            else
            {
                curWnd = _m_lItemGroupList[len];
            }

            curWnd.showWnd();
            curWnd.setTaskRewardItem(curShowData);
            curWnd.showReceivedMark(_showReceivedMark);
            len++;
        }

        // For example, with 4 slots and 2 non-null entries, slots 0 and 1 are filled and shown,
        // and slots 2 and 3 are hidden.
        for (int i = len; i < _m_lItemGroupList.Count; i++)
        {
            _m_lItemGroupList[i].hideWnd();
        }
    }
}
