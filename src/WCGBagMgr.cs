/*
 * Holds the client-side bag. Each WCGBagItem wraps one server item record together with its item
 * and uniform reference rows and its quality. The WCGBagMgr singleton keeps these items in a
 * sorted list: initItems rebuilds the list from a full listing, while updateItem and removeItem
 * apply single changes, keep the red-tip manager in step and raise the matching event. useItems
 * checks the use condition and the costs locally before asking the game server, and the req
 * methods only send bag messages.
 */
using System;
using System.Collections.Generic;
using Common;
using UnityEngine;

public class WCGBagItem
{
    private long _m_lItemId;
    private long _m_lCount;
    private int _m_iLastGetTimes;
    private bool _m_bIsDetailVisited;
    private EWCGQuality _m_eQuality;

    private WCGItemRefObj _m_rItemRefObj;
    private WCGSOUniformRefObj _m_rUniformRefObj;

    /// <summary>
    /// If either reference lookup fails, the constructor logs and returns early, leaving later
    /// fields at their defaults; the manager detects this by checking itemRefObj and uniformRefObj
    /// for null and drops the item.
    /// </summary>
    public WCGBagItem(ZALSALIO_BagItemInfo _itemInfo)
    {
        _m_lItemId = _itemInfo.getItemId();
        _m_lCount = _itemInfo.getItemCount();
        _m_iLastGetTimes = _itemInfo.getLastGetTimeS();
        _m_rItemRefObj = WCGSingleton<WCGRefCoreMgr>.instance.itemMap.getRef(_itemInfo.getItemId());

        if (null == _m_rItemRefObj)
        {
            Debug.LogError("错误：bag_item表查找不到此id:" + _m_lItemId);
            return;
        }

        _m_rUniformRefObj = WCGSingleton<WCGRefCoreMgr>.instance.getUniformRef(EWCGItemType.BAG_ITEM, _m_lItemId);

        if (null == _m_rUniformRefObj)
        {
            Debug.LogError("错误：uniform表查找不到与item id 具有映射关系的uniform id,item id:" + _m_lItemId);
            return;
        }

        _m_eQuality = _m_rUniformRefObj.quality;
    }

    public long itemId
    {
        get { return _m_lItemId; }
    }

    public long count
    {
        get { return _m_lCount; }
    }

    public int lastGetTimes
    {
        get { return _m_iLastGetTimes; }
    }

    public bool isNewItem
    {
        get
        {
            if (_m_bIsDetailVisited)
            {
                return false;
            }
            // An item counts as new when it was obtained after the player's stored last-left-bag
            // time; for example, 1005 against a stored 1000 gives 5 > 0, so it is new, while equal
            // times are not.
            return ( _m_iLastGetTimes - (int)WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.LAST_LEFT_BAG_TIME] ) > 0;
        }
    }

    /// <summary>
    /// Write-only; once this is set true, isNewItem returns false whatever the times are.
    /// </summary>
    public bool isDetailVisited
    {
        set { _m_bIsDetailVisited = value; }
    }

    public EWCGQuality quality
    {
        get { return _m_eQuality; }
    }

    public WCGItemRefObj itemRefObj
    {
        get { return _m_rItemRefObj; }
    }

    public WCGSOUniformRefObj uniformRefObj
    {
        get { return _m_rUniformRefObj; }
    }

    /// <summary>
    /// Only the count changes, and the sort order does not depend on it, so the item keeps its
    /// place in the list.
    /// </summary>
    public void updateCount(long _count)
    {
        _m_lCount = _count;
    }
}

public class WCGBagMgr : WCGSingleton<WCGBagMgr>
{
    /// <summary>
    /// Each event is a single delegate field with a public setter, so assigning one replaces the
    /// previous subscriber; clear sets all three to null.
    /// </summary>
    private Action<WCGBagItem> _m_dUpdateItemEvent;
    private Action<WCGBagItem> _m_dAddItemEvent;
    private Action<WCGBagItem> _m_dRemoveItemEvent;

    /// <summary>
    /// Kept sorted by addItemToList: item type descending, then quality descending, then item id
    /// descending.
    /// </summary>
    private List<WCGBagItem> _m_lItemList = new List<WCGBagItem>();

    public WCGBagMgr() { }

    public Action<WCGBagItem> updateItemEvet
    {
        get { return _m_dUpdateItemEvent; }
        set { _m_dUpdateItemEvent = value; }
    }

    public Action<WCGBagItem> addItemEvent
    {
        get { return _m_dAddItemEvent; }
        set { _m_dAddItemEvent = value; }
    }

    public Action<WCGBagItem> removeItemEvent
    {
        get { return _m_dRemoveItemEvent; }
        set { _m_dRemoveItemEvent = value; }
    }

    /// <summary>
    /// A null list leaves the current bag untouched. Otherwise the list and the red tips are
    /// cleared and rebuilt, and no add events are raised.
    /// </summary>
    public void initItems(List<ZALSALIO_BagItemInfo> _infoList)
    {
        if (null == _infoList)
        {
            return;
        }

        _m_lItemList.Clear();
        WCGSingleton<WCGBagRedTipMgr>.instance.clear();

        WCGBagItem tempItem = null;
        for (int i = 0, imax = _infoList.Count; i < imax; i++)
        {
            tempItem = new WCGBagItem(_infoList[i]);

            if (null == tempItem.itemRefObj || null == tempItem.uniformRefObj)
            {
                continue;
            }

            addItemToList(tempItem, _m_lItemList);
            WCGSingleton<WCGBagRedTipMgr>.instance.onAddItem(tempItem);
        }
    }

    /// <summary>
    /// A known id only gets its count replaced and raises the update event, even when the new count
    /// is zero. An unknown id is built into a new item, inserted in sorted position, registered
    /// with the red tips and announced through the add event.
    /// </summary>
    public void updateItem(ZALSALIO_BagItemInfo _info)
    {
        WCGBagItem tempItem = _getItem(_info.getItemId());

        if (null != tempItem)
        {
            tempItem.updateCount(_info.getItemCount());

            if (null != _m_dUpdateItemEvent)
            {
                _m_dUpdateItemEvent(tempItem);
            }
        }
        else
        {
            tempItem = new WCGBagItem(_info);

            if (null == tempItem.itemRefObj || null == tempItem.uniformRefObj)
            {
                return;
            }

            addItemToList(tempItem, _m_lItemList);
            WCGSingleton<WCGBagRedTipMgr>.instance.onAddItem(tempItem);
            if (null != _m_dAddItemEvent)
            {
                _m_dAddItemEvent(tempItem);
            }
        }
    }

    /// <summary>
    /// An unknown id does nothing. The item leaves the list before the red-tip manager and the
    /// remove event see it.
    /// </summary>
    public void removeItem(long _itemId)
    {
        int tempIndex = _getItemIdx(_itemId);
        if (tempIndex >= 0)
        {
            WCGBagItem tempItem = _m_lItemList[tempIndex];
            _m_lItemList.RemoveAt(tempIndex);
            WCGSingleton<WCGBagRedTipMgr>.instance.onRemoveItem(tempItem);
            if (null != _m_dRemoveItemEvent)
            {
                _m_dRemoveItemEvent(tempItem);
            }
        }
    }

    /// <summary>
    /// Performs one insertion step. Example with types [3, 1] and a new item of type 2: at i=0, 2
    /// &gt; 3 fails and the types differ; at i=1, 2 &gt; 1, so addIdx becomes 1 and the list
    /// becomes [3, 2, 1].
    /// </summary>
    public void addItemToList(WCGBagItem _item, List<WCGBagItem> _itemList)
    {
        if(null == _item.itemRefObj || null == _item.uniformRefObj)
        {
            return;
        }

        // Defaults to the end, used when no existing element ranks below the new item.
        int addIdx = _itemList.Count;
        WCGBagItem tempItem = null;
        for (int i = 0, imax = _itemList.Count; i < imax; i++)
        {
            tempItem = _itemList[i];
            if (_item.itemRefObj.itemType > tempItem.itemRefObj.itemType)
            {
                addIdx = i;
                break;
            }
            else if (_item.itemRefObj.itemType == tempItem.itemRefObj.itemType)
            {
                if (_item.quality > tempItem.quality)
                {
                    addIdx = i;
                    break;
                }
                else if (_item.quality == tempItem.quality)
                {
                    if (_item.itemId > tempItem.itemId)
                    {
                        addIdx = i;
                        break;
                    }
                    else if (_item.itemId == tempItem.itemId)
                    {
                        // On a duplicate id the loop stops without moving addIdx, so the item is
                        // still inserted at whatever index was set before.
                        Debug.LogError("错误：item表存在雷同id:" + tempItem.itemId);
                        break;
                    }
                }
            }
        }

        _itemList.Insert(addIdx, _item);
    }

    /// <summary>
    /// Returns a new list each time, so callers can change it without touching the bag. NULL means
    /// every item, and the sorted order is kept.
    /// </summary>
    public List<WCGBagItem> getItemListByType(EWCGBagItemType _type)
    {
        List<WCGBagItem> tempItemList = new List<WCGBagItem>();
        
        if(_type == EWCGBagItemType.NULL)
        {
            tempItemList.AddRange(_m_lItemList);
            return tempItemList;
        }

        WCGBagItem tempItem = null;
        for (int i = 0, imax = _m_lItemList.Count; i < imax; i++)
        {
            tempItem = _m_lItemList[i];

            if(tempItem.itemRefObj.itemType == _type)
            {
                tempItemList.Add(tempItem);
            }
        }

        return tempItemList;
    }

    private WCGBagItem _getItem( long _itemId )
    {
        WCGBagItem tempItem = null;
        int idx = _getItemIdx(_itemId);

        if (idx >= 0)
        {
            tempItem = _m_lItemList[idx];
        }

        return tempItem;
    }

    /// <summary>
    /// Linear scan that returns the first index with the id, or -1 when it is absent.
    /// </summary>
    private int _getItemIdx( long _itemId )
    {
        int tempIndex = -1;
        for (int i = 0, imax = _m_lItemList.Count; i < imax; i++)
        {
            if (_m_lItemList[i].itemId == _itemId)
            {
                tempIndex = i;
                break;
            }
        }

        return tempIndex;
    }

    /// <summary>
    /// Checks run in order: the use condition, then each cost entry. The first failure shows its
    /// tip text and returns. When the item offers options, a selection dialog is queued and the
    /// request waits for its callback; otherwise the request is sent at once.
    /// </summary>
    public void useItems(WCGBagItem _item, long _count) 
    {
        // 判断条件是否满足
        if(WCGSingleton<WCGTutorialConditionDeal>.instance.IsEnable(_item.itemRefObj.useCondition, null) == false)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(_item.itemRefObj.conditionsNotEnoughDes));
            return;
        }
     
        // 判断花费是否足够
        WCGGoodsPriceInfoObj tempCostObj = null;
        for( int i = 0; i < _item.itemRefObj.costItemList.Count; i++ )
        {
            tempCostObj = _item.itemRefObj.costItemList[i];

            // The cost's uniform id is resolved to a uniform row, and that row's sub_id is cast to
            // the currency to check.
            if( false == WCGSingleton<WCGPlayerResourceMgr>.instance.isResourceEnough( (EWCGCurrency)(int)WCGSingleton<WCGRefCoreMgr>.instance.uniformMap.getRef( tempCostObj.uniform_item_id ).sub_id, tempCostObj.num, true ) )
            {
                WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(_item.itemRefObj.costNotEnoughDes));
                return;
            }
        }
        
        // 如果有可选择的物品
        if (null != _item.itemRefObj.optionUniformList && _item.itemRefObj.optionUniformList.Count > 0 )
        {
            // 添加等待客户端选择道具消息对话框
            WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueueBagSelectItemNode(
                _item.itemRefObj.optionUniformList,
                _item.itemRefObj.optionCount,
                (List<int> selectedIdxList ) => 
                {
                    // A cancelled or empty selection sends nothing.
                    if( null != selectedIdxList && selectedIdxList.Count > 0 )
                    {
                        // 通知GS使用道具
                        reqUseItems(
                            _item.itemId,
                            _count,
                            selectedIdxList
                            );
                    }
                }, null) );
        }
        else
        {
            // 通知GS使用道具
            reqUseItems(_item.itemId, _count);
        }
    }

    // 请求物品列表
    public void reqItemList()
    {
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_019_BagOp.make_019_001_ReqBagItemList());
    }

    // 请求出售物品
    public void reqSellItems(WCGBagItem _item, long _count)
    {
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_019_BagOp.make_019_002_ReqBagSellItem(_item.itemId, _count));
    }

    // 请求使用物品
    public void reqUseItems(long _itemId, long _count, List<int> _selectedIdxList = null)
    {
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_019_BagOp.make_019_003_ReqBagUseItem(_itemId, _count, _selectedIdxList));
    }

    public void reqUpdateLeaveBagTime()
    {
        WCGGSClientListener.sendMsgByLog(WCGGSWriter_019_BagOp.make_019_006_ReqLastLeftBagTime());
    }

    /// <summary>
    /// Empties the bag, removes all three event subscribers and clears the red tips.
    /// </summary>
    public void clear()
    {
        _m_lItemList.Clear();
        _m_dUpdateItemEvent = null;
        _m_dAddItemEvent = null;
        _m_dRemoveItemEvent = null;
        WCGSingleton<WCGBagRedTipMgr>.instance.clear();
    }
}
