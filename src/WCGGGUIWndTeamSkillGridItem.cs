/*
 * Drives one team skill button in the battle bar. It binds the button's click, press, long press
 * and drag events, and shows the skill's icon, cooldown and cost. A drag that passes a distance
 * set relative to the screen turns into aiming the skill. A drag moves through begin, move and
 * end, which share _m_bIsDraging (a drag has begun) and _m_bIsDragingBuilding (the trigger
 * distance is currently crossed); the public wrappers let other code run the same sequence.
 * Selection goes through the battle bar, dealSelect then puts a UseSkillStageOp into the battle
 * stage, and rollback only resets the animation.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// skill button on battle
/// </summary>
public class WCGGGUIWndTeamSkillGridItem : GarvaFen._ATALBasicUISubWnd<WCGGGUIMonoTeamSkillGridItem>
{
    //////////////////////////////////////////////////////////////////////////
    // private property

    //skill data
    private TeamSkillObj            _m_sSkillObj;
    //icon 
    private WCGGuiWndSprite         _m_sSkillIcon;
    //press serialize
    private int                     _m_iPressSerialize;
    //is draging skill on mobile
    private bool                    _m_bIsDraging = false;
    /// <summary>
    /// True only while the current drag lies beyond the trigger distance; at release it decides
    /// whether DragTeamSkillEnd is fired.
    /// </summary>
    private bool                    _m_bIsDragingBuilding = false;
    //trigger
    private float _m_fDragMinDisX = Screen.width / 10f;
    private float _m_fDragMinDisY = Screen.height / 10f;

    //finally drag skill on screen position
    public Action<Vector2, WCGGGUIWndTeamSkillGridItem> _m_aDragTeamSkillEnd;

    //////////////////////////////////////////////////////////////////////////
    // public interface
    public WCGGGUIWndTeamSkillGridItem(WCGGGUIMonoTeamSkillGridItem _wnd)
        : base(_wnd)
    {
    }

    /// <summary>
    /// Fired at drag end with the final screen position, but only when the drag was past the
    /// trigger distance at release. Reset and discard both clear it, so it must be assigned again
    /// after either.
    /// </summary>
    public Action<Vector2, WCGGGUIWndTeamSkillGridItem> DragTeamSkillEnd
    {
        get { return _m_aDragTeamSkillEnd; }
        set { _m_aDragTeamSkillEnd = value; }
    }

    public TeamSkillObj SkillObj
    {
        get { return _m_sSkillObj; }
    }

    //////////////////////////////////////////////////////////////////////////
    // private 

    protected override void _onDiscard()
    {
        // Releases the icon wrapper and drops the drag callback, so the discarded item keeps no
        // reference to its listener.
        if (_m_sSkillIcon != null)
        {
            _m_sSkillIcon.discard();
        }
        _m_sSkillIcon = null;

        _m_aDragTeamSkillEnd = null;
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        // Reset only drops the drag callback; the skill object and icon are kept.
        _m_aDragTeamSkillEnd = null;
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onWndInitDone()
    {
        // Without a bound view nothing is wired. setSkillObj relies on the icon wrapper, which is
        // built only when the view has a skill_icon.
        if (wnd == null)
        {
            return;
        }

        if (wnd.skill_icon != null)
        {
            _m_sSkillIcon = new WCGGuiWndSprite(wnd.skill_icon);
        }

        // All handlers attach to the same button, so one gesture can raise press, drag and click
        // callbacks on this item.
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnSkill, OnClickSkill);
        GarvaFen.ALUGUICommon.combineBtnPress(wnd.btnSkill, OnPressSkill);
        GarvaFen.ALUGUICommon.combineBeginDrag(wnd.btnSkill, OnBeginDargSkill);
        GarvaFen.ALUGUICommon.combineDrag(wnd.btnSkill, OnDargSkill);
        GarvaFen.ALUGUICommon.combineEndDrag(wnd.btnSkill, OnEndDargSkill);

        _m_fDragMinDisX = (float)Screen.width * wnd.dragTriggerWidthRate;
        _m_fDragMinDisY = (float)Screen.height * wnd.dragTriggerHeightRate;

        // A long press opens the skill tooltip through _onLongPressUseButton.
        GarvaFen.ALUGUICommon.combineBtnLongPress(wnd.btnSkill, _onLongPressUseButton);
    }

    //drag skill
    private Vector2 _m_vBeginPos;

    protected void OnBeginDargSkill(Vector2 _position)
    {
        // The start point is the origin for the trigger distance, and a new drag also clears any
        // crossing left over from the previous one.
        _m_vBeginPos = _position;
        _m_bIsDraging = true;
        _m_bIsDragingBuilding = false;
        // The cancel area switches to team skill mode and receives the start position before any
        // movement.
        WCGGGUIWndBattleDragCancel.instance.chgViewType(DragCancelType.TEAM_SKILL);

        if (_ATWCGBasicUIScene<WCGGUISceneBattle>.instance.onBattleDragCancelScreenPos != null)
        {
            _ATWCGBasicUIScene<WCGGUISceneBattle>.instance.onBattleDragCancelScreenPos(_position);
        }
    }
    
    private void OnDargSkill(Vector2 _position)
    {
        // Moves that arrive without a begin, or after an end or dragDailure, are ignored.
        if (!_m_bIsDraging)
        {
            return;
        }

        float _disX = _position.x - _m_vBeginPos.x;
        float _disY = _position.y - _m_vBeginPos.y;
        // Either axis alone can trigger. Example: with a start at (100, 100) and thresholds of 192
        // and 108, the position (300, 120) gives |200| >= 192, so the skill is aimed; at (150,
        // 180) neither 50 nor 80 reaches its threshold, so the else branch runs.
        if ((_m_fDragMinDisX != 0 && Math.Abs(_disX) >= _m_fDragMinDisX) ||
            (_m_fDragMinDisY != 0 && Math.Abs(_disY) >= _m_fDragMinDisY))
        {
            //is this first edge
            if (!_m_bIsDragingBuilding)
            {
                // This runs only on the first crossing. The skill is selected in the battle bar
                // unless it is already the bar's last item, and the cancel area is shown.
                if (WCGGGUIWndBattleBar.instance.SkillSubWnd.lastItem != this)
                {
                    WCGGGUIWndBattleBar.instance.setSelectSkill(this);
                }                

                if (_ATWCGBasicUIScene<WCGGUISceneBattle>.instance.onBattleSetCancelRecShow != null)
                {
                    _ATWCGBasicUIScene<WCGGUISceneBattle>.instance.onBattleSetCancelRecShow(true);
                }
                
                _m_bIsDragingBuilding = true;
            }


            // Every move beyond the threshold updates both the aim position and the cancel area's
            // pointer position.
            WCGSingleton<WCGUseSkill>.instance.onDragScreenPos(_position);

            if (_ATWCGBasicUIScene<WCGGUISceneBattle>.instance.onBattleDragCancelScreenPos != null)
            {
                _ATWCGBasicUIScene<WCGGUISceneBattle>.instance.onBattleDragCancelScreenPos(_position);
            }
        }
        else
        {
            // Moving back inside the distance deselects the skill and hides the cancel area.
            // Clearing the flag makes the next crossing select the skill again.
            WCGGGUIWndBattleBar.instance.disSelectSkill(this);
            _m_bIsDragingBuilding = false;

            if (_ATWCGBasicUIScene<WCGGUISceneBattle>.instance.onBattleSetCancelRecShow != null)
            {
                _ATWCGBasicUIScene<WCGGUISceneBattle>.instance.onBattleSetCancelRecShow(false);
            }
        }
    }

    private void OnEndDargSkill(Vector2 _position)
    {
        if (!_m_bIsDraging)
        {
            return;
        }

        // The end callback fires only if the pointer was beyond the threshold at release;
        // releasing inside it just ends the drag.
        if (_m_bIsDragingBuilding && DragTeamSkillEnd != null)
        {
            DragTeamSkillEnd(_position, this);
        }

        _m_bIsDraging = false;
        _m_bIsDragingBuilding = false;

        // The cancel area receives the release position even when no end callback fired.
        if (_ATWCGBasicUIScene<WCGGUISceneBattle>.instance.onBattleDragCancelScreenPos != null)
        {
            _ATWCGBasicUIScene<WCGGUISceneBattle>.instance.onBattleDragCancelScreenPos(_position);
        }
    }

    #region use
    /// <summary>
    /// These wrappers run the same logic as the button's own drag events, so callers outside this
    /// item can drive a drag through it.
    /// </summary>
    public void beginDargSkill(Vector2 _vec)
    {
        OnBeginDargSkill(_vec);
    }

    public void dargSkill(Vector2 _vec)
    {
        OnDargSkill(_vec);
    }

    public void dragDailure(Vector2 _vec)
    {
        // This is the abort path. It deselects the skill, returns the cancel area to NONE, puts
        // the stage back into a NormalStageOp and clears both flags, without firing
        // DragTeamSkillEnd.
        WCGGGUIWndBattleBar.instance.disSelectSkill(this);
        WCGGGUIWndBattleDragCancel.instance.chgViewType(DragCancelType.NONE);
        _AWCGGStageBattle.instance.SetOperationState(new NormalStageOp());

        _m_bIsDraging = false;
        _m_bIsDragingBuilding = false;

        if (_ATWCGBasicUIScene<WCGGUISceneBattle>.instance.onBattleDragCancelScreenPos != null)
        {
            _ATWCGBasicUIScene<WCGGUISceneBattle>.instance.onBattleDragCancelScreenPos(_vec);
        }
    }

    public void dragEnd(Vector2 _vec)
    {
        OnEndDargSkill(_vec);
    }
    #endregion
    private void _onLongPressUseButton()
    {
        // The tooltip appears only once a skill has been set.
        if (_m_sSkillObj == null)
        {
            return;
        }

        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneActorToolTip>.instance.showTeamskillToolTip(_m_sSkillObj);
    }

    //////////////////////////////////////////////////////////////////////////
    // event
    private void OnClickSkill(GameObject _go)
    {
        // A plain click goes straight to selection in the battle bar, with no threshold involved.
        WCGGGUIWndBattleBar.instance.setSelectSkill(this);
    }

    private void OnPressSkill(bool _press, PointerEventData _pressInfo)
    {
        // Each press and each release adds one to the counter before queuing a task that runs
        // after 1.5 seconds. ShowSkillIntroduce returns when its argument differs from the
        // counter.
        _m_iPressSerialize++;

        //show introduce
        GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new GarvaFen.ALCommonActionMonoTask(() =>
            {
                ShowSkillIntroduce(_m_iPressSerialize);
            }), 1.5f);
        // Only a release hides the tooltip, and only while it is open.
        if (!_press &&
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneActorToolTip>.instance.isEntered)
        {
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneActorToolTip>.instance.hideTip();
        }
    }

    private void ShowSkillIntroduce(int _opNum)
    {
        if (_opNum != _m_iPressSerialize)
        {
            return;
        }
    }
    #region use

    /// <summary>
    /// use this skill
    /// </summary>
    public StageOperation dealSelect()
    {
        // The new op becomes the stage's operation state and is returned to the caller. The
        // "selected" trigger plays only when both the view and its animator exist.
        UseSkillStageOp _op = new UseSkillStageOp(_m_sSkillObj);
        _AWCGGStageBattle.instance.SetOperationState(_op);

        //effect
        if (wnd != null && wnd.animator != null)
        {
            wnd.animator.SetTrigger("selected");
        }
        return _op;
    }

    public void rollback()
    {
        //rollback effect
        if (wnd != null && wnd.animator != null)
        {
            // Only the animation goes back to idle; the stage operation set by dealSelect is left
            // unchanged.
            wnd.animator.SetTrigger("idle");
        }
    }

    #endregion
    #region interface

    public void setSkillObj(TeamSkillObj _skillObj)
    {
        _m_sSkillObj = _skillObj;

        // Needs a non-null skill and the icon wrapper built in _onWndInitDone.
        _m_sSkillIcon.showWnd();
        _m_sSkillIcon.setTexture(_skillObj.SkillRef.skill_icon);

        // The two lists are set in opposite ways. With use_num 3 the show list scales to 1 and the
        // hide list to 0; with use_num 0 it is the reverse.
        _randomSkillShow(_skillObj.SkillRef.use_num > 0);
        _randomSkillHide(_skillObj.SkillRef.use_num > 0);
    }

    public void refreshProgress()
    {
        if (wnd == null)
        {
            return;
        }

        // Reads the skill given to setSkillObj, so it must be called after that.
        GarvaFen.ALUGUICommon.setSliderScale(wnd.skill_progress, _m_sSkillObj.cdProgress);

        // The cost is truncated before the test. A cost of 0.7 counts as free and shows the
        // translated name; 12.9 shows the text 12 in the cost box.
        if ((int)_m_sSkillObj.reset_cost == 0)
        {
            GarvaFen.ALUGUICommon.setUIObjScale(wnd.rectName, 1.0f);
            GarvaFen.ALUGUICommon.setUIObjScale(wnd.rectCost, 0.0f);

            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtName,
                WCGSingleton<WCGTextTranslate>.instance.getLanguage(_m_sSkillObj.SkillRef.name));
        }
        else
        {
            GarvaFen.ALUGUICommon.setUIObjScale(wnd.rectName, 0.0f);
            GarvaFen.ALUGUICommon.setUIObjScale(wnd.rectCost, 1.0f);

            GarvaFen.ALUGUICommon.setLabelTxt(wnd.extraCostText, ((int)_m_sSkillObj.reset_cost).ToString());
        }
    }
    #endregion

    private void _randomSkillShow(bool _show)
    {
        // Lists missing from the view are skipped. Nodes are hidden by scaling them to 0, not by
        // deactivating them.
        if (wnd.random_skill_show_list != null)
        {
            float _scale = _show ? 1.0f : 0.0f;
            for (int i = 0; i < wnd.random_skill_show_list.Count; i++)
            {
                GarvaFen.ALUGUICommon.setUIObjScale(wnd.random_skill_show_list[i], _scale);
            }
        }
    }

    private void _randomSkillHide(bool _hide)
    {
        if (wnd.random_skill_hide_list != null)
        {
            float _scale = _hide ? 0.0f : 1.0f;
            for (int i = 0; i < wnd.random_skill_hide_list.Count; i++)
            {
                GarvaFen.ALUGUICommon.setUIObjScale(wnd.random_skill_hide_list[i], _scale);
            }
        }
    }
}
