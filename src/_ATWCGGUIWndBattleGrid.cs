/*
 * Base for battle unit grids: it keeps its own list of child item windows and binds to the self
 * team's resource, card production, selection and team-value events. A generation counter,
 * _m_iSerialize, is raised on reset, discard and each appear or disappear run. Every delayed task
 * captures the counter when created and does nothing if it has changed by the time it runs, so
 * staggered animations from an earlier run are dropped. appearAllItem and disappearAllItem stagger
 * item animations by intervalTime and schedule a completion callback after the animation time plus
 * the total stagger. When the self group changes, all team subscriptions are moved from the old
 * team to the new one.
 */
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

public abstract class _ATWCGGUIWndBattleGrid<T, M, I> : _ATWCGGGUIWndBattleSelectGrid<T, M, I> where T : WCGGGUIMonoBattleGridItem
                                                                                 where M : _TWCGGGUIMonoBattleGrid<T>
                                                                                 where I : _ATWCGGGUIWndBattleGridItem<T>
{
    /// <summary>
    /// Holds only items added through this class's addItemWnd; items added through a base-typed
    /// reference bypass the new-hidden method and are not tracked.
    /// </summary>
    protected List<I> _m_lChildItemList = null;
    /// <summary>
    /// Generation counter compared by WCGGUIWndBattleGridDisapearMonoTask.deal; any increment
    /// cancels every task already scheduled.
    /// </summary>
    protected long _m_iSerialize = 0L;
    protected WCGBattleTeam _m_btCurBattleTeam = null;

    #region IWCGBattleActorChg interface
    public abstract void onRefreshBattleUnit(WCGActorLogic _actor, EWCGActorChgType _type);
    #endregion

    public _ATWCGGUIWndBattleGrid(M _containerMono) : base(_containerMono)
    {
        _m_lChildItemList = new List<I>();
    }

    protected abstract void _onProductStateChg(WCGActorCardMgr.CardProduce _produce);
    protected abstract void _onProductDone(WCGActorCardMgr.CardProduce _produce);

    protected abstract void _onSelectActorLogic(WCGActorLogic _actor);

    protected override void _onShowWnd()
    {

    }

    protected override void _onHideWnd()
    {

    }

    /// <summary>
    /// Unsubscribes exactly the handlers _onWndInitDone and _onSelfGroupChgChange added, so a
    /// discarded grid receives no further team events.
    /// </summary>
    protected override void _onDiscard()
    {
        _onGridDiscard();

        _m_iSerialize++;
        _m_lChildItemList.Clear();

        if (null != _AWCGGStageBattle.instance)
        {
            WCGBattleMgr battleMgr = _AWCGGStageBattle.instance.BattleMgr;
            battleMgr.onSelfGroupChg -= _onSelfGroupChgChange;
        }

        if (null != _m_btCurBattleTeam)
        {
            _m_btCurBattleTeam.ResourceMgr.onResourceCountChg -= _onResourceCountChange;
            _m_btCurBattleTeam.CardMgr.onProductStateChg -= _onProductStateChg;
            _m_btCurBattleTeam.CardMgr.onProductDone -= _onProductDone;
            _m_btCurBattleTeam.ActorMgr.onSelectActorLogic -= _onSelectActorLogic;
            _m_btCurBattleTeam.TeamValueTypeChg -= _onTeamValueTypeChg;
        }

        _m_btCurBattleTeam = null;
    }

    protected abstract void _onTeamValueTypeChg(EWCGTeamValueType _teamValueType, float _chgValue);
    protected abstract void _onGridReset();
    protected abstract void _onGridDiscard();

    protected override void _onReset()
    {
        _onGridReset();

        _m_iSerialize++;

        _m_lChildItemList.Clear();
    }

    /// <summary>
    /// Reads _AWCGGStageBattle.instance without a null check, so the battle stage must exist by the
    /// time the window finishes initialising.
    /// </summary>
    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        WCGBattleMgr battleMgr = _AWCGGStageBattle.instance.BattleMgr;
        battleMgr.onSelfGroupChg += _onSelfGroupChgChange;

        _m_btCurBattleTeam = _AWCGGStageBattle.instance.BattleMgr.SelfTeam;

        if (null != _m_btCurBattleTeam)
        {
            _m_btCurBattleTeam.ResourceMgr.onResourceCountChg += _onResourceCountChange;
            _m_btCurBattleTeam.CardMgr.onProductStateChg += _onProductStateChg;
            _m_btCurBattleTeam.CardMgr.onProductDone += _onProductDone;
            _m_btCurBattleTeam.ActorMgr.onSelectActorLogic += _onSelectActorLogic;
            _m_btCurBattleTeam.TeamValueTypeChg += _onTeamValueTypeChg;
        }
    }

    public new I addItemWnd()
    {
        I itemWnd = base.addItemWnd();
        if (null == itemWnd)
        {
            return null;
        }
        _m_lChildItemList.Add(itemWnd);
        return itemWnd;
    }

    public new void removeItemWnd(I _itemWnd)
    {
        base.removeItemWnd(_itemWnd);
        _m_lChildItemList.Remove(_itemWnd);
    }

    /// <summary>
    /// The tracking list is cleared before the base clears its items, so it never refers to removed
    /// windows.
    /// </summary>
    public new void clearAll()
    {
        _m_lChildItemList.Clear();
        base.clearAll();
    }

    /// <summary>
    /// The counter is raised first, so tasks from an earlier appear or disappear run are cancelled
    /// while the new tasks capture the new value.
    /// </summary>
    public void disappearAllItem(System.Action _doneAction)
    {
        _m_iSerialize++;

        deselectItem();

        I tempItem = null;
        float fTotalTime = 0f;
        // With disapearAniTime 0.5, intervalTime 0.1 and three items, the items are removed at 0,
        // 0.1 and 0.2 and the done action runs at 0.8. With intervalTime 0 all items are removed
        // at once and the action runs at 0.5.
        float fTimeOffset = wnd.disapearAniTime;
        for (int i = 0; i < _m_lChildItemList.Count; i++)
        {
            tempItem = _m_lChildItemList[i];
            // A null entry is skipped without adding to the stagger, so it shifts neither later
            // items nor the done time.
            if (null == tempItem)
            {
                continue;
            }

            if (wnd.intervalTime > 0f)
            {
                // Copied into a per-iteration local so each delayed lambda removes its own item.
                I delayItem = tempItem;
                ALMonoTaskMgr.instance.addMonoTask(new WCGGUIWndBattleGridDisapearMonoTask(this, () =>
                {
                    delayItem.toRemove(null);
                }), fTotalTime);
                fTimeOffset += wnd.intervalTime;
                fTotalTime += wnd.intervalTime;
            }
            else
            {
                tempItem.toRemove(null);
            }
        }

        if (null != _doneAction)
        {
            ALMonoTaskMgr.instance.addMonoTask(new WCGGUIWndBattleGridDisapearMonoTask(this, _doneAction), fTimeOffset);
        }

        ALUGUICommon.setGameObjEnable(wnd.maskGo, false);
    }

    /// <summary>
    /// Mirrors disappearAllItem with apearAniTime and toAppear, but leaves the selection as it is
    /// and enables the mask instead of disabling it.
    /// </summary>
    public void appearAllItem(System.Action _doneAction)
    {
        _m_iSerialize++;

        I tempItem = null;
        float fTotalTime = 0f;
        float fTimeOffset = wnd.apearAniTime;
        for (int i = 0; i < _m_lChildItemList.Count; i++)
        {
            tempItem = _m_lChildItemList[i];
            if (null == tempItem)
            {
                continue;
            }

            if (wnd.intervalTime > 0f)
            {
                I delayItem = tempItem;
                ALMonoTaskMgr.instance.addMonoTask(new WCGGUIWndBattleGridDisapearMonoTask(this, () =>
                {
                    delayItem.toAppear();
                }), fTotalTime);
                fTimeOffset += wnd.intervalTime;
                fTotalTime += wnd.intervalTime;
            }
            else
            {
                tempItem.toAppear();
            }
        }

        if (null != _doneAction)
        {
            ALMonoTaskMgr.instance.addMonoTask(new WCGGUIWndBattleGridDisapearMonoTask(this, _doneAction), fTimeOffset);
        }

        ALUGUICommon.setGameObjEnable(wnd.maskGo, true);
    }

    protected override StageOperation _onSelectItem(I _item)
    {
        if(null == _item)
        {
            return null;
        }

        _item.setAnimSelectState(true);

        return _item.dealSelectOp();
    }

    protected override void _onDeselectItem(I _item)
    {
        if (null == _item)
        {
            return;
        }
        _item.setAnimSelectState(false);
    }

    /// <summary>
    /// A delayed action tied to one grid generation; it runs at most once because the action is
    /// cleared after the first successful deal.
    /// </summary>
    public class WCGGUIWndBattleGridDisapearMonoTask : _IALBaseMonoTask
    {
        private _ATWCGGUIWndBattleGrid<T, M, I> _m_wGrid = null;
        private long _m_iSerialize = 0L;
        private System.Action _m_dAction = null;
        public WCGGUIWndBattleGridDisapearMonoTask(_ATWCGGUIWndBattleGrid<T, M, I> _gridWnd, System.Action _delegate)
        {
            _m_wGrid = _gridWnd;
            _m_iSerialize = _gridWnd._m_iSerialize;
            _m_dAction = _delegate;
        }

        public void deal()
        {
            if (_m_iSerialize != _m_wGrid._m_iSerialize)
            {
                return;
            }

            if (null != _m_dAction)
            {
                _m_dAction();
            }
            _m_dAction = null;
        }
    }

    public void refreshBattleUnitProgress()
    {
        I tempItem = null;
        for (int  i = 0;  i < _m_lChildItemList.Count;  i++)
        {
            tempItem = _m_lChildItemList[i];
            if (null == tempItem)
            {
                continue;
            }

            tempItem.refreshProgress();
        }
    }

    public void onAutoResurrectChg(bool _isOpen)
    {
        I tempItem = null;
        for (int i = 0; i < _m_lChildItemList.Count; i++)
        {
            tempItem = _m_lChildItemList[i];
            if (null == tempItem)
            {
                continue;
            }
            tempItem.setAnimOpenAutoResurrectState(_isOpen);
        }
    }

    public void refreshBattleUnitCostEnough()
    {
        I tempItem = null;
        for (int i = 0; i < _m_lChildItemList.Count; i++)
        {
            tempItem = _m_lChildItemList[i];
            if (null == tempItem)
            {
                continue;
            }

            tempItem.refreshBattleUnitCostEnough();
        }
    }

    /// <summary>
    /// The old team's handlers are removed before the new team's are added, so handlers are not
    /// doubled and events from the old team stop arriving.
    /// </summary>
    private void _onSelfGroupChgChange()
    {
        if (null != _m_btCurBattleTeam)
        {
            _m_btCurBattleTeam.ResourceMgr.onResourceCountChg -= _onResourceCountChange;
            _m_btCurBattleTeam.CardMgr.onProductStateChg -= _onProductStateChg;
            _m_btCurBattleTeam.CardMgr.onProductDone -= _onProductDone;
            _m_btCurBattleTeam.ActorMgr.onSelectActorLogic -= _onSelectActorLogic;
            _m_btCurBattleTeam.TeamValueTypeChg -= _onTeamValueTypeChg;
        }

        _m_btCurBattleTeam = _AWCGGStageBattle.instance.BattleMgr.SelfTeam;

        if (null != _m_btCurBattleTeam)
        {
            _m_btCurBattleTeam.ResourceMgr.onResourceCountChg += _onResourceCountChange;
            _m_btCurBattleTeam.CardMgr.onProductStateChg += _onProductStateChg;
            _m_btCurBattleTeam.CardMgr.onProductDone += _onProductDone;
            _m_btCurBattleTeam.ActorMgr.onSelectActorLogic += _onSelectActorLogic;
            _m_btCurBattleTeam.TeamValueTypeChg += _onTeamValueTypeChg;
        }
    }

    /// <summary>
    /// Any resource change re-checks whether each unit's cost can be paid; the type and amounts are
    /// not used.
    /// </summary>
    protected void _onResourceCountChange(EWCGResouceType _type, EWCGResourceTipType _chgType, float _curValue, float _chgValue)
    {
        refreshBattleUnitCostEnough();
    }
}
