/*
 * Base for one card in the battle grids. It wraps the mono's icon, home-level sprite, buttons,
 * drag area, cost slots and animator. _onWndInitDone wires button and drag callbacks to the
 * abstract handlers, builds one resource wrapper per non-null cost slot and takes the self team,
 * then calls _onItemInit. Refresh draws the icon, home level and costs before the subclass's
 * _onRefresh. Costs pair ActorLevel.produce_cost entries with slots by index and colour each by
 * whether the team can afford it. Animation helpers set named animator parameters, and toRemove
 * can run a callback after the mono's removal time.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// 游戏内的建筑血条
/// 内部监控了选择框
/// </summary>
/// <typeparam name="T"></typeparam>
public abstract class _ATWCGGGUIWndBattleGridItem<T> : _ATALBasicUISubWnd<T>
                                            where T : WCGGGUIMonoBattleGridItem {
    /// <summary>
    /// Stays null when the mono has no rImagIcon, and every use checks for that.
    /// </summary>
    private WCGGuiWndTexture _m_twImgWnd;
    // 该UI的家的等级
    protected WCGGuiWndSprite _m_wtHomeLv;
    /// <summary>
    /// Taken at window init; its ResourceMgr decides whether each cost shows as affordable.
    /// </summary>
    protected WCGBattleTeam _m_btTeam;

    // 建筑消耗资源能力
    private List<WCGGGUIWndCommonBattleResItem> resCostUIItemList;
    private WCGGGUIWndCommonBattleResItem tempResUIItem;

    private bool _m_bCurIsEnough;

    /// <summary>
    /// 获取当前本体物体信息
    /// </summary>
    public abstract WCGActorRefObj ActorRefObj { get; }

    /// <summary>
    /// 获取当前本体物体等级信息
    /// </summary>
    public abstract WCGActorLevel ActorLevel { get; }

    protected abstract void _onItemInit();
    protected abstract void _onItemReset();
    protected abstract void _onItemDiscard();
    /// <summary>
    /// 外界调用刷新时，刷新数据
    /// </summary>
    protected abstract void _onRefresh();

    /// <summary>
    /// 刷新英雄生产的进度(英雄的冷却时间)
    /// </summary>
    public abstract void refreshProgress();

    /// <summary>
    ///  刷新家的等级
    /// </summary>
    public abstract void _refreshHomeLv();

    /// <summary>
    /// 处理编辑操作
    /// </summary>
    public abstract StageOperation dealSelectOp();

    protected abstract void _onClickSelectButton(GameObject _go);
    protected abstract void _onClickCacncelButton(GameObject _go);
    protected abstract void _onPressSelectButton(bool _press, PointerEventData _eventData);
    protected abstract void _onLongPressSelectButton();

    public abstract void _onBeginDragSelectButton(Vector2 _position);
    public abstract void _onDragSelectButton(Vector2 _position);
    public abstract void _onDragEndSelectButton(Vector2 _position);

    public _ATWCGGGUIWndBattleGridItem(T _wnd) : base(_wnd) {
    }

    #region 继承子类ATWCGParentSubWnd实现方法
    /// <summary>
    /// Empty here, so showWnd and hideWnd have no effect unless a subclass overrides them.
    /// </summary>
    public override void showWnd() {
    }

    public override void hideWnd() {
    }

    protected override void _onShowWnd() {
    }

    protected override void _onHideWnd() {
    }

    /// <summary>
    /// Reset releases textures but keeps the image wrapper for reuse, while discard drops both
    /// wrappers.
    /// </summary>
    protected override void _onReset() {
        if(_m_twImgWnd != null) {
            _m_twImgWnd.discardTexture();
        }
        if(_m_wtHomeLv != null) {
            _m_wtHomeLv.discardTexture();
        }
        _setItemGray(false);
        _onItemReset();
        resCostUIItemList.Clear();
    }

    protected override void _onDiscard() {
        if (_m_twImgWnd != null) {
            _m_twImgWnd.discard();
        }
        _m_twImgWnd = null;
        if (_m_wtHomeLv != null) {
            _m_wtHomeLv.discardTexture();
        }
        _m_wtHomeLv = null;
        _setItemGray(false);
        _onItemDiscard();
        resCostUIItemList.Clear();
    }

    /// <summary>
    /// With no wnd nothing is wired, and resCostUIItemList stays null.
    /// </summary>
    protected override void _onWndInitDone() {
        if(null == wnd) {
            return;
        }
        if(null != wnd.rImagIcon) {
            _m_twImgWnd = new WCGGuiWndTexture(wnd.rImagIcon);
        }
        if(null != wnd.imgHomeLv) {
            _m_wtHomeLv = new WCGGuiWndSprite(wnd.imgHomeLv);
        }
        // Click, press and long press all bind to btnSelect; cancel has its own button.
        ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickSelectButton);
        ALUGUICommon.combineBtnClick(wnd.cancelSelectBtn, _onClickCacncelButton);
        ALUGUICommon.combineBtnPress(wnd.btnSelect, _onPressSelectButton);
        ALUGUICommon.combineBtnLongPress(wnd.btnSelect, _onLongPressSelectButton);
        // 拖拽操作赋予
        ALUGUICommon.combineBeginDrag(wnd.dragOpGo, _onBeginDragSelectButton);
        ALUGUICommon.combineDrag(wnd.dragOpGo, _onDragSelectButton);
        ALUGUICommon.combineEndDrag(wnd.dragOpGo, _onDragEndSelectButton);
        
        // One wrapper per cost slot in the mono, in the same order, so cost index i maps to slot
        // i.
        resCostUIItemList = new List<WCGGGUIWndCommonBattleResItem>();
        if(wnd.costResList != null) {
            WCGGGUIMonoCommonBattleResItem tResMono = null;
            for(int i = 0; i < wnd.costResList.Count; i++) {
                tResMono = wnd.costResList[i];
                if(tResMono == null) {
                    continue;
                }
                tempResUIItem = new WCGGGUIWndCommonBattleResItem(tResMono);
                resCostUIItemList.Add(tempResUIItem);
            }
        }
        // The stage battle instance must exist when the card's window finishes init.
        _m_btTeam = _AWCGGStageBattle.instance.BattleMgr.SelfTeam;
        // The subclass hook runs last, after every wrapper and callback is in place.
        _onItemInit();
    }
    #endregion
    /// <summary>
    /// 刷新函数
    /// </summary>
    public void Refresh() {
        // Does nothing until the subclass supplies both actor and level. The order is icon, home
        // level, costs, then subclass data.
        if (ActorRefObj == null || ActorLevel == null) {
            return;
        }
        if (_m_twImgWnd != null) {
            _m_twImgWnd.showWnd();
            _m_twImgWnd.setTexture(ActorRefObj.icon);
        }
        _refreshHomeLv();
        _refreshUnitCost();
        _onRefresh();
    }

    /// <summary>
    /// Reads wnd.grayImgList directly, so it needs a live wnd.
    /// </summary>
    protected void _setItemGray(bool _gray) {
        if(_gray) {
            for (int i = 0; i < wnd.grayImgList.Count; i++) {
                WCGGameCommonInfo.grayImage(wnd.grayImgList[i]);
            }
        }else {
            for (int i = 0; i < wnd.grayImgList.Count; i++) {
                WCGGameCommonInfo.disgrayImage(wnd.grayImgList[i]);
            }
        }
    }

    /// <summary>
    /// 刷新在血条上的 BattleUnit 消耗够不够（是否变色)
    /// </summary>
    public void refreshBattleUnitCostEnough() {
        // Runs the same path as _refreshUnitCost; both end in _refreshResCost with the level's
        // produce costs.
        _refreshBattleUnitCostEnough();
    }

    /// <summary>
    /// 刷新该单位的建筑消耗
    /// </summary>
    protected void _refreshUnitCost() {
        if (ActorRefObj == null || ActorLevel == null) {
            return;
        }
        _refreshResCost(ActorLevel.produce_cost);
    }

    /// <summary>
    /// Pairs costs with slots by index. With 3 costs and 2 slots, the third cost is not shown; with
    /// 1 cost and 3 slots, slot 0 shows it and slots 1 and 2 are hidden.
    /// </summary>
    private void _refreshResCost(List<WCGActorCost> _actorCostList) {
        WCGActorCost tActorCost = null;
        int tCount = 0;
        for (int i = 0; i < _actorCostList.Count; i++) {
            if (i >= resCostUIItemList.Count) {
                break;
            }
            tActorCost = _actorCostList[i];
            if (tActorCost == null) {
                continue;
            }
            tempResUIItem = resCostUIItemList[i];
            // 显示
            tempResUIItem.showWnd();
            // 设置数据
            tempResUIItem.setBattleResItem(tActorCost.cost_resource_type, tActorCost.produce_cost, string.Empty);
            // Colour comes from whether the team's resources cover this amount of this resource
            // type.
            tempResUIItem.refreshTextColor(_m_btTeam.ResourceMgr.OperationEnough(tActorCost.cost_resource_type,
                tActorCost.produce_cost));

            tCount++;
        }
        // 剩余的UI隐藏
        for (int i = tCount; i < resCostUIItemList.Count; i++) {
            tempResUIItem = resCostUIItemList[i];
            if (tempResUIItem == null) {
                continue;
            }
            tempResUIItem.hideWnd();
        }
    }

    /// <summary>
    /// 刷新生产不足
    /// </summary>
    protected void _refreshBattleUnitCostEnough() {
        if(ActorRefObj == null || ActorLevel == null) {
            return;
        }
        _refreshResCost(ActorLevel.produce_cost);
    }

    /// <summary>
    /// 外界刷新提示去出现
    /// </summary>
    public void toAppear() {
        // Sets the animator's "state" integer to IDLE. _setAnimState casts the enum to int, so the
        // enum values must match the animator's states.
        _setAnimState(EWCGGUIBattleActorUIState.IDLE);
    }

    private void _setAnimState(EWCGGUIBattleActorUIState _state) {
        if(null == wnd || wnd.anim == null) {
            return;
        }
        wnd.anim.SetInteger("state", (int)_state);
    }

    /// <summary>
    /// 设置动画选择状态
    /// </summary>
    /// <param name="_isSelect"></param>
    public void setAnimSelectState(bool _isSelect) {
        if (null == wnd || wnd.anim == null) {
            return;
        }
        // Bool parameter for the raised, selected pose.
        wnd.anim.SetBool("toMoveUp", _isSelect);
    }
    /// <summary>
    /// 设置自动复活还是开启自动复活动画
    /// </summary>
    /// <param name="_isAutoResurrect"></param>
    public void setAnimOpenAutoResurrectState(bool _isAutoResurrect) {
        if (null == wnd || wnd.anim == null) {
            return;
        }
        wnd.anim.SetBool("autoadd", _isAutoResurrect);
    }

    public void setAnimLockState(bool _isUnlock){
        if (null == wnd || wnd.anim == null) {
            return;
        }
        // Bool parameter that switches the card between its locked and unlocked animation.
        wnd.anim.SetBool("to_unlock", _isUnlock);
    }

    /// <summary>
    /// 设置动画新添加状态
    /// </summary>
    public void toAddNew() {
        _setAnimState(EWCGGUIBattleActorUIState.ADD);
    }
    /// <summary>
    /// 外界刷新提示闪烁
    /// </summary>
    public void redNotice() {
        _setTriggerEvent("red");
    }
    /// <summary>
    /// 外界刷新提示消除
    /// </summary>
    public void toRemove(Action _doneDelegate = null) {
        // Plays the REMOVE state. The callback is queued with wnd.removeAniTime as delay, so a
        // grid can remove the widget after the exit animation. With no callback, nothing is
        // scheduled.
        _setAnimState(EWCGGUIBattleActorUIState.REMOVE);
        if(_doneDelegate != null) {
            ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(_doneDelegate), wnd.removeAniTime);
        }
    }
    public void _setTriggerEvent(string _eventStr) {
        if (null == wnd || wnd.anim == null) {
            return;
        }
        // Sets a one-shot trigger; _resetTriggerEvent clears one that has not fired yet.
        wnd.anim.SetTrigger(_eventStr);
    }
    public void _resetTriggerEvent(string _eventStr) {
        if (null == wnd || wnd.anim == null) {
            return;
        }
        wnd.anim.ResetTrigger(_eventStr);
    }

    public void playerAnimation(string _animName) {
        if (null == wnd || wnd.actorAnim == null) {
            return;
        }
        // Plays a state on actorAnim, a separate animator from the one that drives the card
        // states.
        wnd.actorAnim.Play(_animName);
    }
	
}
