/*
 * Displays one queued pre-operation in the grid. InitItemInfo binds an info record, sets the icon
 * and progress fill and resets the recorded animation type. Each RefreshItemInfo then reads the
 * operation's progress rate, rescales the fill and moves the animator to the matching state.
 * Button clicks and the drag begin, move and end events from the mono are registered at init and
 * forwarded to delegates the owning grid assigns, together with the mono's drag object. Reset
 * clears those delegates and the icon texture so the window can be reused, while discard releases
 * the sprite wrapper.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 预操作条中的网格项(多个组成WCGGGUIWndBattlePreOperationGrid)
/// </summary>
public class WCGGGUIWndBattlePreOperationItem : GarvaFen._ATALBasicUISubWnd<WCGGGUIMonoBattlePreOperationItem>
{
    #region members
    /// <summary>
    /// 预操作条item
    /// </summary>
    private WCGGuiWndSprite _m_wItemImage;

    /// <summary>
    /// 预操作条Item的信息
    /// </summary>
    private WCGGGUIWndBattlePreOperationGridItemInfo _m_wItemInfo;

    /// <summary>
    /// 预操作条item点击回调，使操作条进入选中状态
    /// </summary>
    private System.Action<WCGGGUIWndBattlePreOperationItem> _m_aClickItemDelegate;

    /// <summary>
    /// 开始拖动预操作item的回调，显示取消操作的按钮
    /// </summary>
    private System.Action<WCGGGUIWndBattlePreOperationItem, GameObject, Vector2> _m_aDragBeginDelegate;

    /// <summary>
    /// 拖动预操作item中的回调，实现拖拽图片的过程
    /// </summary>
    private System.Action<WCGGGUIWndBattlePreOperationItem, GameObject, Vector2> _m_aDragingDelegate;
    /// <summary>
    /// 结束拖动预操作item的回调，隐藏取消操作的按钮
    /// </summary>
    private System.Action<WCGGGUIWndBattlePreOperationItem, GameObject, Vector2> _m_aDragEndDelegate;
    #endregion

    #region construct and destruct
    public WCGGGUIWndBattlePreOperationItem(WCGGGUIMonoBattlePreOperationItem _wnd)
        : base(_wnd)
    {
        // Delegates start empty; until the owner assigns them, clicks and drags are ignored.
        _m_aClickItemDelegate = null;

        _m_aDragBeginDelegate = null;
        _m_aDragingDelegate = null;
        _m_aDragEndDelegate = null;
    }
    #endregion
    #region
    /// <summary>
    /// 设置wnd从无到有之后所要注册的各种函数
    /// </summary>
    public System.Action<WCGGGUIWndBattlePreOperationItem> ClickItemDelegate
    {
        get
        {
            return _m_aClickItemDelegate;
        }
        set
        {
            _m_aClickItemDelegate = value;
        }
    }

    public System.Action<WCGGGUIWndBattlePreOperationItem, GameObject, Vector2> DragBeginDelegate
    {
        get
        {
            return _m_aDragBeginDelegate;
        }
        set
        {
            _m_aDragBeginDelegate = value;
        }
    }

    public System.Action<WCGGGUIWndBattlePreOperationItem, GameObject, Vector2> DragingDelegate
    {
        get
        {
            return _m_aDragingDelegate;
        }
        set
        {
            _m_aDragingDelegate = value;
        }
    }

    public System.Action<WCGGGUIWndBattlePreOperationItem, GameObject, Vector2> DragEndDelegate
    {
        get
        {
            return _m_aDragEndDelegate;
        }
        set
        {
            _m_aDragEndDelegate = value;
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wItemImage != null)
        {
            _m_wItemImage.discard();
        }
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        // Cleared on reset so a reused window does not call back into a previous owner.
        this._m_aClickItemDelegate = null;
        this._m_aDragBeginDelegate = null;
        this._m_aDragingDelegate = null;
        this._m_aDragEndDelegate = null;

        //删除item图标
        if (_m_wItemImage != null)
        {
            // Only the texture is released; the sprite wrapper is kept for the next InitItemInfo.
            _m_wItemImage.discardTexture();
        }
    }

    protected override void _onShowWnd()
    {
    }

    /// <summary>
    /// 设置通过Mono初始化Wnd之后所执行的委托函数
    /// </summary>
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (null != wnd.image)
        {
            _m_wItemImage = new WCGGuiWndSprite(wnd.image);
        }

        if (null != wnd.button)
        {
            // Bound at init; the handler checks the delegate on each click, so it can be assigned
            // later.
            GarvaFen.ALUGUICommon.combineBtnClick(wnd.button, _onClickItem);
        }

        if (null != wnd.dragGo)
        {
            // Drag events come from the separate drag object, which is also what the grid moves
            // and scales.
            GarvaFen.ALUGUICommon.combineBeginDrag(wnd.dragGo, _onBeginDrag);
            GarvaFen.ALUGUICommon.combineDrag(wnd.dragGo, _onDraging);
            GarvaFen.ALUGUICommon.combineEndDrag(wnd.dragGo, _onEndDrag);
        }
    }

    /// <summary>
    /// 开始拖动函数
    /// </summary>
    /// <param name="_position"></param>
    private void _onBeginDrag(Vector2 _position)
    {
        // Nothing is forwarded without a delegate, a mono or a drag object.
        if (null != _m_aDragBeginDelegate && null != wnd && null != wnd.dragGo)
        {
            _m_aDragBeginDelegate(this, wnd.dragGo, _position);
        }
    }

    /// <summary>
    /// 拖动中函数
    /// </summary>
    /// <param name="_position"></param>
    private void _onDraging(Vector2 _position)
    {
        if (null != _m_aDragingDelegate && null != wnd && null != wnd.dragGo)
        {
            _m_aDragingDelegate(this, wnd.dragGo, _position);
        }
    }

    /// <summary>
    /// 结束拖动函数
    /// </summary>
    /// <param name="_position"></param>
    private void _onEndDrag(Vector2 _position)
    {
        if (null != _m_aDragEndDelegate && null != wnd && null != wnd.dragGo)
        {
            _m_aDragEndDelegate(this, wnd.dragGo, _position);
        }
    }

    /// <summary>
    /// 点击预操作条操作item后的回调函数
    /// </summary>
    /// <param name="_go"></param>
    private void _onClickItem(GameObject _go)
    {
        if (null != _m_aClickItemDelegate)
        {
            _m_aClickItemDelegate(this);
        }
    }

    /// <summary>
    /// 设置预操作条操作item的亮的图片的缩放
    /// </summary>
    /// <param name="_scale"></param>
    private void SetSliderScale(float _scale)
    {
        if (null != wnd && null != wnd.sldImage)
        {
            // Receives the operation's progress rate unchanged.
            GarvaFen.ALUGUICommon.setSliderScale(wnd.sldImage, _scale);
        }
    }

    /// <summary>
    /// image的获取是从item中获取的，通过外部设置item，设置image
    /// </summary>
    /// <param name="_image"></param>
    private void SetImage(WCGGSpriteIndex _image)
    {
        // A null sprite index keeps whatever texture is already shown.
        if (_m_wItemImage != null && _image != null)
        {
            _m_wItemImage.setTexture(_image);
        }
    }

    /// <summary>
    /// 若不改变动画状态则不播放动画
    /// </summary>
    /// <param name="_animType"></param>
    private void SetAnimation(EPreOperationItemAnimType _animType)
    {
        // None never reaches the animator, and repeating the recorded type is skipped, so each
        // trigger fires once per change of state.
        if (null == wnd || null == wnd.animator || _animType == EPreOperationItemAnimType.None || _m_wItemInfo.animType == _animType)
        {
            return;
        }
        switch (_animType)
        {
            case EPreOperationItemAnimType.show:
                // show, cancel and done fire triggers named after the enum members, so the
                // animator's trigger names must match those member names.
                wnd.animator.SetTrigger(EPreOperationItemAnimType.show.ToString());
                break;
            case EPreOperationItemAnimType.cancel:
                wnd.animator.SetTrigger(EPreOperationItemAnimType.cancel.ToString());
                break;
            case EPreOperationItemAnimType.waite:
                // waite and processing share one integer parameter (1 and 2), while selected and
                // unselected toggle a bool.
                wnd.animator.SetInteger("state", 1);
                break;
            case EPreOperationItemAnimType.processing:
                wnd.animator.SetInteger("state", 2);
                break;
            case EPreOperationItemAnimType.done:
                wnd.animator.SetTrigger(EPreOperationItemAnimType.done.ToString());
                break;
            case EPreOperationItemAnimType.selected:
                wnd.animator.SetBool("selected", true);
                break;
            case EPreOperationItemAnimType.unselected:
                wnd.animator.SetBool("selected", false);
                break;
            default:
                break;
        }

        // Recorded only after a real change, which is what blocks repeats on later refreshes.
        _m_wItemInfo.animType = _animType;
    }

    /// <summary>
    /// 外部更新预操作item中的图片数据，仅管WnteItem中大图片的亮图片的显示
    /// </summary>
    public void RefreshItemInfo()
    {
        if (_m_wItemInfo == null || _m_wItemInfo._opInfo == null)
        {
            return;
        }

        float _processRage = _m_wItemInfo._opInfo.processRate;
        SetSliderScale(_processRage);
        EPreOperationItemAnimType _animatorState = EPreOperationItemAnimType.None;
        // The first refresh after InitItemInfo always chooses show, whatever the progress, since
        // the recorded type is None.
        if (_m_wItemInfo.animType == EPreOperationItemAnimType.None)
        {
            _animatorState = EPreOperationItemAnimType.show;
        }
        else if (_processRage == 0)
        {
            // Exactly 0 means waiting.
            _animatorState = EPreOperationItemAnimType.waite;
        }
        else if (_processRage < 0.99 && _processRage > 0)
        {
            // Rates strictly between 0 and 0.99 mean in progress; for example, 0.5 sets state 2.
            _animatorState = EPreOperationItemAnimType.processing;
        }
        else if (_processRage > 0.99)
        {
            // Above 0.99 counts as done; a rate of exactly 0.99 matches no branch, stays None and
            // leaves the animator unchanged.
            _animatorState = EPreOperationItemAnimType.done;
        }

        SetAnimation(_animatorState);
    }

    /// <summary>
    /// 外部初始化预操作条中的网格项
    /// </summary>
    public void InitItemInfo(WCGGGUIWndBattlePreOperationGridItemInfo _itemInfo)
    {
        // Without a mono nothing is bound and the info stays null, so later refreshes return
        // early.
        if (_itemInfo == null || _itemInfo._opInfo == null || null == wnd)
        {
            return;
        }

        _m_wItemInfo = _itemInfo;
        // Resetting to None makes the next RefreshItemInfo play show first.
        _itemInfo.animType = EPreOperationItemAnimType.None;
        SetImage(_itemInfo._opInfo.icon);
        SetSliderScale(_itemInfo._opInfo.processRate);
    }

    /// <summary>
    /// 返回该item的操作
    /// </summary>
    /// <returns></returns>
    public WCGGGUIWndBattlePreOperationGridItemInfo GetPreOperationInfo()
    {
        // The grid reads the operation from this to cancel it after a drag ends over the remove
        // button.
        return _m_wItemInfo;
    }
    #endregion
}
