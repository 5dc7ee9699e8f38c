using System.Collections.Generic;
using GarvaFen;

/// <summary>
/// 物品选择列表
/// The option items of a usable bag item. A click on a cell goes to this grid's shared instance,
/// which keeps up to the needed number of selected indices: a click on a selected cell deselects
/// it, and a click once the selection is full replaces the earliest choice.
/// </summary>
public class WCGGGUIWndBagSelectItemGrid :
    _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoBagSelectItemGridItem, WCGGGUIMonoBagSelectItemGrid, WCGGGUIWndBagSelectItemGridItem>
{
    private static WCGGGUIWndBagSelectItemGrid _g_instance = null;

    /// <summary>
    /// The grid of the select window, set when that window builds it.
    /// </summary>
    public static WCGGGUIWndBagSelectItemGrid instance
    {
        get { return _g_instance; }
    }

    private List<WCGGGUIWndBagSelectItemGridItem> _m_lItemList = new List<WCGGGUIWndBagSelectItemGridItem>();
    private List<int> _m_lSelectedIndexList = new List<int>();
    private int _m_iNeedSelectNum = 0;

    public WCGGGUIWndBagSelectItemGrid(WCGGGUIMonoBagSelectItemGrid _containerMono)
        : base(_containerMono)
    {
        _g_instance = this;
    }

    /// <summary>
    /// 选中的索引列表
    /// </summary>
    public List<int> SelectedIndexList
    {
        get { return _m_lSelectedIndexList; }
    }

    protected override WCGGGUIWndBagSelectItemGridItem _createItemWnd(WCGGGUIMonoBagSelectItemGridItem _itemMono)
    {
        return new WCGGGUIWndBagSelectItemGridItem(_itemMono);
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        _m_lItemList.Clear();
        _m_lSelectedIndexList.Clear();
    }

    protected override void _onDiscard()
    {
        _m_lItemList.Clear();
        _m_lSelectedIndexList.Clear();
        if (_g_instance == this)
        {
            _g_instance = null;
        }
    }

    protected override void _onWndInitDone()
    {
    }

    /// <summary>
    /// 刷新列表: one cell per option, none selected.
    /// </summary>
    public void refreshWindow(List<WCGGoodsPriceInfoObj> _uniformIdToNumList, int _needSelectNum)
    {
        clearAll();
        _m_lItemList.Clear();
        _m_lSelectedIndexList.Clear();
        _m_iNeedSelectNum = _needSelectNum;

        if (null == _uniformIdToNumList)
        {
            return;
        }

        WCGGGUIWndBagSelectItemGridItem item = null;
        for (int i = 0; i < _uniformIdToNumList.Count; i++)
        {
            item = addItemWnd();
            if (null == item)
            {
                continue;
            }
            item.Index = i;
            item.setItem(_uniformIdToNumList[i]);
            item.setSelected(false);
            _m_lItemList.Add(item);
        }
    }

    /// <summary>
    /// 切换选中状态
    /// </summary>
    public void chgIndex(int _index)
    {
        WCGGGUIWndBagSelectItemGridItem item = _getItem(_index);
        if (null == item)
        {
            return;
        }

        if (_m_lSelectedIndexList.Contains(_index))
        {
            _m_lSelectedIndexList.Remove(_index);
            item.setSelected(false);
        }
        else
        {
            if (_m_iNeedSelectNum <= 0)
            {
                return;
            }
            if (_m_lSelectedIndexList.Count >= _m_iNeedSelectNum)
            {
                WCGGGUIWndBagSelectItemGridItem oldItem = _getItem(_m_lSelectedIndexList[0]);
                if (null != oldItem)
                {
                    oldItem.setSelected(false);
                }
                _m_lSelectedIndexList.RemoveAt(0);
            }
            _m_lSelectedIndexList.Add(_index);
            item.setSelected(true);
        }

        WCGGGUIWndBagSelectItem.instance.ShowBtnConfirm(_m_lSelectedIndexList.Count, _m_iNeedSelectNum);
    }

    private WCGGGUIWndBagSelectItemGridItem _getItem(int _index)
    {
        for (int i = 0; i < _m_lItemList.Count; i++)
        {
            if (_m_lItemList[i].Index == _index)
            {
                return _m_lItemList[i];
            }
        }
        return null;
    }
}
