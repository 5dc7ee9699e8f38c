/*
 * Holds and refreshes the grade reward rows and scrolls the player's current grade into view.
 * setItemList stores the given id list and redraws. Rows are reused by index, created through
 * addItemWnd when the list grows, and rows past the shown count are hidden. After filling, the
 * index of the player's grade sets a vertical scroll rate that is applied one frame later.
 */
using UnityEngine;
using System;
using GarvaFen;
using System.Collections.Generic;
public class WCGGGUIWndGradeRewardItemGrid :
    _ATALUGUISubWndBasicContainer<
    WCGGGUIMonoGradeRewardItem,
    WCGGGUIMonoGradeRewardItemGrid,
    WCGGGUIWndGradeRewardItem>
{
    //-----------------------------------------------------
    // @ 构造函数
    public WCGGGUIWndGradeRewardItemGrid(WCGGGUIMonoGradeRewardItemGrid _containerMono)
        : base(_containerMono)
    {

    }


    //-----------------------------------------------------
    // @ 私有
    private List<long> _m_lGradeIdList;
    /// <summary>
    /// Rows created so far, kept across refreshes so they are reused rather than recreated.
    /// </summary>
    private List<WCGGGUIWndGradeRewardItem> _m_lItemList;

    //-----------------------------------------------------
    // @ 方法
    protected override WCGGGUIWndGradeRewardItem _createItemWnd(WCGGGUIMonoGradeRewardItem _itemMono)
    {
        return new WCGGGUIWndGradeRewardItem(_itemMono);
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
        _m_lItemList = new List<WCGGGUIWndGradeRewardItem>();
    }

    //////////////////////////////////////////////////////////////////////////
    // @ 整列操作

    public void setItemList(List<long> _gradeIdList)
    {
        if (null == _gradeIdList)
            return;

        // The caller's list is kept by reference, not copied.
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
        WCGGGUIWndGradeRewardItem item;
        int showingItemCount = 0;
        int itemIndex = -1;
        // The player's current grade id, compared with each listed id to set the flag and find the
        // row to centre.
        long curGrade = WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.GRADES];
        for (int i = 0; i < _m_lGradeIdList.Count; ++i)
        {
            //------------------
            // @ 获取或创建item
            gradeId = _m_lGradeIdList[i];
            if (i >= _m_lItemList.Count)
            {
                item = addItemWnd();
                // If a row cannot be created, that id is skipped and not counted as shown.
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



        // No scrolling when the player's grade is not in the list or nothing is shown.
        if (itemIndex == -1 || showingItemCount == 0)
            return;

        //将当前grade居中显示
        float viewHeight = (wnd.transform as RectTransform).rect.height;
        float itemHeight = (_m_lItemList[0].wnd.transform as RectTransform).rect.height;
        float height = itemHeight * itemIndex;
        height += (itemIndex - showingItemCount * 0.5f) * viewHeight / showingItemCount;
        height += itemHeight / 2;
        // Example: itemHeight 100, viewHeight 400, 10 rows shown and created, player at index 5.
        // Then height = 500 + (5 - 5) * 40 + 50 = 550, and rate = 550 / 100 / 10 = 0.55.
        float rate = height / itemHeight / _m_lItemList.Count;
        // The rate is computed now and captured by the closure; moveToVerticalRate runs on the
        // next frame through the task manager.
        ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(() => 
        { 
            moveToVerticalRate(rate); 
        }));
    }


    //////////////////////////////////////////////////////////////////////////
    // @ 拖拽接口

    public void enableScrollRect(bool _isEnbale)
    {
        // Does nothing before init or when the view has no scroll rect.
        if (null == wnd || null == wnd.scrollRect)
            return;
        wnd.scrollRect.enabled = _isEnbale;
    }
}
