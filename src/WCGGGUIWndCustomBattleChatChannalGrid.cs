/*
 * Container of channel buttons that reuses its item windows by position. refreshChatChannalGrid
 * relabels existing items, creates missing ones and removes surplus ones from the end. Each item's
 * click is forwarded to whatever handler is set on ClickChatChannalBtn at click time. The item
 * list exists only between init and discard, so a refresh outside that span has no list to use.
 */
using System.Collections.Generic;

public class WCGGGUIWndCustomBattleChatChannalGrid : GarvaFen._ATALUGUISubWndBasicContainer<WCGGGUIMonoCustomBattleChatChannalGridItem, WCGGGUIMonoCustomBattleChatChannalGrid, WCGGGUIWndCustomBattleChatChannalGridItem>
{
    public WCGGGUIWndCustomBattleChatChannalGrid(WCGGGUIMonoCustomBattleChatChannalGrid _containerMono) : base(_containerMono)
    {
        _m_dClickChatChannalBtn = null;
    }

    public System.Action<EWCGChatType> ClickChatChannalBtn
    {
        get
        {
            return _m_dClickChatChannalBtn;
        }
        set
        {
            _m_dClickChatChannalBtn = value;
        }
    }

    protected override WCGGGUIWndCustomBattleChatChannalGridItem _createItemWnd(WCGGGUIMonoCustomBattleChatChannalGridItem _itemMono)
    {
        return new WCGGGUIWndCustomBattleChatChannalGridItem(_itemMono);
    }

    protected override void _onDiscard()
    {
        _m_lItemList = null;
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
        _m_lItemList = new List<WCGGGUIWndCustomBattleChatChannalGridItem>();
    }

    /// <summary>
    /// Reads the field at click time, so replacing ClickChatChannalBtn after items exist still
    /// takes effect.
    /// </summary>
    private void _onClickChatChannalBtn(EWCGChatType _channal)
    {
        if(null != _m_dClickChatChannalBtn)
        {
            _m_dClickChatChannalBtn(_channal);
        }
    }

    public void refreshChatChannalGrid(List<EWCGChatType> _list)
    {
        EWCGChatType _info = EWCGChatType.ROOM;
        WCGGGUIWndCustomBattleChatChannalGridItem _itemWnd = null;
        for (int i = 0; i < _list.Count; i ++)
        {
            _info = _list[i];
            if (i >= _m_lItemList.Count)
            {
                _itemWnd = addItemWnd();
                if (_itemWnd == null)
                {
                    continue;
                }
                // Subscribed only when an item is created, so reused items never get the handler
                // twice.
                _itemWnd.ClickChatChannalBtn += _onClickChatChannalBtn;
                _m_lItemList.Add(_itemWnd);
            }
            else
            {
                _itemWnd = _m_lItemList[i];
            }
            _itemWnd.refreshChatChannalInfo(_info);
        }
        // Example: 3 items and a 2-entry list refreshes items 0 and 1, then removes item 2.
        for (int i = _m_lItemList.Count - 1; i >= _list.Count; i--)
        {
            _itemWnd = _m_lItemList[i];
            removeItemWnd(_itemWnd);
            _m_lItemList.Remove(_itemWnd);
        }
    }

    #region 数据
    private List<WCGGGUIWndCustomBattleChatChannalGridItem> _m_lItemList = null;

    private System.Action<EWCGChatType> _m_dClickChatChannalBtn = null;
    #endregion
}
