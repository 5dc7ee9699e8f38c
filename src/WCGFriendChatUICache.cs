/*
 * Pools friend chat list items through the generic UI cache base, which is given the minimum and
 * maximum pool sizes and calls back here to create, reset and discard them. New entries are cloned
 * from the template under the stored parent and, unlike the clock tip pool, are shown at once. A
 * reset moves the item back under that parent at the origin and hides it.
 */
using UnityEngine;
using GarvaFen;

/// <summary>
/// 好友聊天控件缓存
/// </summary>
public class WCGFriendChatUICache : _AALUICacheController<WCGGGUIWndFriendChatItem, WCGGGUIMonoFriendChatItem>
{
    /// <summary>
    /// 缓存项父物体
    /// </summary>
    private Transform _m_tParentTrans;

    public WCGFriendChatUICache(Transform _trans, int _minCount, int _maxCount)
        : base(_minCount, _maxCount)
    {
        if (null != _trans)
        {
            _m_tParentTrans = _trans;
        }
    }

    /// <summary>
    /// A missing template or a failed clone yields null rather than an entry.
    /// </summary>
    protected override WCGGGUIWndFriendChatItem _createItem(WCGGGUIMonoFriendChatItem _template)
    {
        if (null == _template)
        {
            return null;
        }

        //  克隆对象
        WCGGGUIMonoFriendChatItem clone = GameObject.Instantiate(_template);
        if (null == clone)
        {
            return null;
        }

        clone.transform.SetParent(_m_tParentTrans);
        clone.transform.localPosition = Vector3.zero;
        clone.transform.localScale = Vector3.one;

        //  构建控制器
        WCGGGUIWndFriendChatItem ret = new WCGGGUIWndFriendChatItem(clone);
        if (null == ret)
        {
            ALCommon.releaseGameObj(clone);
            return null;
        }

        ret.showWnd();

        return ret;
    }

    protected override string _warningTxt
    {
        get
        {
            return "WCGFriendChatUICache";
        }
    }

    protected override void _discardItem(WCGGGUIWndFriendChatItem _item)
    {
        if (_item != null)
        {
            _item.discard();
        }
    }

    protected override void _onInit(WCGGGUIMonoFriendChatItem _template)
    {
    }

    /// <summary>
    /// Reparenting comes before hiding, so an item placed elsewhere in the layout while in use
    /// returns to the pool's parent at the origin. An item without a view is left untouched.
    /// </summary>
    protected override void _resetItem(WCGGGUIWndFriendChatItem _item)
    {
        if (_item != null && _item.wnd != null)
        {
            _item.wnd.transform.SetParent(_m_tParentTrans);
            _item.wnd.transform.localPosition = Vector3.zero;
            _item.hideWnd();
        }
    }
}
