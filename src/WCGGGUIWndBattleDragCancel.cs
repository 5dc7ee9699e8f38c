/*
 * Shows a cancel zone while the player drags in battle and, when a drag ends, confirms or cancels
 * the dragged action depending on whether the release point lies inside the zone's rectangle. One
 * shared top-level window builds up to three sub-windows (building placement, hero skill, team
 * skill) from its UI component, and chgViewType shows only the one matching the drag type and
 * stores it as the active sub-window. While shown, the top window forwards the battle scene's
 * drag-position and rectangle-visibility events to that active sub-window. Each sub-window listens
 * to its own drag-end source only between its show and hide.
 */
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIWndBattleDragCancel : GarvaFen._ATALBasicUIWnd<WCGGGUIMonoBattleDragCancel>
{
    /// <summary>
    /// Protected so instances come through the instance property; the window is placed on the
    /// ADDITION layer.
    /// </summary>
    protected WCGGGUIWndBattleDragCancel() : base(GarvaFen.EALUIWndLayer.ADDITION)
    {
    }

    /// <summary>
    /// The static field initializer already creates the window, so the null branch only runs if
    /// that field is empty.
    /// </summary>
    public static WCGGGUIWndBattleDragCancel instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndBattleDragCancel();
            }
            return _g_instance;
        }
    }

    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoBattleDragCancel.assetPath;
        }
    }
    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoBattleDragCancel.objName;
        }
    }
    protected override GarvaFen.ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }
    /// <summary>
    /// All sub-windows are hidden first so none stays visible until chgViewType picks one; the two
    /// handlers added here are removed again in _onHideWnd.
    /// </summary>
    protected override void _onShowWnd()
    {
        if (null != _m_wHeroSkillCancelWnd)
        {
            _m_wHeroSkillCancelWnd.hideWnd();
        }
        if (null != _m_wDragBuildingCancelWnd)
        {
            _m_wDragBuildingCancelWnd.hideWnd();
        }
        if (null != _m_wTeamSkillCancelWnd)
        {
            _m_wTeamSkillCancelWnd.hideWnd();
        }
        WCGGUISceneBattle.instance.onBattleDragCancelScreenPos += refreshHighlightedColor;
        WCGGUISceneBattle.instance.onBattleSetCancelRecShow += setCancelRecShow;
    }
    protected override void _onHideWnd()
    {
        WCGGUISceneBattle.instance.onBattleDragCancelScreenPos -= refreshHighlightedColor;
        WCGGUISceneBattle.instance.onBattleSetCancelRecShow -= setCancelRecShow;
    }
    protected override void _onReset()
    {
        if (null != _m_wHeroSkillCancelWnd)
        {
            _m_wHeroSkillCancelWnd.resetWnd();
        }
        if (null != _m_wDragBuildingCancelWnd)
        {
            _m_wDragBuildingCancelWnd.resetWnd();
        }
        if (null != _m_wTeamSkillCancelWnd)
        {
            _m_wTeamSkillCancelWnd.resetWnd();
        }
    }
    /// <summary>
    /// Fields are cleared after discarding, so a later chgViewType finds no sub-window for that
    /// type and shows nothing.
    /// </summary>
    protected override void _onDiscard()
    {
        if (null != _m_wHeroSkillCancelWnd)
        {
            _m_wHeroSkillCancelWnd.discard();
        }
        _m_wHeroSkillCancelWnd = null;
        if (null != _m_wDragBuildingCancelWnd)
        {
            _m_wDragBuildingCancelWnd.discard();
        }
        _m_wDragBuildingCancelWnd = null;
        if (null != _m_wTeamSkillCancelWnd)
        {
            _m_wTeamSkillCancelWnd.discard();
        }
        _m_wTeamSkillCancelWnd = null;
    }
    /// <summary>
    /// A sub-window is built only when the component has a matching item; a missing item leaves its
    /// field null.
    /// </summary>
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        if (wnd.heroSkillCancelItem != null)
        {
            _m_wHeroSkillCancelWnd = new WCGGGUIWndHeroSkillCancel(wnd.heroSkillCancelItem);
        }
        if (wnd.dragBuildingCancelItem != null)
        {
            _m_wDragBuildingCancelWnd = new WCGGGUIWndDragBuildingCancel(wnd.dragBuildingCancelItem);
        }
        if (wnd.teamSkillCancelItem != null)
        {
            _m_wTeamSkillCancelWnd = new WCGGGUIWndTeamSkillCancel(wnd.teamSkillCancelItem);
        }
    }
    /// <summary>
    /// Example: DRAG_BUILDING hides all three, makes the building sub-window active and shows it;
    /// NONE or any other value clears the active window, so forwarded position and visibility
    /// events are then ignored.
    /// </summary>
    public void chgViewType(DragCancelType _dragCancelType)
    {
        if (_m_wHeroSkillCancelWnd != null)
        {
            _m_wHeroSkillCancelWnd.hideWnd();
        }
        if (_m_wDragBuildingCancelWnd != null)
        {
            _m_wDragBuildingCancelWnd.hideWnd();
        }
        if (_m_wTeamSkillCancelWnd != null)
        {
            _m_wTeamSkillCancelWnd.hideWnd();
        }

        if (_dragCancelType == DragCancelType.DRAG_BUILDING)
        {
            cancelWnd = _m_wDragBuildingCancelWnd;
        }
        else if (_dragCancelType == DragCancelType.HERO_SKILL)
        {
            cancelWnd = _m_wHeroSkillCancelWnd;
        }
        else if (_dragCancelType == DragCancelType.TEAM_SKILL)
        {
            cancelWnd = _m_wTeamSkillCancelWnd;
        }
        else
        {
            cancelWnd = null;
        }

        if (cancelWnd != null)
        {
            cancelWnd.showWnd();
        }
    }

    public void refreshHighlightedColor(Vector2 _screenPos)
    {
        if (cancelWnd != null)
        {
            cancelWnd.refreshHighlightedColor(_screenPos);
        }
    }
    /// <summary>
    /// Enables or disables the active sub-window's cancel rectangle object; does nothing when no
    /// sub-window is active or it has no UI component.
    /// </summary>
    public void setCancelRecShow(bool _isShow)
    {
        if (cancelWnd == null || cancelWnd.wnd == null)
        {
            return;
        }

        GarvaFen.ALUGUICommon.setGameObjEnable(cancelWnd.wnd.cancelRect, _isShow);
    }

    private WCGGGUIWndHeroSkillCancel _m_wHeroSkillCancelWnd;
    private WCGGGUIWndDragBuildingCancel _m_wDragBuildingCancelWnd;
    private WCGGGUIWndTeamSkillCancel _m_wTeamSkillCancelWnd;
    /// <summary>
    /// The sub-window chosen by the latest chgViewType call, or null when no drag type is active.
    /// </summary>
    private _ATWCGGGUIWndDragCancelBase<WCGGGUIMonoDragCancelItem> cancelWnd;
    private static WCGGGUIWndBattleDragCancel _g_instance = new WCGGGUIWndBattleDragCancel();
}

public class WCGGGUIWndDragBuildingCancel : _ATWCGGGUIWndDragCancelBase<WCGGGUIMonoDragCancelItem>
{
    public WCGGGUIWndDragBuildingCancel(WCGGGUIMonoDragCancelItem _wnd) : base(_wnd)
    {
    }

    /// <summary>
    /// The unsubscribe only reaches BuildingSubWnd if it exists at hide time, matching the
    /// conditional subscribe in _onShowWnd.
    /// </summary>
    protected override void _onHideWnd()
    {
        base._onHideWnd();
        if (WCGGGUIWndBattleBar.instance.BuildingSubWnd != null)
            WCGGGUIWndBattleBar.instance.BuildingSubWnd.DargBuildingEnd -= _onSelectHeroSkillOpEnd;
    }
    protected override void _onShowWnd()
    {
        base._onShowWnd();
        if (WCGGGUIWndBattleBar.instance.BuildingSubWnd != null)
            WCGGGUIWndBattleBar.instance.BuildingSubWnd.DargBuildingEnd += _onSelectHeroSkillOpEnd;
    }

    /// <summary>
    /// Releasing outside the cancel rectangle confirms the building; releasing inside confirms
    /// nothing. Both paths deselect the item, switch the view to NONE, which hides this sub-window
    /// and drops this subscription, and put the stage back into a normal operation state.
    /// </summary>
    private void _onSelectHeroSkillOpEnd(Vector2 _screenPos, WCGGGUIWndBattleGridBuildingItem _item)
    {
        // The screen point is tested against the rectangle through the full canvas's world camera,
        // the same camera used for highlighting.
        if (!RectTransformUtility.RectangleContainsScreenPoint(
            wnd.cancelRect, _screenPos,
            WCGGame.instance.mainCamera.fullCanvas.worldCamera))
        {
            WCGCreateBuilding.instance.ConfirmBuilding();
        }

        WCGGGUIWndBattleBar.instance.disSelectBuilding(_item);
        WCGGGUIWndBattleDragCancel.instance.chgViewType(DragCancelType.NONE);
        _AWCGGStageBattle.instance.SetOperationState(new NormalStageOp());
    }
}

public class WCGGGUIWndHeroSkillCancel : _ATWCGGGUIWndDragCancelBase<WCGGGUIMonoDragCancelItem>
{
    public WCGGGUIWndHeroSkillCancel(WCGGGUIMonoDragCancelItem _wnd) : base(_wnd)
    {
    }

    protected override void _onHideWnd()
    {
        base._onHideWnd();
        WCGGGUIWndBattleBar.instance.onSelectHeroSkillOpEnd -= _onSelectHeroSkillOpEnd;
        WCGGGUIWndBlood.instance.onSelectHeroSkillOpEnd -= _onSelectHeroSkillOpEnd;
    }
    protected override void _onShowWnd()
    {
        base._onShowWnd();
        // Hero skill selection can end from the battle bar or the blood window, and both are
        // handled by the same method.
        WCGGGUIWndBattleBar.instance.onSelectHeroSkillOpEnd += _onSelectHeroSkillOpEnd;
        WCGGGUIWndBlood.instance.onSelectHeroSkillOpEnd += _onSelectHeroSkillOpEnd;
    }

    /// <summary>
    /// Inside the rectangle the cast is cancelled, outside it is confirmed; unlike the building and
    /// team handlers, this one leaves the view type and stage state unchanged.
    /// </summary>
    private void _onSelectHeroSkillOpEnd(Vector2 _screenPos)
    {
        if (RectTransformUtility.RectangleContainsScreenPoint(
            wnd.cancelRect, _screenPos,
            WCGGame.instance.mainCamera.fullCanvas.worldCamera))
        {
            WCGUseHeroSkill.instance.cancelCastSkill();
        }
        else
        {
            WCGUseHeroSkill.instance.ConfirmUse();
        }
    }
}

public class WCGGGUIWndTeamSkillCancel : _ATWCGGGUIWndDragCancelBase<WCGGGUIMonoDragCancelItem>
{
    public WCGGGUIWndTeamSkillCancel(WCGGGUIMonoDragCancelItem _wnd) : base(_wnd)
    {
    }

    protected override void _onHideWnd()
    {
        base._onHideWnd();

        if (WCGGGUIWndBattleBar.instance.SkillSubWnd != null)
        {
            WCGGGUIWndBattleBar.instance.SkillSubWnd.DragTeamSkillEnd -= _onSelectHeroSkillOpEnd;
        }
    }
    protected override void _onShowWnd()
    {
        base._onShowWnd();

        if (WCGGGUIWndBattleBar.instance.SkillSubWnd != null)
        {
            WCGGGUIWndBattleBar.instance.SkillSubWnd.DragTeamSkillEnd += _onSelectHeroSkillOpEnd;
        }
    }

    /// <summary>
    /// Same flow as the building handler: outside the rectangle confirms the team skill, then the
    /// item is deselected, the view returns to NONE and the stage returns to normal operation
    /// whatever the outcome.
    /// </summary>
    private void _onSelectHeroSkillOpEnd(Vector2 _screenPos, WCGGGUIWndTeamSkillGridItem _item)
    {
        if (!RectTransformUtility.RectangleContainsScreenPoint(
            wnd.cancelRect, _screenPos,
            WCGGame.instance.mainCamera.fullCanvas.worldCamera))
        {
            WCGUseSkill.instance.ConfirmSkill();
        }

        WCGGGUIWndBattleBar.instance.disSelectSkill(_item);
        WCGGGUIWndBattleDragCancel.instance.chgViewType(DragCancelType.NONE);
        _AWCGGStageBattle.instance.SetOperationState(new NormalStageOp());
    }
}

// 移动取消的基类
public class _ATWCGGGUIWndDragCancelBase<T> : GarvaFen._ATALBasicUISubWnd<T> where T : WCGGGUIMonoDragCancelItem
{
    public _ATWCGGGUIWndDragCancelBase(T _wnd) : base(_wnd)
    {
    }

    /// <summary>
    /// Each show resets the entered flag and turns the highlight off, so a new drag starts
    /// unhighlighted even if the previous one ended inside the rectangle.
    /// </summary>
    protected override void _onShowWnd()
    {
        _m_bIsEnter = false;
        toggleHighlightedColor(_m_bIsEnter);
    }
    protected override void _onHideWnd()
    {
    }
    protected override void _onReset()
    {
    }
    protected override void _onDiscard()
    {
    }
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
    }

    /// <summary>
    /// Drives the animator's "active" bool; skipped when the component or its animator is missing.
    /// </summary>
    private void toggleHighlightedColor(bool _isActive)
    {
        if (null == wnd || wnd.anim == null)
        {
            return;
        }
        wnd.anim.SetBool("active", _isActive);
    }

    /// <summary>
    /// Example: the first position inside the rectangle gives true against a stored false, so the
    /// flag flips and the highlight turns on; later positions still inside return early, so the
    /// animator changes only when the pointer crosses the edge.
    /// </summary>
    public void refreshHighlightedColor(Vector2 _screenPos)
    {
        if (wnd == null)
        {
            return;
        }

        bool tmpRes = RectTransformUtility.RectangleContainsScreenPoint(
            wnd.cancelRect, _screenPos,
            WCGGame.instance.mainCamera.fullCanvas.worldCamera);

        if (_m_bIsEnter == tmpRes)
        {
            return;
        }

        _m_bIsEnter = tmpRes;
        toggleHighlightedColor(_m_bIsEnter);
    }
    /// <summary>
    /// Whether the last reported drag position was inside the cancel rectangle.
    /// </summary>
    private bool _m_bIsEnter = false;
}
