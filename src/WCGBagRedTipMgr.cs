using System.Collections.Generic;

/// <summary>
/// Counts the new bag items (got since the player last left the bag, detail not yet seen) for the
/// red tips of the bag button and of each bag tab (NONE is the tab of all items).
/// </summary>
public class WCGBagRedTipMgr : WCGSingleton<WCGBagRedTipMgr>
{
    private Dictionary<long, EWCGBagItemType> _m_dNewItems = new Dictionary<long, EWCGBagItemType>();

    public void clear()
    {
        _m_dNewItems.Clear();
    }

    public void onAddItem(WCGBagItem _item)
    {
        if (_item != null && _item.itemRefObj != null && _item.isNewItem)
        {
            _m_dNewItems[_item.itemId] = _item.itemRefObj.itemType;
        }
    }

    public void onRemoveItem(WCGBagItem _item)
    {
        if (_item != null)
        {
            _m_dNewItems.Remove(_item.itemId);
        }
    }

    public void onItemVisited(WCGBagItem _item)
    {
        onRemoveItem(_item);
    }

    public int getBagRedTipNum()
    {
        return _m_dNewItems.Count;
    }

    public int getTabRedTipNum(EWCGBagItemType _type)
    {
        if (_type == EWCGBagItemType.NONE)
        {
            return _m_dNewItems.Count;
        }
        int count = 0;
        foreach (EWCGBagItemType type in _m_dNewItems.Values)
        {
            if (type == _type)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>
    /// The items of the tab left behind count as seen.
    /// </summary>
    public void clearTabRedTipNum(EWCGBagItemType _type)
    {
        if (_type == EWCGBagItemType.NONE)
        {
            _m_dNewItems.Clear();
            return;
        }
        List<long> seen = new List<long>();
        foreach (KeyValuePair<long, EWCGBagItemType> pair in _m_dNewItems)
        {
            if (pair.Value == _type)
            {
                seen.Add(pair.Key);
            }
        }
        for (int i = 0; i < seen.Count; i++)
        {
            _m_dNewItems.Remove(seen[i]);
        }
    }
}
