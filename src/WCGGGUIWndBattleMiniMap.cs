/*
 * Puts the battle's world onto a rectangular minimap and back. World X and Z positions between two
 * reference corners are mapped linearly into the raw image's local rectangle, and points clicked
 * or dragged there are mapped back and used to move the battle camera. _onWndInitDone must run
 * first: it builds the pools for icons, notices, remarks and trigger tips, reads the corners and
 * window size, and subscribes to battle triggers. _onDiscard releases all of these. Shown items
 * are popped from their pool and pushed back by delayed tasks. Trigger tips and notices that jump
 * are also tracked in lists, so a click can snap onto them.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class WCGGGUIWndBattleMiniMap : _ATALBasicUISubWnd<WCGGGUIMonoBattleMiniMap>
{
    /// <summary>
    /// Last camera yaw applied to the window, in degrees. RotationMiniMapWnd compares against it so
    /// that an unchanged yaw costs nothing.
    /// </summary>
    private float       _m_fMainCameraRotationSize      = 0f;   // 摄像机旋转幅度
    /// <summary>
    /// Uniform scale that keeps the rotated window inside its unrotated footprint. It is recomputed
    /// on every yaw change.
    /// </summary>
    private float       _m_fMiniMapWndRatio             = 1f;   // 地图窗体长宽比例

    private WCGGuiWndTexture _m_wMiniMapTexture         = null; // 小地图贴图
    /// <summary>
    /// Rect of the player's own view box. It stays null when visualBoxGo is absent, and the size,
    /// rotation and teammate methods then do nothing.
    /// </summary>
    private RectTransform _m_rVisualSpriteRectTransform = null;
    private float       _m_fVisualSpriteWidth           = 0f;   // 可视区域宽度
    private float       _m_fVisualSpriteHeight          = 0f;   // 可视区域高度
    /// <summary>
    /// World position last tied to the view box. SetViewWorldPos moves the camera by the difference
    /// from this value, so SetBattleMiniMapVisualBoxPosV3 must keep it current.
    /// </summary>
    private Vector3     _m_vVisualSpriteCurPos          = Vector3.zero;

    private Dictionary<EWCGMiniMapIconType, WCGBattleMiniMapIconCache>  _m_dMiniMapIconCacheDic = null; // 小地图上的Icon图标
    private WCGBattleTriggerTipCache                                    _m_BattleTriggerTipCache = null; // 战斗触发器提示缓存
    private List<WCGGGUIWndBattleTriggerTip>                            _m_lBattleTriggerTipList = null; // 战斗触发器提示列表

    private Dictionary<EWCGMiniMapNoticeType, WCGBattleMiniMapNoticeCache>  _m_dMiniMapNoticeUICacheDic = null; // 小地图通知缓存
    private Dictionary<EWCGMapRemark, WCGBattleMiniMapRemarkCache> _m_dMapRemarkUICacheDic = null;              // 小地图标记缓存
    /// <summary>
    /// Holds only the notices that jump. CheckClickPositionIsTipRegion searches it, and
    /// _pushMiniMapNoticeBack removes from it.
    /// </summary>
    private List<WCGGGUIWndBattleMiniMapNotice>                                             _m_lMiniMapNoticeList = null; // 小地图通知Icon列表

    private float       _m_fMiniMapWndWidth             = 0f;   // 小地图窗体宽度
    private float       _m_fMiniMapWndHeight            = 0f;   // 小地图窗体高度

    /// <summary>
    /// The world corners are pos_a and pos_b of the map reference, using their x and z. The "Y"
    /// fields here therefore hold world z.
    /// </summary>
    private float       _m_fMapAx                       = 0f;   // 地图A区域X值
    private float       _m_fMapAy                       = 0f;   // 地图A区域Y值
    private float       _m_fMapBx                       = 0f;   // 地图B区域X值
    private float       _m_fMapBy                       = 0f;   // 地图B区域Y值
    private float       _m_fMapBx_MapAx                 = 0f;   // 地图B区域X值减地图A区域X值
    private float       _m_fMapBy_MapAy                 = 0f;   // 地图B区域Y值减地图A区域Y值

    /// <summary>
    /// Minimap corners are centred on the raw image's local origin, the same space that
    /// ScreenPointToLocalPointInRectangle returns points in.
    /// </summary>
    private float       _m_fMiniMapAx                   = 0f;   // 小地图A区域X值
    private float       _m_fMiniMapAy                   = 0f;   // 小地图A区域Y值
    private float       _m_fMiniMapBx                   = 0f;   // 小地图B区域X值
    private float       _m_fMiniMapBy                   = 0f;   // 小地图B区域Y值
    private float       _m_fMiniMapBx_MiniMapAx         = 0f;   // 小地图B区域X值减小地图A区域X值
    private float       _m_fMiniMapBy_MiniMapAy         = 0f;   // 小地图B区域Y值减小地图A区域Y值
    /// <summary>
    /// Window world rotation captured at init. setMapItemWndEulerAngles copies it onto items so
    /// they ignore the yaw the window has at that moment.
    /// </summary>
    private Vector3 _m_vWndEulerAngles                      = Vector3.zero; // 小地图UI旋转
    /// <summary>
    /// 1 means not zoomed. setScale stores the zoom factor here before applying it.
    /// </summary>
    private float   _m_fScale                               = 1f;
    /// <summary>
    /// Receives the screen position of a press on the minimap or view box. Init resets it to null,
    /// so it must be assigned after _onWndInitDone.
    /// </summary>
    public System.Action<Vector2> onClickMiniMapWnd = null;
    /// <summary>
    /// While set, switchMiniMapView ignores clicks and drags. Icons, notices and tips are
    /// unaffected.
    /// </summary>
    private bool    _m_bLockOperation                       = false;
    /// <summary>
    /// One cloned view box per teammate group id. Each is created on first use and then reused.
    /// </summary>
    private Dictionary<int, RectTransform> _m_dTeamMateViewBoxDic = new Dictionary<int, RectTransform>(); // 队友视野框
    public WCGGGUIWndBattleMiniMap(WCGGGUIMonoBattleMiniMap _wnd) : base(_wnd)
    {

    }

    /// <summary>
    /// Write-only. Init clears the lock again, so a lock set before init does not survive.
    /// </summary>
    public bool LockOperation
    {
        set { _m_bLockOperation = value; }
    }

    /// <summary>
    /// Tears down in the reverse of init order. Each pool is discarded, then the field is nulled so
    /// that later lookups see null. The trigger handler is removed only if the battle stage still
    /// exists.
    /// </summary>
    protected override void _onDiscard()
    {
        if (_m_wMiniMapTexture != null)
        {
            _m_wMiniMapTexture.discard();
        }
        _m_wMiniMapTexture = null;

        if (null != _m_dMiniMapIconCacheDic)
        {
            _discardMiniMapIconDicItem(_m_dMiniMapIconCacheDic);
        }
        _m_dMiniMapIconCacheDic = null;

        if (null != _m_dMiniMapNoticeUICacheDic)
        {
            _discardDicItem(_m_dMiniMapNoticeUICacheDic);
        }
        _m_dMiniMapNoticeUICacheDic = null;

        if (null != _m_dMapRemarkUICacheDic)
        {
            _discardRemarkDicItem(_m_dMapRemarkUICacheDic);
        }
        _m_dMapRemarkUICacheDic = null;
        if (_m_BattleTriggerTipCache != null)
        {
            _m_BattleTriggerTipCache.discard();
        }
        _m_BattleTriggerTipCache = null;
        _m_rVisualSpriteRectTransform = null;
        _m_dTeamMateViewBoxDic.Clear();

        onClickMiniMapWnd       = null;
        _m_lMiniMapNoticeList   = null;
        _m_lBattleTriggerTipList = null;
        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.BattleMgr.BattleTrigger.onBattleTrigger -= _onBattleTrigger;
        }
    }

    /// <summary>
    /// Unregisters the minimap from the field-of-view manager while hidden. _onShowWnd registers it
    /// again.
    /// </summary>
    protected override void _onHideWnd()
    {
        WCGFieldOfViewMgr.instance.UnregMiniMap();
    }

    /// <summary>
    /// Frees the texture and forgets the tracked tips and notices, so clicks no longer snap to
    /// them. Their delayed tasks still return them to the pools, because the push-back methods
    /// check list membership first.
    /// </summary>
    protected override void _onReset()
    {
        if (_m_wMiniMapTexture != null)
        {
            _m_wMiniMapTexture.discardTexture();
        }
        if (null != _m_lBattleTriggerTipList)
        {
            _m_lBattleTriggerTipList.Clear();
        }
        if (null != _m_lMiniMapNoticeList)
        {
            _m_lMiniMapNoticeList.Clear();
        }
    }

    /// <summary>
    /// Registers the mask with the field-of-view manager each time the window is shown.
    /// </summary>
    protected override void _onShowWnd()
    {
        WCGFieldOfViewMgr.instance.RegMiniMap(wnd.miniMapMask);
    }

    /// <summary>
    /// Builds all runtime state from the window's serialized lists. The map span and window span
    /// computed here are the divisors used by every coordinate conversion, so pos_a and pos_b must
    /// differ on both x and z.
    /// </summary>
    protected override void _onWndInitDone()
    {
        // The dictionaries are created before the null-window check, so lookups and discard still
        // find empty dictionaries if init returns early.
        _m_dMiniMapNoticeUICacheDic = new Dictionary<EWCGMiniMapNoticeType, WCGBattleMiniMapNoticeCache>();
        _m_dMiniMapIconCacheDic = new Dictionary<EWCGMiniMapIconType, WCGBattleMiniMapIconCache>();
        _m_dMapRemarkUICacheDic = new Dictionary<EWCGMapRemark, WCGBattleMiniMapRemarkCache>();
        if (null == wnd)
        {
            return;
        }

        _m_fScale = 1f;
        // Captured once. Later yaw changes do not update this value.
        _m_vWndEulerAngles = new Vector3(wnd.transform.eulerAngles.x, wnd.transform.eulerAngles.y, wnd.transform.eulerAngles.z); ;
        if (null != wnd.miniMapRawImage)
        {
            _m_wMiniMapTexture = new WCGGuiWndTexture(wnd.miniMapRawImage);
           
            // Presses and all three drag phases share handlers on both the raw image and the view
            // box. A drag starting on either one therefore moves the camera the same way.
            ALUGUICommon.combineBtnPress(wnd.miniMapRawImage.gameObject, ClickMiniMapWnd);
            ALUGUICommon.combineBeginDrag(wnd.miniMapRawImage.gameObject, DragBeginMiniMapWnd);
            ALUGUICommon.combineDrag(wnd.miniMapRawImage.gameObject, DragMiniMapWnd);
			ALUGUICommon.combineEndDrag(wnd.miniMapRawImage.gameObject, DragEndMiniMapWnd);
        }

        if (null != wnd.visualBoxGo)
        {
            _m_rVisualSpriteRectTransform = wnd.visualBoxGo.GetComponent<RectTransform>();
            _m_fVisualSpriteWidth = _m_rVisualSpriteRectTransform.rect.width;
            _m_fVisualSpriteHeight = _m_rVisualSpriteRectTransform.rect.height;
            ALUGUICommon.combineBeginDrag(wnd.visualBoxGo.gameObject, DragBeginMiniMapWnd);
            ALUGUICommon.combineDrag(wnd.visualBoxGo.gameObject, DragMiniMapWnd);
            ALUGUICommon.combineEndDrag(wnd.visualBoxGo.gameObject, DragEndMiniMapWnd);
            ALUGUICommon.combineBtnPress(wnd.visualBoxGo.gameObject, ClickMiniMapWnd);
        }

        if (wnd.iconList != null)
        {
            for (int i = 0; i < wnd.iconList.Count; i++)
            {
                if (wnd.iconList == null || null == wnd.iconList[i])
                {
                    continue;
                }
                GameObject _iconParent = null;
                // Buildings of the three sizes and heroes get their own parents, and every other
                // icon type goes under iconParent. The sibling parents decide which layer draws
                // over which.
                if (wnd.iconList[i].iconType == EWCGMiniMapIconType.BUILDING_MINI || wnd.iconList[i].iconType == EWCGMiniMapIconType.BUILDING_MID || wnd.iconList[i].iconType == EWCGMiniMapIconType.BUILDING_BIG)
                {
                    _iconParent = wnd.iconBuildParent;
                }
                else if (wnd.iconList[i].iconType == EWCGMiniMapIconType.HERO)
                {
                    _iconParent = wnd.iconHeroParent;
                }
                else
                {
                    _iconParent = wnd.iconParent;
                }
                WCGBattleMiniMapIconCache _iconCache = new WCGBattleMiniMapIconCache(_iconParent, wnd.iconList[i].min_cache_count, wnd.iconList[i].max_cache_count);
                _iconCache.init(wnd.iconList[i]);

                // A repeated icon type is logged. Only the first cache is kept, and the later one
                // is built but not stored.
                if (_m_dMiniMapIconCacheDic.ContainsKey(wnd.iconList[i].iconType))
                {
                    Debug.LogError("Multiple Icon Type: " + wnd.iconList[i].iconType);
                }
                else
                {
                    _m_dMiniMapIconCacheDic.Add(wnd.iconList[i].iconType, _iconCache);
                }
            }
        }

        if (wnd.miniMapNoticeList != null)
        {
            WCGBattleMiniMapNoticeCache _Cache = null;
            MiniMapNoticeItem _Obj = null;
            GameObject _parent = null;
            for (int i = 0; i < wnd.miniMapNoticeList.Count; i++)
            {
                _Obj = wnd.miniMapNoticeList[i];
                if (_Obj == null)
                {
                    continue;
                }
                // A visible notice goes under noticeParentGo. Otherwise it shares iconParent with
                // the icons.
                _parent = _Obj.isVisible ? wnd.noticeParentGo : wnd.iconParent;
                _Cache = new WCGBattleMiniMapNoticeCache(_parent, _Obj.min_cache_count, _Obj.max_cache_count);
                _Cache.init(_Obj.noticeMono);
                // Dictionary.Add throws if two entries share a noticeType. The same holds for
                // remarkType below.
                _m_dMiniMapNoticeUICacheDic.Add(_Obj.noticeType, _Cache);
            }
        }

        if (wnd.remarkList != null)
        {
            WCGBattleMiniMapRemarkCache _cache = null;
            MiniMapRemarkItem _markItem = null;
            for (int i = 0; i < wnd.remarkList.Count; i++)
            {
                _markItem = wnd.remarkList[i];
                if (_markItem == null)
                {
                    continue;
                }
                // Remark pools use fixed sizes of 1 and 5 instead of per-entry counts.
                _cache = new WCGBattleMiniMapRemarkCache(wnd.remarkParentGo, 1, 5);
                _cache.init(_markItem.remarkMono);
                _m_dMapRemarkUICacheDic.Add(_markItem.remarkType, _cache);
            }
        }

        if (null != wnd.battleTriggerTip)
        {
            // The trigger tip pool is parented to the window itself, with counts 50 and 100.
            _m_BattleTriggerTipCache = new WCGBattleTriggerTipCache(wnd, 50, 100);
            _m_BattleTriggerTipCache.init(wnd.battleTriggerTip);
        }

        WCGMapRefObj _refObj = _AWCGGStageBattle.instance.BattleMgr.MapRef;
        if (null != _refObj)
        {
            _m_fMapAx = _refObj.pos_a.x; // 地图A区域X值初始化
            _m_fMapAy = _refObj.pos_a.z; // 地图A区域Y值初始化
            _m_fMapBx = _refObj.pos_b.x; // 地图B区域X值初始化
            _m_fMapBy = _refObj.pos_b.z; // 地图B区域Y值初始化

            // Spans cached once. For example, pos_a.x = 0 and pos_b.x = 100 give a span of 100.
            _m_fMapBx_MapAx = _m_fMapBx - _m_fMapAx;    // 地图B区域X值减地图A区域X值
            _m_fMapBy_MapAy = _m_fMapBy - _m_fMapAy;    // 地图B区域Y值减地图A区域Y值
            SetBattleMiniMapRawImage(_refObj.minimap);
        }

        RectTransform _rectTransform = wnd.miniMapRawImage.rectTransform;
        if (null != _rectTransform)
        {
            _m_fMiniMapWndWidth     = _rectTransform.rect.width;    // 小地图窗体宽度初始化
            _m_fMiniMapWndHeight    = _rectTransform.rect.height;   // 小地图窗体高度初始化

            // For a 200×200 image, A = (-100,-100), B = (100,100) and both spans are 200.
            _m_fMiniMapAx = -_m_fMiniMapWndWidth / 2;   // 小地图A区域X值初始化
            _m_fMiniMapAy = -_m_fMiniMapWndHeight / 2;   // 小地图A区域Y值初始化
            _m_fMiniMapBx = _m_fMiniMapWndWidth / 2;   // 小地图B区域X值初始化
            _m_fMiniMapBy = _m_fMiniMapWndHeight / 2;   // 小地图B区域Y值初始化

            _m_fMiniMapBx_MiniMapAx = _m_fMiniMapBx - _m_fMiniMapAx;    // 小地图B区域X值减小地图A区域X值
            _m_fMiniMapBy_MiniMapAy = _m_fMiniMapBy - _m_fMiniMapAy;    // 小地图B区域Y值减小地图A区域Y值
        }
        onClickMiniMapWnd = null;
        // Paired with the removal in _onDiscard. Each trigger shows a tip at its mapped position.
        _AWCGGStageBattle.instance.BattleMgr.BattleTrigger.onBattleTrigger += _onBattleTrigger;

        // Applies the unzoomed scale of 1 to parentGo.
        _setScale(_m_fScale);
        _m_bLockOperation = false;
    }

    //--------------------------------------------------------------------------------------
    private void _discardDicItem(Dictionary<EWCGMiniMapNoticeType, WCGBattleMiniMapNoticeCache> _dic)
    {
        // Discards every non-null notice pool, then empties the dictionary so that no discarded
        // pool can be fetched again.
        foreach (WCGBattleMiniMapNoticeCache wnd in _dic.Values)
        {
            if (wnd != null)
            {
                wnd.discard();
            }
        }
        _dic.Clear();
    }

    /// <summary>
    /// Same pattern for the icon pools.
    /// </summary>
    private void _discardMiniMapIconDicItem(Dictionary<EWCGMiniMapIconType, WCGBattleMiniMapIconCache> _dic)
    {
        foreach (WCGBattleMiniMapIconCache wnd in _dic.Values)
        {
            if (wnd != null)
            {
                wnd.discard();
            }
        }
        _dic.Clear();
    }

    /// <summary>
    /// Same pattern for the remark pools.
    /// </summary>
    private void _discardRemarkDicItem(Dictionary<EWCGMapRemark, WCGBattleMiniMapRemarkCache> _dic)
    {
        foreach (WCGBattleMiniMapRemarkCache wnd in _dic.Values)
        {
            if (wnd != null)
            {
                wnd.discard();
            }
        }
        _dic.Clear();
    }

    #region 小地图通知相关逻辑
    /// <summary>
    /// Pops a notice of the given type. An unknown type is logged and gives null, and popItem may
    /// also yield null, which callers check.
    /// </summary>
    private WCGGGUIWndBattleMiniMapNotice _getMiniMapNotice(EWCGMiniMapNoticeType _noticeType)
    {
        if (null == _m_dMiniMapNoticeUICacheDic)
        {
            return null;
        }
        if (!_m_dMiniMapNoticeUICacheDic.ContainsKey(_noticeType))
        {
            Debug.LogError("Do not have NoticeMono for Type: " + _noticeType);
            return null;
        }
        return _m_dMiniMapNoticeUICacheDic[_noticeType].popItem();
    }

    /// <summary>
    /// Null when no pool exists for the type. Both popping and pushing back use this lookup.
    /// </summary>
    private WCGBattleMiniMapRemarkCache _getMiniMapRemarkCache(EWCGMapRemark _remarkType)
    {
        WCGBattleMiniMapRemarkCache _cache = null;
        _m_dMapRemarkUICacheDic.TryGetValue(_remarkType, out _cache);
        return _cache;
    }

    /// <summary>
    /// Unlike notices, a missing remark type gives null without logging.
    /// </summary>
    private WCGGGUIWndBattleMiniMapRemark _getMiniMapRemark(EWCGMapRemark _remarkType)
    {
        if (null == _m_dMapRemarkUICacheDic || _m_dMapRemarkUICacheDic.Count == 0)
        {
            return null;
        }
        WCGBattleMiniMapRemarkCache _cache = _getMiniMapRemarkCache(_remarkType);
        if (_cache != null)
        {
            return _cache.popItem();
        }
        return null;
    }

    private void _pushMiniMapRemarkBack(WCGGGUIWndBattleMiniMapRemark _miniMapRemarkItem)
    {
        if (_miniMapRemarkItem == null || null == _m_dMapRemarkUICacheDic)
        {
            return;
        }
        // The pool is found through the item's own remarkType, so an item goes back to the pool it
        // came from.
        WCGBattleMiniMapRemarkCache _cache = _getMiniMapRemarkCache(_miniMapRemarkItem.wnd.remarkType);
        if (_cache != null)
        {
            _cache.pushBackCacheItem(_miniMapRemarkItem);
        }
    }
    /// <summary>
    /// Shows a pooled notice at a world position for autoCloseDelayTime.
    /// </summary>
    public void showMiniMapNotice(Vector3 _worldPos, EWCGMiniMapNoticeType _noticeType)
    {
        WCGGGUIWndBattleMiniMapNotice notice = _getMiniMapNotice(_noticeType);
        if (null == notice)
        {
            return;
        }
        // Created lazily, since _onDiscard nulls the list while a notice could still be shown
        // afterwards.
        if (null == _m_lMiniMapNoticeList)
        {
            _m_lMiniMapNoticeList = new List<WCGGGUIWndBattleMiniMapNotice>();
        }

        // Only jumping notices become click targets for snapping.
        if (notice.getIsJump())
        {
            _m_lMiniMapNoticeList.Add(notice);
        }

        setMapItemWndEulerAngles(notice.go.transform);
        // Width and height of 0 clamp only the notice's centre to the window edge, not its whole
        // extent.
        Vector2 _pos = GetMiniMapPos(_worldPos, 0, 0);
        notice.setUIPositon(_pos);
        notice.animationPlay(true);
        // The flag is new for each show. When an item is pushed back early and reused, the older
        // delayed task sees its own flag already set and does nothing to the reused item.
        bool _noticePushed = false;
        System.Action<WCGGGUIWndBattleMiniMapNotice> _pushNoticeOnce = delegate(WCGGGUIWndBattleMiniMapNotice _item)
                                                {
                                                    if (_noticePushed) return;
                                                    _noticePushed = true;
                                                    _pushMiniMapNoticeBack(_item);
                                                };
        notice.PushTipItemDelegate = _pushNoticeOnce;
        ALUGUICommon.setUIObjScale(notice.wnd, 1.0f);
        // The item is handed back after autoCloseDelayTime. If it was already handed back through
        // PushTipItemDelegate, this task does nothing.
        ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(delegate() { _pushNoticeOnce(notice); }), notice.wnd.autoCloseDelayTime);

    }

    /// <summary>
    /// A remark has no once-guard. Its only push-back is the delayed task, after
    /// autoCloseDelayTime.
    /// </summary>
    public void showMiniMapRemark(Vector3 _worldPos, EWCGMapRemark _remarkType)
    {
        WCGGGUIWndBattleMiniMapRemark remarkItem = _getMiniMapRemark(_remarkType);
        if (null == remarkItem)
        {
            return;
        }

        setMapItemWndEulerAngles(remarkItem.go.transform);
        ALUGUICommon.setUIPos(remarkItem.go, GetMiniMapPos(_worldPos, 0, 0));
        ALUGUICommon.setUIObjScale(remarkItem.wnd, 1.0f);

        remarkItem.showAnimation();

        ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(delegate()
        {
            _pushMiniMapRemarkBack(remarkItem);
        }), remarkItem.wnd.autoCloseDelayTime);

    }

    /// <summary>
    /// Removes the notice from the click-target list, then returns it to the pool of its own
    /// noticeType. With an unknown type it is logged and is not pooled.
    /// </summary>
    private void _pushMiniMapNoticeBack(WCGGGUIWndBattleMiniMapNotice _miniMapNoticeItem)
    {
        if (null == _m_dMiniMapNoticeUICacheDic)
        {
            return;
        }
        if (_miniMapNoticeItem != null)
        {
            if (null != _m_lMiniMapNoticeList && _m_lMiniMapNoticeList.Contains(_miniMapNoticeItem))
            {
                _m_lMiniMapNoticeList.Remove(_miniMapNoticeItem);
            }
            if (!_m_dMiniMapNoticeUICacheDic.ContainsKey(_miniMapNoticeItem.wnd.noticeType))
            {
                Debug.LogError("Do not have MiniMapNoticeCache for Type: " + _miniMapNoticeItem.wnd.noticeType);
                return;
            }
            _m_dMiniMapNoticeUICacheDic[_miniMapNoticeItem.wnd.noticeType].pushBackCacheItem(_miniMapNoticeItem);
        }
    }

    #endregion

    //--------------------------------------------------------------------------------------
    private WCGBattleMiniMapIconCache GetMiniMapIconCache(WCGActorRefObj _actorRefobj)
    {
        // The pool is chosen by the actor's minimap_icon_type. An unconfigured type is logged and
        // gives null, so that actor has no icon.
        if (null == _m_dMiniMapIconCacheDic || null == _actorRefobj)
        {
            return null;
        }
        EWCGMiniMapIconType _key = _actorRefobj.minimap_icon_type;
        if (_m_dMiniMapIconCacheDic.ContainsKey(_key))
        {
            return _m_dMiniMapIconCacheDic[_key];
        }

        Debug.LogError("小地图Icon类型没有配置,导致小地图不显示该actor的Icon,类型:" + _key.ToString() + ",需要找策划配置");
        return null;
    }

    // 限制小地图坐标
    private Vector2 CheckMiniMapPos(Vector2 _miniMapPos, float _width, float _height)
    {
        // Keeps an item of the given size wholly inside the window. With Bx = 100 and width 20, x
        // is capped at 90. If the item is wider than the window, the lower bound is checked last
        // and wins. For a 200-wide window and width 300, x first becomes -50, then ends at 50.
        if (_miniMapPos.x > _m_fMiniMapBx - _width / 2)
        {
            _miniMapPos.x = _m_fMiniMapBx - _width / 2;
        }
        if (_miniMapPos.x < _m_fMiniMapAx + _width / 2)
        {
            _miniMapPos.x = _m_fMiniMapAx + _width / 2;
        }
        if (_miniMapPos.y > _m_fMiniMapBy - _height / 2)
        {
            _miniMapPos.y = _m_fMiniMapBy - _height / 2;
        }
        if (_miniMapPos.y < _m_fMiniMapAy + _height / 2)
        {
            _miniMapPos.y = _m_fMiniMapAy + _height / 2;
        }
        return _miniMapPos;
    }

    // MiniMapWnd围绕自身中点旋转
    public void RotationMiniMapWnd()
    {
        // Yaw from eulerAngles is in 0 to 360, so the % 90 and % 180 tests below see non-negative
        // values.
        float _eulerAngle = WCGCameraController.instance.cameraRotation.eulerAngles.y;
        // A yaw of exactly 0 returns only while nothing has been turned yet.
        if (_eulerAngle == 0 && _m_fMainCameraRotationSize == 0)
        {
            return;
        }

        // An unchanged yaw returns early, so calling this every frame only costs the comparison.
        if (_m_fMainCameraRotationSize == _eulerAngle)
        {
            return;
        }

        // The reset to 1 is what gives turns of 0 and 180 degrees their scale of 1.
        _m_fMiniMapWndRatio = 1.0f;
        _m_fMainCameraRotationSize = _eulerAngle;

        // The window rolls about Z by the yaw while keeping its X and Y angles.
        wnd.transform.eulerAngles = new Vector3(wnd.transform.eulerAngles.x, wnd.transform.eulerAngles.y, _m_fMainCameraRotationSize);
        if (null != _m_rVisualSpriteRectTransform)
        {
            // The view box is set to the opposite of the current yaw, replacing its previous angle.
            _m_rVisualSpriteRectTransform.localEulerAngles = new Vector3(_m_rVisualSpriteRectTransform.localEulerAngles.x, _m_rVisualSpriteRectTransform.localEulerAngles.y, -_m_fMainCameraRotationSize);
        }

        // Whole right-angle turns (0, 90, 180, 270 degrees) get their scale here and return:
        // 1 for 0 and 180, height/width for 90 and 270; the _rightAngle == 0 test that follows
        // can therefore never be true.
        float _rightAngle = _m_fMainCameraRotationSize%90;
        if (_rightAngle == 0)
        {
            if (_m_fMainCameraRotationSize % 180 != 0)
            {
                _m_fMiniMapWndRatio = _m_fMiniMapWndHeight / _m_fMiniMapWndWidth;
            }
            wnd.transform.localScale = new Vector3(_m_fMiniMapWndRatio, _m_fMiniMapWndRatio, 0);
            return;
        }

        // For angles that are not right angles, the scale makes the rotated rectangle fit its
        // original height. The scale is the height divided by the sine of (remainder + diagonal
        // angle), divided by the diagonal.
        float _diagonal = Mathf.Sqrt(_m_fMiniMapWndWidth * _m_fMiniMapWndWidth + _m_fMiniMapWndHeight * _m_fMiniMapWndHeight); // 长方形对角线
        if (_rightAngle == 0)
        {
            _m_fMiniMapWndRatio = _m_fMiniMapWndHeight / _m_fMiniMapWndWidth;
        }
        else
        {
            // Worked case for a 200×200 window at yaw 45. The diagonal is 282.84 and
            // asin(200/282.84) is 45°, so the angle becomes 90 and sin 90 is 1. The new height is
            // then 200, giving a ratio of 0.707. At yaw 30 the angle is 75°, the new height 207.06
            // and the ratio 0.732.
            float _sinValue = _m_fMiniMapWndHeight / _diagonal;
            _rightAngle += Mathf.Asin(_sinValue) * 180 / Mathf.PI;
            float _newHeight = _m_fMiniMapWndHeight / Mathf.Sin((_rightAngle) * Mathf.PI / 180);

            _m_fMiniMapWndRatio = _newHeight / _diagonal;  // 小地图窗体长宽比例
        }
        wnd.transform.localScale = new Vector3(_m_fMiniMapWndRatio, _m_fMiniMapWndRatio, 0);
    }



    // 通过引用取得小地图位置
    public Vector2 GetMiniMapPos(Vector3 _mapPos, float _width = 0, float _height = 0)
    {
        // Linear map of world (x,z) into window coordinates, then a clamp by item size. With A =
        // (0,0), B = (100,100) and a 200×200 window, world (25, y, 75) gives (25/100·200-100,
        // 75/100·200-100) = (-50, 50).
        Vector2 _miniMapPos = new Vector2(_m_fMiniMapAx, _m_fMiniMapAy);
        _miniMapPos.x = (_mapPos.x - _m_fMapAx) / _m_fMapBx_MapAx * _m_fMiniMapBx_MiniMapAx + _m_fMiniMapAx;
        _miniMapPos.y = (_mapPos.z - _m_fMapAy) / _m_fMapBy_MapAy * _m_fMiniMapBy_MiniMapAy + _m_fMiniMapAy;
        return CheckMiniMapPos(_miniMapPos, _width, _height);
    }

    // 通过引用取得小地图位置
    public Vector2 GetMiniMapPos(int _x, int _z, float _width = 0, float _height = 0)
    {
        // Same mapping as the Vector3 overload, for integer x and z such as the teammate view
        // centres.
        Vector2 _miniMapPos = new Vector2(_m_fMiniMapAx, _m_fMiniMapAy);
        _miniMapPos.x = (_x - _m_fMapAx) / _m_fMapBx_MapAx * _m_fMiniMapBx_MiniMapAx + _m_fMiniMapAx;
        _miniMapPos.y = (_z - _m_fMapAy) / _m_fMapBy_MapAy * _m_fMiniMapBy_MiniMapAy + _m_fMiniMapAy;
        return CheckMiniMapPos(_miniMapPos, _width, _height);
    }

    // 通过小地图位置取得世界位置
    private Vector3 GetWorldPos(Vector2 _miniMapPos)
    {
        // Inverse of GetMiniMapPos. In the 100-unit and 200-pixel example, local (-50, 50) gives
        // world (25, 0, 75). The result is then clamped into the pos_a to pos_b rectangle.
        Vector2 _worldPos = new Vector2(_m_fMapAx, _m_fMapAy);
        _worldPos.x = (_miniMapPos.x - _m_fMiniMapAx) / _m_fMiniMapBx_MiniMapAx * _m_fMapBx_MapAx + _m_fMapAx;
        _worldPos.y = (_miniMapPos.y - _m_fMiniMapAy) / _m_fMiniMapBy_MiniMapAy * _m_fMapBy_MapAy + _m_fMapAy;

        // Clamping lets a drag past the window edge pin the camera target to the map border. The
        // returned Vector3 has y = 0, and its z comes from the 2D y.
        if (_worldPos.x < _m_fMapAx)
        {
            _worldPos.x = _m_fMapAx;
        }
        if (_worldPos.y < _m_fMapAy)
        {
            _worldPos.y = _m_fMapAy;
        }
        if (_worldPos.x > _m_fMapBx)
        {
            _worldPos.x = _m_fMapBx;
        }
        if (_worldPos.y > _m_fMapBy)
        {
            _worldPos.y = _m_fMapBy;
        }

        return new Vector3(_worldPos.x, 0, _worldPos.y);
    }

    // 设置世界位置
    private void SetViewWorldPos(Vector2 _miniMapPos)
    {
        Vector3 _worldPos = GetWorldPos(_miniMapPos);
        // Moves the camera by the old position minus the new one. If the stored position is
        // (10,0,10) and the target is (30,0,20), MoveDelta gets (-20,0,-10). The target is then
        // stored, so the next drag step is relative to it.
        WCGSingleton<WCGBattleCameraControl>.instance.MoveDelta(_m_vVisualSpriteCurPos - _worldPos);
        _m_vVisualSpriteCurPos = _worldPos;
    }

    // 点击小地图
    private void ClickMiniMapWnd(bool _isDown, PointerEventData _pointerEventData)
    {
        // Only the press edge counts, and the handler never moves the camera itself. Whatever is
        // assigned to onClickMiniMapWnd decides what to do, for example by calling
        // switchMiniMapView.
        if (!_isDown || null == _pointerEventData)
        {
            return;
        }
        if (null != onClickMiniMapWnd)
        {
            onClickMiniMapWnd.Invoke(_pointerEventData.position);
        }
    }

    // 小地图视角转换
    public void switchMiniMapView(Vector2 _uiPos,bool _isClickEvent = false)
    {
        // A locked window drops the input entirely. The screen point goes through the full canvas
        // camera into the raw image's local rectangle, which is the space the minimap corners use.
        if (_m_bLockOperation)
        {
            return;
        }
        Vector2 _miniMapPos;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(wnd.miniMapRawImage.rectTransform,
                                                                    _uiPos,
                                                                    WCGSingleton<WCGGame>.instance.mainCamera.fullCanvas.worldCamera,
                                                                    out _miniMapPos);
        // Only clicks snap onto a trigger tip or notice. Drags pass the raw point through.
        if (_isClickEvent)
        {
            _miniMapPos = CheckClickPositionIsTipRegion(_miniMapPos);
        }

        SetViewWorldPos(_miniMapPos);
    }

    /// <summary>
    /// Screen position to world position with no lock check and no snapping, clamped like
    /// GetWorldPos.
    /// </summary>
    public Vector3 getBattleReamrkWorldPos(Vector2 _uiPos)
    {
        Vector2 _miniMapPos;
        RectTransformUtility.ScreenPointToLocalPointInRectangle(wnd.miniMapRawImage.rectTransform,
                                                                    _uiPos,
                                                                    WCGSingleton<WCGGame>.instance.mainCamera.fullCanvas.worldCamera,
                                                                    out _miniMapPos);
        return GetWorldPos(_miniMapPos);
    }

    // 开始拖动小地图
    private void DragBeginMiniMapWnd(Vector2 _position)
    {
        // Each drag phase re-centres the camera on the pointer. A single press or a full drag
        // therefore gives the same final view.
        switchMiniMapView(_position);
    }

    // 拖动小地图
    private void DragMiniMapWnd(Vector2 _position)
    {
        switchMiniMapView(_position);
    }

    // 结束拖动小地图
    private void DragEndMiniMapWnd(Vector2 _position)
    {
        switchMiniMapView(_position);
    }

    // 设置小地图贴图
    public void SetBattleMiniMapRawImage(WCGGTextureIndex _textureIndex)
    {
        // Ignored when the raw image is missing or when no texture index is given.
        if (_m_wMiniMapTexture != null && _textureIndex != null)
        {
            _m_wMiniMapTexture.setTexture(_textureIndex);
        }
    }

    // 设置小地图可视区域
    public void SetBattleMiniMapVisualBoxPosV3(Vector3 _worldPos)
    {
        // Called with the camera's world position so the next SetViewWorldPos delta starts from
        // it. The box is clamped by its own size, so it never sticks out of the window.
        _m_vVisualSpriteCurPos = _worldPos;
        ALUGUICommon.setUIPos(wnd.visualBoxGo, GetMiniMapPos(_worldPos, _m_fVisualSpriteWidth, _m_fVisualSpriteHeight));
    }

    /// <summary>
    /// A teammate's camera view: a copy of the own view box for each teammate group, at the centre
    /// the teammate sent and sized by its camera scale.
    /// </summary>
    public void onTeamMateViewChg(int _groupID, int _centerX, int _centerY, float _scale)
    {
        // Needs the player's own box, both as the template to clone and for its base size.
        if (null == wnd || null == _m_rVisualSpriteRectTransform)
        {
            return;
        }
        RectTransform _box = null;
        if (!_m_dTeamMateViewBoxDic.TryGetValue(_groupID, out _box))
        {
            _box = GameObject.Instantiate(wnd.visualBoxGo, wnd.visualBoxGo.transform.parent).GetComponent<RectTransform>();
            _m_dTeamMateViewBoxDic.Add(_groupID, _box);
        }
        // The size follows the player's current box. A 40×30 box with scale 1.5 gives 60×45, and
        // that size is also used to clamp the position.
        float _width = _m_fVisualSpriteWidth * _scale;
        float _height = _m_fVisualSpriteHeight * _scale;
        _box.sizeDelta = new Vector2(_width, _height);
        ALUGUICommon.setUIPos(_box, GetMiniMapPos(_centerX, _centerY, _width, _height));
    }

    // 设置小地图可视区域大小
    public void SetBattleMiniMapVisualBoxSize(float _width, float _height)
    {
        // Each dimension is capped at the window size. The capped values also drive the clamp in
        // SetBattleMiniMapVisualBoxPosV3.
        if (null == _m_rVisualSpriteRectTransform)
        {
            return;
        }
        if (_width > _m_fMiniMapWndWidth)
        {
            _m_fVisualSpriteWidth = _m_fMiniMapWndWidth;
        }
        else
        {
            _m_fVisualSpriteWidth = _width;
        }

        if (_height > _m_fMiniMapWndHeight)
        {
            _m_fVisualSpriteHeight = _m_fMiniMapWndHeight;
        }
        else
        {
            _m_fVisualSpriteHeight = _height;
        }
        _m_rVisualSpriteRectTransform.sizeDelta = new Vector2(_m_fVisualSpriteWidth, _m_fVisualSpriteHeight);
    }

    //添加小地图icon
    public WCGGGUIWndBattleMiniMapIcon PopMiniMapIcon(EWCGRelationType _groupType, WCGActorRefObj _actorRefobj, bool _isMid)
    {
        // Returns null if the window, the actor, the pool or the popped item is missing. The
        // caller keeps the icon and must hand it to PushMiniMapIcon with the same actor.
        if (null == wnd || _actorRefobj == null)
        {
            return null;
        }

        WCGBattleMiniMapIconCache _iconCache = GetMiniMapIconCache(_actorRefobj);
        if (_iconCache == null)
        {
            return null;
        }

        WCGGGUIWndBattleMiniMapIcon _iconItem = _iconCache.popItem();
        if (null == _iconItem)
        {
            return null;
        }

        // Actors flagged minimap_fog_show are moved under the fog-view parent when one exists.
        if (_actorRefobj.minimap_fog_show && null != wnd.iconParentForFogView)
        {
            _iconItem.getGameObj().transform.SetParent(wnd.iconParentForFogView.transform);
        }

        // The relation colour is applied first, so the mid-colour override inside
        // SetMiniMapIconColor can replace it.
        SetMiniMapIconColor(_iconItem, _groupType, _isMid);
        SetMiniMapHeroIcon(_iconItem, _groupType, _actorRefobj);
        setMapItemWndEulerAngles(_iconItem.go.transform);
        _iconItem.showWnd();
        return _iconItem;
    }

    /// <summary>
    /// Sets the world rotation to the window's init angles. This holds only at call time, and later
    /// window rotations turn the item with its parent.
    /// </summary>
    private void setMapItemWndEulerAngles(Transform _transform)
    {
        if (wnd == null || wnd.transform == null)
        {
            return;
        }
        _transform.eulerAngles = _m_vWndEulerAngles;
    }

    // 回收小地图icon
    public void PushMiniMapIcon(WCGGGUIWndBattleMiniMapIcon _iconItem, WCGActorRefObj _actorRefobj)
    {
        if (_iconItem == null || _actorRefobj == null)
        {
            return;
        }

        // The pool is found again from the actor's icon type. A different actor could return the
        // icon to another pool.
        WCGBattleMiniMapIconCache _iconCache = GetMiniMapIconCache(_actorRefobj);
        if (_iconCache != null)
        {
            _iconCache.pushBackCacheItem(_iconItem);
        }
    }

    // 修改小地图icon位置
    public void SetMiniMapIconPos(WCGGGUIWndBattleMiniMapIcon _iconItem, Vector3 _mapPos)
    {
        if (_iconItem == null)
        {
            return;
        }
        // Clamped by the icon's own size so it stays wholly on the map.
        ALUGUICommon.setUIPos(_iconItem.go, GetMiniMapPos(_mapPos, _iconItem.MiniMapIconWidth, _iconItem.MiniMapIconHeight));
    }

    // 设置小地图icon颜色
    public void SetMiniMapIconColor(WCGGGUIWndBattleMiniMapIcon _iconItem, EWCGRelationType _groupType, bool _isMid)
    {
        if (_iconItem == null || null == wnd)
        {
            return;
        }
        // colorList entries: index 0 for ally, 1 for friend, 2 for enemy. Other relation types and
        // missing entries leave the colour unchanged.
        switch (_groupType)
        {
            case EWCGRelationType.ALLY:
                {
                    if (wnd.colorList != null && wnd.colorList.Count > 0)
                    {
                        _iconItem.SetMiniMapIconColor(wnd.colorList[0]);
                    }
                }
                break;
            case EWCGRelationType.FRIEND:
                {
                    if (wnd.colorList != null && wnd.colorList.Count > 1)
                    {
                        _iconItem.SetMiniMapIconColor(wnd.colorList[1]);
                    }
                }
                break;
            case EWCGRelationType.ENEMY:
                {
                    if (wnd.colorList != null && wnd.colorList.Count > 2)
                    {
                        _iconItem.SetMiniMapIconColor(wnd.colorList[2]);
                    }
                }
                break;
        }
        // Index 3 marks mid. It runs after the switch, so it overrides any relation colour when
        // _isMid is set.
        if (wnd.colorList != null && wnd.colorList.Count > 3 && _isMid)
        {
            _iconItem.SetMiniMapIconColor(wnd.colorList[3]);
        }
    }

    // 设置小地图Hero头像
    public void SetMiniMapHeroIcon(WCGGGUIWndBattleMiniMapIcon _iconItem, EWCGRelationType _groupType, WCGActorRefObj _actorRefobj)
    {
        if (_iconItem == null || null == wnd || _actorRefobj == null)
        {
            return;
        }
        // The portrait comes from the actor's small_icon, whatever the relation type.
        _iconItem.SetHeroIcon(_actorRefobj.small_icon);
    }


    #region BattleTrgger

    /// <summary>
    /// Same lifecycle as showMiniMapNotice. The position is already in minimap coordinates, and the
    /// delay comes from the template's disableTime.
    /// </summary>
    public void showBattleTrggerTip(Vector2 _pos)
    {
        if (_m_BattleTriggerTipCache == null)
        {
            return;
        }
        WCGGGUIWndBattleTriggerTip _tip = _m_BattleTriggerTipCache.popItem();
        if (null == _tip)
        {
            return;
        }
        if (null == _m_lBattleTriggerTipList)
        {
            _m_lBattleTriggerTipList = new List<WCGGGUIWndBattleTriggerTip>();
        }

        // Only jumping tips become click-snap targets.
        if (_tip.getIsJump())
        {
            _m_lBattleTriggerTipList.Add(_tip);
        }

        _tip.setUIPos(_pos);
        _tip.animationPlay(true);

        setMapItemWndEulerAngles(_tip.go.transform);
        // A new flag per show, so a tip reused after an early push-back is not pushed again by the
        // older delayed task.
        bool _tipPushed = false;
        System.Action<WCGGGUIWndBattleTriggerTip> _pushTipOnce = delegate(WCGGGUIWndBattleTriggerTip _item)
                                                {
                                                    if (_tipPushed) return;
                                                    _tipPushed = true;
                                                    pushBackBattleTrggerTip(_item);
                                                };
        _tip.PushTipItemDelegate = _pushTipOnce;
        ALUGUICommon.setUIObjScale(_tip.wnd, 1.0f);
        ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(delegate() { _pushTipOnce(_tip); }), wnd.battleTriggerTip.disableTime);

    }

    /// <summary>
    /// Untracks the tip from the click targets, then returns it to the pool if the pool still
    /// exists.
    /// </summary>
    public void pushBackBattleTrggerTip(WCGGGUIWndBattleTriggerTip _tip)
    {
        if (null == _tip)
        {
            return;
        }
        if (null != _m_lBattleTriggerTipList && _m_lBattleTriggerTipList.Contains(_tip))
        {
            _m_lBattleTriggerTipList.Remove(_tip);
        }
        if (_m_BattleTriggerTipCache != null)
        {
            _m_BattleTriggerTipCache.pushBackCacheItem(_tip);
        }
    }

    /// <summary>
    /// Converts the trigger's x and z into window coordinates, clamped at the centre only, and
    /// shows a tip there.
    /// </summary>
    private void _onBattleTrigger(WCGBattleTriggerMgr.TriggerPos _triggerPos)
    {
        Vector2 _minimapPos = GetMiniMapPos(_triggerPos.x, _triggerPos.z, 0, 0);
        showBattleTrggerTip(_minimapPos);
    }
    #endregion


    #region 缩放

    public void  setScale(bool _zoonIn)
    {
        // Zooming in uses wnd.scale if it is positive, otherwise 2, and zooming out always uses 1.
        // For example, wnd.scale = 0 and _zoonIn = true give 2.
        _m_fScale = _zoonIn ? (wnd.scale > 0 ? wnd.scale : 2f) : 1f;
        _setScale(_m_fScale);
    }

    /// <summary>
    /// Scales the whole parentGo uniformly. Nothing happens when parentGo is unset.
    /// </summary>
    private void _setScale(float _scale)
    {
    	if (null == wnd.parentGo)
    	{
    		return;
    	}
    	
        RectTransform rectTransform = wnd.parentGo.GetComponent<RectTransform>();
        if (null != rectTransform)
        {
            rectTransform.localScale = Vector3.one * _scale;
        }
    }

    #endregion


    /// <summary>
    /// Snaps a click onto the first tracked tip, otherwise onto the first tracked notice. A hit
    /// uses a square test of half-width range. For example, a tip at (10,10) with range 8 catches a
    /// click at (15,4), since 5 and 6 are both at most 8. The hit item is released and its centre
    /// returned.
    /// </summary>
    public Vector2 CheckClickPositionIsTipRegion(Vector2 _position)
    {
        if (null != _m_lBattleTriggerTipList)
        {
            Vector2 _Pos;
            Vector2 _Tp;
            float _range = 0f;
            for (int i = 0; i < _m_lBattleTriggerTipList.Count; i++)
            {
                if (_m_lBattleTriggerTipList[i] == null)
                {
                    continue;
                }

                _Tp = _m_lBattleTriggerTipList[i].getUIPos();
                _Pos = _position - _Tp;
                _range = _m_lBattleTriggerTipList[i].getTipRange();

                if (_range >= System.Math.Abs(_Pos.x) &&
                    _range >= System.Math.Abs(_Pos.y))
                {
                    _m_lBattleTriggerTipList[i].releaseTip();
                    return _Tp;
                }
            }
        }

        // Notices are checked only when no trigger tip matched, so tips win where both overlap.
        if (null != _m_lMiniMapNoticeList)
        {
            Vector2 _Pos;
            Vector2 _Tp;
            float _range = 0f;
            for (int i = 0; i < _m_lMiniMapNoticeList.Count; i++)
            {
                if (_m_lMiniMapNoticeList[i] == null)
                {
                    continue;
                }

                _Tp = _m_lMiniMapNoticeList[i].getUIPos();
                _Pos = _position - _Tp;
                _range = _m_lMiniMapNoticeList[i].getTipRange();

                if (_range >= System.Math.Abs(_Pos.x)
                    && _range >= System.Math.Abs(_Pos.y))
                {
                    _m_lMiniMapNoticeList[i].releaseTip();
                    return _Tp;
                }
            }
        }

        // With no hit, the click position is used unchanged.
        return _position;
    }

}
