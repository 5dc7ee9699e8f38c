/*
 * A floating bar for the team skill currently being aimed. It shows that skill's icon, cooldown
 * and cost, and passes taps and drags on its drag button to the WCGUseSkill singleton. The skill
 * item comes in through setCurrentUseTeamSkillObj. Showing the window copies its icon,
 * refreshSkillProgress updates cooldown and cost while the bar is visible, and setWndPosByWorldPos
 * keeps the bar over a world point. A confirmed use and the cancel button both end by deselecting
 * that item in the battle bar.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// use skill screen position bar
/// </summary>
public class WCGGGUIWndUseTeamSkillOpBar : GarvaFen._ATALBasicUIWnd<WCGGGUIMonoUseTeamSkillOpBar>
{
    //////////////////////////////////////////////////////////////////////////
    //private


    //skill cost item
    private WCGGGUIWndCommonBattleResItem _m_wCostItemWnd;
    //skill icon
    private WCGGuiWndSprite _m_sSkillIcon;
    //current use skill
    private WCGGGUIWndTeamSkillGridItem _m_wCurTeamSkillItem;
    //in drag mode
    private bool _m_bInDrag;


    //////////////////////////////////////////////////////////////////////////
    //public


    public WCGGGUIWndUseTeamSkillOpBar() : base(GarvaFen.EALUIWndLayer.ADDITION)
    {
    }

    //instance
    private static WCGGGUIWndUseTeamSkillOpBar _g_instance = new WCGGGUIWndUseTeamSkillOpBar();

    /// <summary>
    /// The static field creates the instance up front; the getter rebuilds it only if the field has
    /// been nulled.
    /// </summary>
    public static WCGGGUIWndUseTeamSkillOpBar instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndUseTeamSkillOpBar();
            }

            return _g_instance;
        }
    }




    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoUseTeamSkillOpBar.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoUseTeamSkillOpBar.objName; }
    }

    protected override GarvaFen.ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    protected override void _onShowWnd()
    {
        // The icon comes from whichever item was set before showing. Setting a new item while the
        // bar is shown does not change the icon until the next show.
        _refreshWnd();
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        // Reset releases the icon texture and the cost item but keeps both references; _onDiscard
        // also nulls them.
        if (_m_sSkillIcon != null)
        {
            _m_sSkillIcon.discardTexture();
        }
        if (_m_wCostItemWnd != null)
        {
            _m_wCostItemWnd.discard();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_sSkillIcon != null)
        {
            _m_sSkillIcon.discard();
        }
        _m_sSkillIcon = null;

        if (_m_wCostItemWnd != null)
        {
            _m_wCostItemWnd.discard();
        }
        _m_wCostItemWnd = null;

        _m_wCurTeamSkillItem = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (wnd.monoCostResItem != null)
        {
            _m_wCostItemWnd = new WCGGGUIWndCommonBattleResItem(wnd.monoCostResItem);
        }

        if(wnd.skill_icon != null)
        {
            _m_sSkillIcon = new WCGGuiWndSprite(wnd.skill_icon);
        }
        
        // Click, drag and press all use btnDrag, and _m_bInDrag lets the click handler tell a tap
        // apart from a drag.
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnDrag, _onClickUse);
        GarvaFen.ALUGUICommon.combineDrag(wnd.btnDrag, _onDragSkill);
        GarvaFen.ALUGUICommon.combineBtnPress(wnd.btnDrag, _onPressSkill);

        GarvaFen.ALUGUICommon.combineBeginDrag(wnd.btnDrag, _onBeginDrag);
        GarvaFen.ALUGUICommon.combineEndDrag(wnd.btnDrag, _onEndDrag);

        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnCancel, _onClickCancel);
        
        // No skill is current after init, so click and cancel do nothing until
        // setCurrentUseTeamSkillObj is called.
        _m_wCurTeamSkillItem = null;
    }

    public void setCurrentUseTeamSkillObj(WCGGGUIWndTeamSkillGridItem _item)
    {
        _m_wCurTeamSkillItem = _item;
    }

    private void _refreshWnd()
    {
        if (_m_sSkillIcon != null && _m_wCurTeamSkillItem != null)
        {
            _m_sSkillIcon.setTexture(_m_wCurTeamSkillItem.SkillObj.SkillRef.skill_icon);
        }
    }

    public void refreshSkillProgress()
    {
        // Skipped while the bar is hidden; with no current item nothing changes.
        if (wnd == null || !isShow)
        {
            return;
        }

        if (_m_wCurTeamSkillItem != null)
        {
            GarvaFen.ALUGUICommon.setSliderScale(wnd.skill_progress, _m_wCurTeamSkillItem.SkillObj.cdProgress);
            // The cost object is shown only when the skill cannot be used for free.
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.cost_go, !_m_wCurTeamSkillItem.SkillObj.CanFreeUse());




            if (_m_wCostItemWnd != null)
            {
                // The cost is truncated first. A cost below 1 shows the translated free label with
                // no resource type; otherwise the cost type is shown with the whole amount, e.g.
                // 12.9 shows 12.
                if ((int)_m_wCurTeamSkillItem.SkillObj.reset_cost == 0)
                {
                    _m_wCostItemWnd.setResItem(null, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*FREE"), string.Empty);
                }
                else
                {
                    _m_wCostItemWnd.setBattleResItem(_m_wCurTeamSkillItem.SkillObj.costType, (int)_m_wCurTeamSkillItem.SkillObj.reset_cost, string.Empty);
                }
            }
        }

    }

    public void showCancelButton(bool _show)
    {
        if (wnd == null)
        {
            return;
        }

        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnCancel, _show);
    }

    public void setWndPosByWorldPos(Vector3 _worldPos)
    {
        if (wnd == null || !isShow)
        {
            return;
        }

        // The world point goes to screen space through the control camera, then swapUIVector
        // converts it to UI space before the bar is placed. The screen point's z is dropped.
        Vector2 _uiPos = (Vector2)WCGCameraController.instance.controlCamera.WorldToScreenPoint(_worldPos);
        Vector2 _swapPos = GarvaFen._AALMonoMain.instance.swapUIVector(_uiPos);
        GarvaFen.ALUGUICommon.setUIPos(wnd.wndRect, _swapPos);
    }
    //////////////////////////////////////////////////////////////////////////
    //event

    private void _onClickUse(GameObject obj)
    {
        // Any drag move sets this flag, and only the next press down clears it, so a click that
        // arrives after a drag move is ignored.
        if (_m_bInDrag)
        {
            return;
        }


        if (_m_wCurTeamSkillItem == null)
        {
            return;
        }

        // The item is deselected only if the use skill system confirms the skill.
        if(WCGSingleton<WCGUseSkill>.instance.ConfirmSkill())
        {
            WCGGGUIWndBattleBar.instance.disSelectSkill(_m_wCurTeamSkillItem);
        }
    }

    private void _onDragSkill(Vector2 _screenPos)
    {
        _m_bInDrag = true;
        WCGSingleton<WCGUseSkill>.instance.dragSkill(_screenPos);
    }

    private void _onPressSkill(bool arg1, PointerEventData arg2)
    {
        if (arg1)
        {
            // A press down starts a new gesture, so a later click counts as a tap again.
            _m_bInDrag = false;
        }
        else
        {
            if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneActorToolTip>.instance.isEntered)
            {
                _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneActorToolTip>.instance.hideTip();
            }
        }

        // Each press and each release advance the use skill system's op serial.
        WCGSingleton<WCGUseSkill>.instance.AddOpSerialize();
    }

    private void _onBeginDrag(Vector2 obj)
    {
        // Drag begin and end go straight to the use skill system, with no check on the current
        // item.
        WCGSingleton<WCGUseSkill>.instance.StartDragSkill();
    }

    private void _onEndDrag(Vector2 obj)
    {
        WCGSingleton<WCGUseSkill>.instance.EndDragSkill();
    }

    private void _onClickCancel(GameObject _go)
    {
        if (_m_wCurTeamSkillItem == null)
        {
            return;
        }

        // Cancel only deselects the item in the battle bar, which takes care of the rest.
        WCGGGUIWndBattleBar.instance.disSelectSkill(_m_wCurTeamSkillItem);
    }
}
