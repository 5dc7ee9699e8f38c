/*
 * Shows reward items in a grid one at a time. showItemList increments a serial number and queues a
 * per-frame task. The task takes items from the front of its own copy of the list and passes each
 * to addItemShow. Before showing the next item, it waits until the current one reports done and a
 * minimum delay has passed. Show, hide, reset and discard all increment the serial too, so a
 * running task sees the mismatch, calls its done callback and stops. addItemShow creates the
 * widget and plays a quality animation. For a card chip whose count equals a level-1 card's chip
 * total, it leaves completion to the first-unlock scene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using GarvaFen;

/**
 * @brief 宝箱物品窗口
 */
public class WCGGGUIWndBoxRewardItemGrid : _ATALUGUISubWndBasicContainer<WCGGGUIMonoCommonItem, WCGGGUIMonoBoxRewardItemGrid, WCGGGUIWndCommonItem>
{
    /// <summary>
    /// Holds the widgets added by addItemShow. It is created in _onWndInitDone and set to null on
    /// discard.
    /// </summary>
    public List<WCGGGUIWndCommonItem> _m_lItemGroupList = null;
    private List<WCGItemShowInfo> _m_lItemShowInfoList;
    /// <summary>
    /// Generation counter: each task copies the value when it is created and stops on the first
    /// frame where the two values differ.
    /// </summary>
    private long _m_lSerialize = 0;
    private WCGItemShowInfo tempItemShowInfo;

    //  构 造 & 解 构 => start ---------------------
    public WCGGGUIWndBoxRewardItemGrid(WCGGGUIMonoBoxRewardItemGrid _containerMono)
        : base(_containerMono) { }

    public long serialize { get { return _m_lSerialize; } }

    //  构 造 & 解 构 => end -------------------------


    //  implement ---------------
    protected override WCGGGUIWndCommonItem _createItemWnd(WCGGGUIMonoCommonItem _itemMono)
    {
        return new WCGGGUIWndCommonItem(_itemMono);
    }

    protected override void _onShowWnd()
    {
        // Showing increments the serial as well, so a task started before the show stops.
        _m_lSerialize++;
    }

    protected override void _onHideWnd()
    {
        ++_m_lSerialize;
        // Hiding removes the item widgets and clears the stored show list.
        clearAll();
        if (_m_lItemShowInfoList != null) { _m_lItemShowInfoList.Clear(); }
    }

    protected override void _onReset()
    {
        ++_m_lSerialize;

        if (null != _m_lItemShowInfoList) { _m_lItemShowInfoList.Clear(); }
        if (null != _m_lItemGroupList) { _m_lItemGroupList.Clear(); }
    }

    protected override void _onDiscard()
    {
        ++_m_lSerialize;

        if (null != _m_lItemShowInfoList) { _m_lItemShowInfoList.Clear(); }
        if (null != _m_lItemGroupList) { _m_lItemGroupList.Clear(); }

        _m_lItemGroupList = null;
    }

    public void clear()
    {
        clearAll();

        _m_lItemGroupList.Clear();
    }

    //  构 造 & 解 构 => start ---------------

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        //  执 行 ---

        _m_lItemGroupList = new List<WCGGGUIWndCommonItem>();
        // The serial restarts at 0 each time the window finishes init.
        _m_lSerialize = 0;
    }

    public void showItemList(Action _onShowDone, params WCGItemShowInfo[] _itemDataList)
    {
        // Increments before the task copies the value. For example, when the serial goes from 3 to
        // 4, the new task holds 4, and a task still holding 3 stops on its next deal.
        ++_m_lSerialize;

        ALMonoTaskMgr.instance.addMonoTask(new WCGMonoShowGetBoxRewardItemTask(this,
                                                                                   _m_lSerialize,
                                                                                    new List<WCGItemShowInfo>(_itemDataList),
                                                                                    () =>
                                                                                    {
                                                                                        // The stop check is true once the window mono is
                                                                                        // gone or the grid is hidden.
                                                                                        return null == wnd || false == isShow;
                                                                                    },
                                                                                    _onShowDone));
    }

    public void showItemList(Action _onShowDone, params ItemData[] _itemDataList)
    {
        ++_m_lSerialize;

        // Each ItemData is wrapped as show info. The task copies this list in its constructor, so
        // clearing the field on hide or reset does not change items already queued.
        _m_lItemShowInfoList = new List<WCGItemShowInfo>();
        for (int i = 0; i < _itemDataList.Length; ++i)
        {
            _m_lItemShowInfoList.Add(new WCGItemShowInfo(_itemDataList[i]));
        }

        ALMonoTaskMgr.instance.addMonoTask(new WCGMonoShowGetBoxRewardItemTask(this,
                                                                                   _m_lSerialize,
                                                                                   _m_lItemShowInfoList,
                                                                                    () =>
                                                                                    {
                                                                                        return null == wnd || false == isShow;
                                                                                    },
                                                                                    _onShowDone));
    }

    //  移动到节点 ---

    public void addItemShow(WCGItemShowInfo _itemShowInfo)
    {
        // If no widget can be added, the item is logged and marked done so the task can move on to
        // the next item.
        WCGGGUIWndCommonItem itemWnd = addItemWnd();

        if (null == itemWnd)
        {
            Debug.LogError("add item to wnd error!item name: " + _itemShowInfo.item.getItemName());
            _itemShowInfo.setShowDone();
            return;
        }

        _m_lItemGroupList.Add(itemWnd);

        string qualityAnimName = string.Empty;
        // When a converted item is present, the converted item and its quality are shown instead
        // of the original.
        if (null == _itemShowInfo.toItem)
        {
            itemWnd.setItem(_itemShowInfo.item, true);

            qualityAnimName = itemWnd.wnd.getQualityAnimName(_itemShowInfo.item.getQuality());
        }
        else
        {
            //  转化
            itemWnd.setItem(_itemShowInfo.toItem, true);

            qualityAnimName = itemWnd.wnd.getQualityAnimName(_itemShowInfo.toItem.getQuality());
        }

        itemWnd.playerAnimation(qualityAnimName);

        // Treated as a first unlock only for a card chip whose card is at level 1 and whose chip
        // total equals this item's count. For example, a level-1 card with chipNum 10 and an item
        // count of 10 opens the unlock scene.
        bool isCardFirstUnLock = false;
        if (EWCGItemType.CARD_CHIP == _itemShowInfo.item.getItemType())
        {
            WCGCardInfo cardInfo = WCGSingleton<WCGCardInfoMgr>.instance.getCardInfo(_itemShowInfo.item.subId);
            isCardFirstUnLock = cardInfo != null && cardInfo.cardLevel == 1 && cardInfo.chipNum == _itemShowInfo.item.getCount();
        }

        if (isCardFirstUnLock)
        {
            // setShowDone is passed as the scene's callback, so the task does not advance until
            // that scene finishes.
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardFirstUnlock>.instance.EnterScene(_itemShowInfo,
                                                                                        _itemShowInfo.setShowDone);
        }
        else
        {
            _itemShowInfo.setShowDone();
        }
    }

    //  类 对 象 =================================================
    public class WCGMonoShowGetBoxRewardItemTask : _IALBaseMonoTask
    {
        /// <summary>
        /// The task's own copy of the pending items, taken from the front one at a time.
        /// </summary>
        private List<WCGItemShowInfo> itemDataList = new List<WCGItemShowInfo>();
        private WCGGGUIWndBoxRewardItemGrid itemGridWnd;
        private Func<bool> chuckStopFun;
        private Action _m_dOnDone;
        private long serialize;

        //  为大于第一个物体显示预留
        private float startTime;
        private WCGItemShowInfo nowShowItem;
        private bool isFirst;
        /// <summary>
        /// The minimum number of seconds between one item being shown and the next one starting.
        /// </summary>
        private float itemShowWaitTime;

        public WCGMonoShowGetBoxRewardItemTask(WCGGGUIWndBoxRewardItemGrid _itemGridWnd,
                                long _serialize,
                                List<WCGItemShowInfo> _dataList,
                                Func<bool> _chuckStopFun,
                                Action _onDone)
        {
            itemDataList.AddRange(_dataList);
            itemGridWnd = _itemGridWnd;
            startTime = Time.realtimeSinceStartup;
            chuckStopFun = _chuckStopFun;
            serialize = _serialize;
            _m_dOnDone = _onDone;
            isFirst = true;
            // Uses the prefab's itemShowWaitTime when it is positive; otherwise it uses 0.5
            // seconds.
            itemShowWaitTime = _itemGridWnd.wnd.itemShowWaitTime > 0 ? _itemGridWnd.wnd.itemShowWaitTime : 0.5f;
        }

        /// <summary>
        /// Runs once per frame by queuing itself again. Every path that calls _m_dOnDone returns
        /// without queuing again, so the callback runs once per task.
        /// </summary>
        public void deal()
        {
            //  检测是否停止
            if (chuckStopFun())
            {
                if (_m_dOnDone != null) { _m_dOnDone(); }
                return;
            }

            // A newer showItemList, or a show, hide, reset or discard, changed the serial, so this
            // task ends.
            if (serialize != itemGridWnd.serialize)
            {
                if (_m_dOnDone != null) { _m_dOnDone(); }
                return;
            }

            //  全部添加完成
            if (itemDataList.Count <= 0 && (nowShowItem == null || nowShowItem.isShowDone))
            {
                //  检测完成
                if (_m_dOnDone != null) { _m_dOnDone(); }
                return;
            }

            // The first item is shown on the first deal without waiting. On that first call the
            // list cannot be empty, because the finished check above already returned for an empty
            // list.
            if (isFirst)
            {
                isFirst = false;

                nowShowItem = itemDataList[0];
                itemDataList.RemoveAt(0);

                itemGridWnd.addItemShow(nowShowItem);
                startTime = Time.realtimeSinceStartup;
            }
            else if (null != nowShowItem && nowShowItem.isShowDone && (Time.realtimeSinceStartup - startTime) > itemShowWaitTime)
            {
                nowShowItem = itemDataList[0];
                itemDataList.RemoveAt(0);

                itemGridWnd.addItemShow(nowShowItem);
                startTime = Time.realtimeSinceStartup;
            }

            // Queued again for the next frame until one of the exit paths above is reached.
            ALMonoTaskMgr.instance.addNextFrameTask(this);
        }
    }
}
