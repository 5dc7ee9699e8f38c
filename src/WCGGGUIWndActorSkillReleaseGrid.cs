/*
 * Drives one hero-skill button that can be used in three ways. A click picks a target
 * automatically through the hero's heroSkillTarInfo and casts at it through WCGBattleInteract.
 * Pressing puts the battle stage into a UseHeroSkillStageOp state, and releasing passes the
 * pointer position to WCGGGUIWndBlood's onSelectHeroSkillOpEnd callback. Dragging moves the skill
 * indicator to the ground point under the pointer, at the hero's view height. setHeroInfo supplies
 * the hero and icon and must precede any input, since the drag handlers read _m_hiHeroInfo without
 * checking it.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIWndActorSkillReleaseGrid : _ATALBasicUISubWnd<WCGGGUIMonoActorSkillReleaseGrid>
{
    private WCGActorHeroMgr.WCGActorHeroInfo _m_hiHeroInfo;
    /// <summary>
    /// Icon wrapper created at init only when the mono has an icon. _onReset drops just its
    /// texture, while _onDiscard destroys the wrapper.
    /// </summary>
    private WCGGuiWndSprite _m_wtSpriteIconWnd;
    private Vector2 _m_sStartDragPos;

    public WCGGGUIWndActorSkillReleaseGrid(WCGGGUIMonoActorSkillReleaseGrid _containerMono) : base(_containerMono)
    {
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
        if (null != _m_wtSpriteIconWnd)
        {
            _m_wtSpriteIconWnd.discardTexture();
        }
        _m_hiHeroInfo = null;
    }

    protected override void _onDiscard()
    {
        if (null != _m_wtSpriteIconWnd)
        {
            _m_wtSpriteIconWnd.discard();
        }
        _m_wtSpriteIconWnd = null;
        _m_hiHeroInfo = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }
        if (null != wnd.icon)
        {
            _m_wtSpriteIconWnd = new WCGGuiWndSprite(wnd.icon);
        }
        // All pointer events come from the single btnDrag control, so click, press and drag
        // callbacks can all fire for one gesture.
        ALUGUICommon.combineBtnClick(wnd.btnDrag, _onClickItem);
        ALUGUICommon.combineBeginDrag(wnd.btnDrag, _onBeginDragItem);
        ALUGUICommon.combineDrag(wnd.btnDrag, _onDragItem);
        ALUGUICommon.combineEndDrag(wnd.btnDrag, _onEndDragItem);
        ALUGUICommon.combineBtnPress(wnd.btnDrag, _onPressBtn);
        setScale();
    }

    public void setHeroInfo(WCGActorHeroMgr.WCGActorHeroInfo _heroInfo)
    {
        _m_hiHeroInfo = _heroInfo;

        if (null != _m_wtSpriteIconWnd)
        {
            // Reads _heroInfo.skillRef directly, so a null hero info here throws whenever an icon
            // exists.
            _m_wtSpriteIconWnd.setTexture(_heroInfo.skillRef.icon);
        }
    }

    public void setScale(float _scale = 1.0f)
    {
        if (null == wnd)
        {
            return;
        }

        // Clamps the same way as the operation grid: each bound applies only when positive.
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

    #region PrivateFunc
    private void _onPressBtn(bool _isPress, PointerEventData _EventDatas)
    {
        if (_isPress)
        {
            // Press start requires the hero, its skill and its actor logic, and logs an error
            // otherwise.
            if (_m_hiHeroInfo == null || _m_hiHeroInfo.heroSkill == null || _m_hiHeroInfo.actorLogic == null)
            {
                Debug.LogError("hero skill is null");
                return;
            }
            if (!_m_hiHeroInfo.canUseHeroSkill())
            {
                _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*inconformity_cast_condition"));
                return;
            }
            // The stage op is built from the hero's actorRef with false as its flag, matching
            // _onBeginDragItem.
            UseHeroSkillStageOp op =  new UseHeroSkillStageOp(_m_hiHeroInfo.actorRef, false);
            _AWCGGStageBattle.instance.SetOperationState(op);
        }
        else
        {
            if (WCGGGUIWndBlood.instance.onSelectHeroSkillOpEnd != null)
            {
                // On release, the screen position of the pointer is passed to whatever callback
                // WCGGGUIWndBlood currently holds, if any.
                WCGGGUIWndBlood.instance.onSelectHeroSkillOpEnd(_EventDatas.position);
            }
        }
    }

    private void _onClickItem(GameObject _go)
    {
        if (_m_hiHeroInfo == null)
        {
            Debug.LogError("hero skill is null");
            return;
        }
        if (!_m_hiHeroInfo.canUseHeroSkill())
        {
            _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*inconformity_cast_condition"));
            return;
        }
        if (_m_hiHeroInfo.heroSkillTarInfo == null)
        {
            _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*unable_to_search_target"));
            return;
        }
        // Target search runs on the hero actor's AI with 0 as the second argument. A null result
        // shows a failure notice instead of casting.
        _AWCGAIBasicTarInfo tarInfo = _m_hiHeroInfo.heroSkillTarInfo.selectTar(_m_hiHeroInfo.actorLogic.AI, 0);
        if (tarInfo == null)
        {
            _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*search_target_faild"));
            return;
        }
        // Casts for the player's own team at the chosen target's position.
        WCGSingleton<WCGBattleInteract>.instance.UseHeroSkill(_AWCGGStageBattle.instance.BattleMgr.SelfTeam, _m_hiHeroInfo, tarInfo.tarPos);
    }

    private void _onBeginDragItem(Vector2 _pos)
    {
        if (wnd == null)
        {
            return;
        }

        // Starting a drag enters the same stage op as a press and places the indicator at once
        // under the pointer.
        UseHeroSkillStageOp op = new UseHeroSkillStageOp(_m_hiHeroInfo.actorRef, false);
        _AWCGGStageBattle.instance.SetOperationState(op);
        WCGSingleton<WCGUseHeroSkill>.instance.setSKillIndicatorByWorldPos(_getGroundPos(_pos, _m_hiHeroInfo.actorLogic.ViewPos.y));
    }

    private void _onDragItem(Vector2 _pos)
    {
        if (wnd == null)
        {
            return;
        }
        WCGSingleton<WCGUseHeroSkill>.instance.setSKillIndicatorByWorldPos(_getGroundPos(_pos, _m_hiHeroInfo.actorLogic.ViewPos.y));
    }

    private void _onEndDragItem(Vector2 _pos)
    {
        if (wnd == null)
        {
            return;
        }
        // The end of a drag only moves the indicator to the final point, leaving the stage op in
        // place.
        WCGSingleton<WCGUseHeroSkill>.instance.setSKillIndicatorByWorldPos(_getGroundPos(_pos, _m_hiHeroInfo.actorLogic.ViewPos.y));
    }

    /// <summary>
    /// Lets other code forward drag input into this button, as when a drag begins elsewhere.
    /// </summary>
    public void onBeginDragItem(Vector2 _pos)
    {
        _onBeginDragItem(_pos);
    }

    public void onDragItem(Vector2 _pos)
    {
        _onDragItem(_pos);
    }

    protected Vector3 _getGroundPos(Vector2 _uiPos, float _height)
    {
        Ray _ray = WCGCameraController.instance.controlCamera.ScreenPointToRay(_uiPos);
        Vector3 _cameraFwd = WCGCameraController.instance.controlCamera.transform.forward.normalized;
        // Starts from the ray's origin on the camera's near side, not from a hit test.
        Vector3 _lfPos = _ray.GetPoint(0);
        // Moves along the camera's forward axis by t = (height − y) / forward.y so the result lies
        // at the given height. For example, origin y 10, height 0 and forward.y −0.5 give t 20 and
        // a point at y 0. A forward.y of 0 makes t non-finite.
        return _lfPos + (_height - _lfPos.y) / _cameraFwd.y * _cameraFwd;
    }

    #endregion
}
