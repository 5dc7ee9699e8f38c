/*
 * Holds and refreshes the season grade reward rows and brings the player's current grade into
 * view. setItemList keeps the given id list and redraws. Existing rows are reused by index, new
 * ones are added through addItemWnd when needed, and rows beyond the shown count are hidden. The
 * index of the player's grade then yields a vertical scroll rate applied on the next frame.
 */
using UnityEngine;
using System;
using GarvaFen;
using System.Collections.Generic;
public class WCGGGUIWndSeasonGradeRewardItemGrid :
    _ATALUGUISubWndBasicContainer<
    WCGGGUIMonoSeasonGradeRewardItem,
    WCGGGUIMonoSeasonGradeRewardItemGrid,
    WCGGGUIWndSeasonGradeRewardItem>
{
    //-----------------------------------------------------
    // @ 构造函数
    public WCGGGUIWndSeasonGradeRewardItemGrid(WCGGGUIMonoSeasonGradeRewardItemGrid _containerMono)
        : base(_containerMono)
    {

    }


    //-----------------------------------------------------
    // @ 私有
    private List<long> _m_lGradeIdList;
    /// <summary>
    /// Rows created so far, reused across refreshes instead of being rebuilt.
    /// </summary>
    private List<WCGGGUIWndSeasonGradeRewardItem> _m_lItemList;

    //-----------------------------------------------------
    // @ 方法
    protected override WCGGGUIWndSeasonGradeRewardItem _createItemWnd(WCGGGUIMonoSeasonGradeRewardItem _itemMono)
    {
        return new WCGGGUIWndSeasonGradeRewardItem(_itemMono);
    }

    protected override UnityEngine.Texture _defaultReplaceTexture
    {
        get
        {
            return null;
        }
    }
    protected override _AALUITextureCacheMgr _textureCacheMgr
    {
        get
        {
            return null;
        }
    }

    protected override void _onShowWnd()
    {

    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {
        if (null != _m_lGradeIdList)
            _m_lGradeIdList.Clear();
    }

    protected override void _onDiscard()
    {
        // @ 清除item信息
        if (null != _m_lGradeIdList)
            _m_lGradeIdList.Clear();
        _m_lGradeIdList = null;
    }

    protected override void _onWndInitDone()
    {
        // @ 保证wnd有效
        if (null == wnd)
            return;

        // @ 创建数据队列
        _m_lGradeIdList = new List<long>();
        _m_lItemList = new List<WCGGGUIWndSeasonGradeRewardItem>();
    }

    //////////////////////////////////////////////////////////////////////////
    // @ 整列操作

    public void setItemList(List<long> _gradeIdList)
    {
        if (null == _gradeIdList)
            return;

        // The list is stored by reference, not copied.
        _m_lGradeIdList = _gradeIdList;
        _refreshAllItem();
    }


    //////////////////////////////////////////////////////////////////////////
    // @ 列表操作

    protected void _refreshAllItem()
    {
        //------------------
        // @ 刷新每个item
        long gradeId;
        WCGGGUIWndSeasonGradeRewardItem item;
        int showingItemCount = 0;
        int itemIndex = -1;
        // The player's grade id, used both for each row's flag and to find the row to centre.
        long curGrade = WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.GRADES];
        for (int i = 0; i < _m_lGradeIdList.Count; ++i)
        {
            //------------------
            // @ 获取或创建item
            gradeId = _m_lGradeIdList[i];
            if (i >= _m_lItemList.Count)
            {
                item = addItemWnd();
                // A row that cannot be created causes its id to be skipped and left out of the
                // shown count.
                if (item == null)
                    continue;
                _m_lItemList.Add(item);
            }
            else
                item = _m_lItemList[i];

            //------------------
            // @ 刷新item信息
            item.showWnd();
            item.setGrade(gradeId, gradeId == curGrade);

            if (gradeId == curGrade)
                itemIndex = i;
            ++showingItemCount;
        }

        //------------------
        // @ 隐藏列表中其余item
        for (int i = showingItemCount; i < _m_lItemList.Count; ++i)
        {
            _m_lItemList[i].hideWnd();
        }



        // Skips scrolling when the player's grade is absent or no row is shown.
        if (itemIndex == -1 || showingItemCount == 0)
            return;

        //将当前grade居中显示
        float viewHeight = (wnd.transform as RectTransform).rect.height;
        float itemHeight = (_m_lItemList[0].wnd.transform as RectTransform).rect.height;
        float height = itemHeight * itemIndex;
        height += (itemIndex - showingItemCount * 0.5f) * viewHeight / showingItemCount;
        height += itemHeight / 2;
        // Example: itemHeight 80, viewHeight 320, 8 rows shown and created, player at index 2.
        // Then height = 160 + (2 - 4) * 40 + 40 = 120, and rate = 120 / 80 / 8 = 0.1875.
        float rate = height / itemHeight / _m_lItemList.Count;
        // The closure captures the rate computed now, and moveToVerticalRate is called one frame
        // later through the task manager.
        ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() =>
        {
            moveToVerticalRate(rate);
        }));
    }


    //////////////////////////////////////////////////////////////////////////
    // @ 拖拽接口

    public void enableScrollRect(bool _isEnbale)
    {
        // Returns without effect before init or when the view lacks a scroll rect.
        if (null == wnd || null == wnd.scrollRect)
            return;
        wnd.scrollRect.enabled = _isEnbale;
    }
}
