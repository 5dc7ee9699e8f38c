/*
 * Wraps the WCGGGUIWndGetItem window in a scene and adds a small record describing one item to
 * display. Entering loads the window and marks the scene inited once it is loaded; the inited hook
 * shows it. The EnterScene overloads enter the scene and queue a refresh with either one uniform
 * object and count or a gain-item message.
 */
using UnityEngine;
using ZALSALIO.p003_NormalOp;

public class WCGGGUIAddSceneGetItem : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneGetItem>
{
    #region scene
    protected override void _onEnterScene()
    {
        WCGGGUIWndGetItem.instance.load(setSceneInited);
    }
    protected override void _onQuitScene()
    {
        WCGGGUIWndGetItem.instance.discard();
    }
    protected override void _onSceneInited()
    {
        WCGGGUIWndGetItem.instance.showWnd();
    }
    #endregion
    /// <summary>
    /// The content is captured in a closure registered with regInitDelegate, so the refresh waits
    /// until the window load has finished and the scene is inited.
    /// </summary>
    public void EnterScene(WCGSOUniformRefObj _uniform, int _num)
    {
        enterScene();
        regInitDelegate(() =>
        {
            WCGGGUIWndGetItem.instance.refreshWnd(_uniform, _num);
        });
    }
    public void EnterScene(ZALSALIO_003_052_OnGainItemList _msg)
    {
        enterScene();
        regInitDelegate(() =>
        {
            WCGGGUIWndGetItem.instance.refreshWnd(_msg);
        });
    }
}
/// <summary>
/// Holds an item, an optional item it converts into, and a flag a caller sets once the item has
/// been displayed; isTranslate is true exactly when a target item exists.
/// </summary>
public class WCGItemShowInfo
{
    private ItemData _m_idItem;
    private ItemData _m_idToItem;
    private bool _m_bIsShowDone;

    public WCGItemShowInfo(ItemData _item, ItemData _toItem = null)
    {
        _m_idItem = _item;
        _m_idToItem = _toItem;
        _m_bIsShowDone = false;
    }
    public WCGItemShowInfo(Common.ZALSALIO_UniformItem _data)
    {
        _m_idItem = new ItemData(_data.getUniformId(), _data.getCount());
        _m_idToItem = null;
        _m_bIsShowDone = false;
    }
    /// <summary>
    /// Builds the source item from the uniform item data and the target item from the given id and
    /// count, so isTranslate is true.
    /// </summary>
    public WCGItemShowInfo(Common.ZALSALIO_UniformItem _data, long _uniformId, long _count)
    {
        _m_idItem = new ItemData(_data.getUniformId(), _data.getCount());
        _m_idToItem = new ItemData(_uniformId, _count);
        _m_bIsShowDone = false;
    }

    #region property
    public bool isShowDone { get { return _m_bIsShowDone; } }
    public ItemData item { get { return _m_idItem; } }
    public ItemData toItem { get { return _m_idToItem; } }
    /// <summary>
    /// True when the item turns into another one (a card that comes as chips).
    /// </summary>
    public bool isTranslate { get { return null != _m_idToItem; } }
    #endregion
    public void setShowDone()
    {
        _m_bIsShowDone = true;
    }
}
