/*
 * Singleton window in the addition layer that lists gained items in a reward grid. refreshWnd has
 * several forms: a server gain-item message, a prepared list of show infos, a list of item data,
 * or a single uniform reference with a count. The message form pairs each gained item with a
 * matching transform entry so that converted items show their target id and count. Every form ends
 * in the grid's showItemList, which runs only when the grid was built in _onWndInitDone, and the
 * close button quits the get-item addition scene.
 */
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

// 获取物品的信息窗口
public class WCGGGUIWndGetItem : _ATALBasicUIWnd<WCGGGUIMonoGetItem>
{
    // 唯一的单例
    private static WCGGGUIWndGetItem _g_instance = new WCGGGUIWndGetItem();

    #region field
    /// <summary>
    /// Built only when the mono has a reward grid; every refresh form checks it for null and then
    /// does nothing.
    /// </summary>
    private WCGGGUIWndCommonItemGrid _m_wRewardGrid;
    #endregion

    #region construc
    protected WCGGGUIWndGetItem()
        : base(EALUIWndLayer.ADDITION)
    {

    }
    #endregion

    #region porperty

    public static WCGGGUIWndGetItem instance
    {
        get
        {
            if (_g_instance == null)
                _g_instance = new WCGGGUIWndGetItem();
            return _g_instance;
        }
    }

    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoGetItem.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoGetItem.objName;
        }
    }

    protected override ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }
    #endregion

    #region method
    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        if (_m_wRewardGrid != null) _m_wRewardGrid.resetWnd();
    }

    protected override void _onDiscard()
    {
        if (_m_wRewardGrid != null) _m_wRewardGrid.discard();
        _m_wRewardGrid = null;
    }

    protected override void _onWndInitDone()
    {
        // 如果对象是空的
        if (null == wnd) return;

        // A missing reward grid mono leaves the window usable for closing but unable to show
        // items.
        if (wnd.monoRewardGrid != null)
            _m_wRewardGrid = new WCGGGUIWndCommonItemGrid(wnd.monoRewardGrid);

        // 绑定按钮
        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
    }

    // ==================================================
    // custom functions.
    // ==================================================
    /// <summary>
    /// 刷新面板.
    /// </summary>
    /// <param name="_msg"></param>
    public void refreshWnd(ZALSALIO.p003_NormalOp.ZALSALIO_003_052_OnGainItemList _msg) 
    {
        // Both lists come from the same message: gained items, and conversions from one id to
        // another.
        List<Common.ZALSALIO_UniformItem> getItemList = _msg.getItemList();
        List<Common.ZALSALIO_UniformItemTranform> getTransformList = _msg.getTransformList();

        List<WCGItemShowInfo> itemShowList = new List<WCGItemShowInfo>();
        Common.ZALSALIO_UniformItem tmpData = null;
        Common.ZALSALIO_UniformItemTranform transData = null;
        WCGItemShowInfo tmpInfo = null;
        for (int i = 0; i < getItemList.Count; ++i) 
        {
            tmpData = getItemList[i];
            // Find returns the first conversion whose source id equals this item's uniform id, so
            // later duplicates for the same id are ignored.
            transData = getTransformList.Find(data => data.getFromId() == tmpData.getUniformId());
            if (transData != null) 
            {
                // A converted item carries the target id and count from the conversion alongside
                // the original item data.
                tmpInfo = new WCGItemShowInfo(tmpData, transData.getToId(), transData.getToNum());
            }
            else 
            {
                tmpInfo = new WCGItemShowInfo(tmpData);
            }
            // One show info is added per gained item, in message order, whether or not it was
            // converted.
            itemShowList.Add(tmpInfo);
        }

        // Hands off to the list form so the message path and direct callers share one display
        // path.
        refreshWnd(itemShowList);
    }

    /// <summary>
    /// 刷新面板.
    /// </summary>
    /// <param name="_itemShowList">奖励的物品列表，已经进行了转换的.</param>
    public void refreshWnd(List<WCGItemShowInfo> _itemShowList)
    {
        if (_m_wRewardGrid != null) _m_wRewardGrid.showItemList(_itemShowList.ToArray());
    }

    public void refreshWnd(List<ItemData> _itemList) 
    {
        if (_m_wRewardGrid != null) _m_wRewardGrid.showItemList(_itemList.ToArray());
    }

    public void refreshWnd(WCGSOUniformRefObj _uniform, int _num) 
    {
        // A single item is wrapped into a one-element array so it uses the same grid call as the
        // list forms.
        ItemData tmpData = new ItemData(_uniform, _num);
        if (_m_wRewardGrid != null) _m_wRewardGrid.showItemList(new ItemData[] { tmpData });
    }
    #endregion

    #region collback
    private void _onClickCloseBtn(GameObject _go)
    {
        // Closing goes through the addition scene rather than hiding this window directly.
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneGetItem>.instance.quitScene();
    }
    #endregion
}
