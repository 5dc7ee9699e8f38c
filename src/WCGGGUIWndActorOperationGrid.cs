/*
 * Builds a row of operation buttons for one actor, such as a building or unit, and grows the row's
 * width to fit them. setActor must run before setOperationGrid, because item windows are popped
 * from and pushed back to a pool in WCGGGUIWndBlood keyed by the actor's ActorRef.
 * setOperationGrid reuses existing item windows by index and adds new ones only past the current
 * count. It then removes any surplus items and recomputes the width. Clicks confirm the operation
 * through WCGBattleInteract, a long press opens a tooltip, and a release closes it.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class WCGGGUIWndActorOperationGrid : _ATALUGUISubWndBasicContainer<WCGGGUIMonoActorOperationItem, WCGGGUIMonoActorOperationGrid, WCGGGUIWndActorOperationItem>
{
    /// <summary>
    /// Item windows in display order, where index i shows operation i. The list is created in
    /// _onWndInitDone only when wnd exists, and _onReset, _onDiscard, setOperationGrid and
    /// resetItems all use it.
    /// </summary>
    private List<WCGGGUIWndActorOperationItem> _m_lChildItemList;
    private WCGActorLogic _m_sActor;
    private RectTransform _m_tRectTrans;
    /// <summary>
    /// Width of the window as laid out for a single item, captured once at init and used as the
    /// base in _setWndWidth.
    /// </summary>
    private float defWidth;

    public WCGGGUIWndActorOperationGrid(WCGGGUIMonoActorOperationGrid _containerMono) : base(_containerMono)
    {
    }

    #region PublicFunc
    protected override WCGGGUIMonoActorOperationItem _instantiateItemMono(WCGGGUIMonoActorOperationItem _template)
    {
        // Item windows come from the WCGGGUIWndBlood pool in _createItemWnd, so no mono is
        // instantiated here.
        return null;
    }

    protected override void _releaseItemMono(WCGGGUIMonoActorOperationItem _itemMono)
    {
    }

    protected override WCGGGUIWndActorOperationItem _createItemWnd(WCGGGUIMonoActorOperationItem _itemMono)
    {
        // The passed mono is ignored, and the pool is keyed by the current actor's ActorRef, so
        // _m_sActor must already be set.
        return WCGGGUIWndBlood.instance.popWCGGGUIWndActorOperationItem(_m_sActor.ActorRef);
    }
    #region hook wnd events
    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }
    #endregion

    #region ReUseWnd Interface

    protected override void _onReset()
    {
        _m_lChildItemList.Clear();
        _m_sActor = null;
    }

    protected override void _onDiscard()
    {
        _m_lChildItemList.Clear();
        _m_sActor = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        _m_lChildItemList = new List<WCGGGUIWndActorOperationItem>();
        // Applies the default scale of 1, clamped by the mono's min and max, before the base width
        // is read.
        setScale();
        _m_tRectTrans = wnd.transform as RectTransform;
        if (_m_tRectTrans != null)
        {
            defWidth = _m_tRectTrans.rect.width;
        }
    }

    public void setActor(WCGActorLogic _actor)
    {
        _m_sActor = _actor;
    }

    WCGActorOperation _m_tTmpOp;
    WCGGGUIWndActorOperationItem _m_tTmpItem;
    public void setOperationGrid(List<WCGActorOperation> _operationList, List<bool> _enableList)
    {
        if (null == _operationList)
        {
            return;
        }
        for (int i = 0; i < _operationList.Count; i++)
        {
            _m_tTmpOp = _operationList[i];
            if (null == _m_tTmpOp)
            {
                continue;
            }
            // Enabled state is recomputed for every operation on each call, including reused
            // items.
            bool _enable = WCGSingleton<WCGBattleInteract>.instance.OutCombat_CheckActorOperation(_m_sActor, _m_tTmpOp);
            // Indices beyond the existing items need a new pooled item with handlers attached,
            // while existing indices are only refreshed.
            if (i >= _m_lChildItemList.Count)
            {
                WCGGGUIWndActorOperationItem wndItem = addItemWnd();
                if (null == wndItem)
                {
                    continue;
                }
                _m_lChildItemList.Add(wndItem);
                wndItem.setOperationItem(_m_sActor, _m_tTmpOp, _enable);
                wndItem.clickItemAction = onClickOperationItem;
                wndItem.longPressDelegate = onLongPressOperationItem;
                wndItem.pressItemAction = onPressItemAction;
            }
            else
            {
                _m_lChildItemList[i].setOperationItem(_m_sActor, _m_tTmpOp, _enable);
            }
        }

        // Trims items past the operation count, for example from 5 items to 3 when the list
        // shrinks, always removing at the same index until the counts match.
        int removeIndex = _operationList.Count;
        while (removeIndex < _m_lChildItemList.Count)
        {
            _m_tTmpItem = _m_lChildItemList[removeIndex];
            if (null != _m_tTmpItem)
            {
                removeItemWnd(_m_tTmpItem);
            }
            _m_lChildItemList.RemoveAt(removeIndex);
        }
        _setWndWidth();
    }

    public void resetItems()
    {
        // Clears the base container's items before clearing the local list, so both views stay
        // empty together.
        clearAll();
        _m_lChildItemList.Clear();
    }

    public void setScale(float _scale = 1.0f)
    {
        if (null == wnd)
        {
            return;
        }

        // Each bound applies only when positive, for example with max 1.2 and min 0.8 a request of
        // 1.5 becomes 1.2 and 0.5 becomes 0.8.
        if (wnd.maxScale > 0)
        {
            _scale = Mathf.Min(_scale, wnd.maxScale);
        }
        if (wnd.minScale > 0)
        {
            _scale = Mathf.Max(_scale, wnd.minScale);
        }

        ALUGUICommon.setUIObjScale(wnd, _scale);
    }
    #endregion
    #endregion

    #region PrivateFunc
    protected override void _discardItem(WCGGGUIWndActorOperationItem _itemWnd)
    {
        // Returns the item to the same ActorRef-keyed pool it was popped from, which needs
        // _m_sActor to still be set.
        WCGGGUIWndBlood.instance.pushWCGGGUIWndActorOperationItem(_itemWnd, _m_sActor.ActorRef);
    }

    private void onClickOperationItem(WCGGGUIWndActorOperationItem _gridItem)
    {
        if (null == _gridItem)
        {
            return;
        }
        WCGActorOperation op = _gridItem.actorOperation;
        // The operation is taken from the clicked item itself, not from the list, so the item's
        // last setOperationItem decides what runs.
        WCGSingleton<WCGBattleInteract>.instance.ConfimActorOperation(_m_sActor, op);
    }

    private void onLongPressOperationItem(WCGGGUIWndActorOperationItem _gridItem)
    {
        if (null == _gridItem || null == _gridItem.actorOperation)
        {
            return;
        }
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneActorToolTip>.instance.showOperationToolTip(_gridItem.actorOperation);
    }

    private void onPressItemAction(bool _isDown, PointerEventData _pointerEventData)
    {
        // Only the release edge matters here: lifting the finger closes a tooltip opened by a long
        // press.
        if (!_isDown)
        {
            if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneActorToolTip>.instance.isEntered)
            {
                _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneActorToolTip>.instance.hideTip();
            }
        }
    }

    private void _setWndWidth()
    {
        if (wnd == null)
        {
            return;
        }
        if (_m_tRectTrans == null)
        {
            return;
        }
        int childCount = _m_lChildItemList.Count;
        // Each item after the first adds function_bg_width, for example base 100 and bg width 80
        // with 3 items gives 100 + 2 × 80 = 260. Height is kept as laid out.
        _m_tRectTrans.sizeDelta = new Vector2(defWidth + (childCount > 1 ? childCount - 1 : 0) * wnd.function_bg_width, _m_tRectTrans.rect.height);
    }
    #endregion
}
