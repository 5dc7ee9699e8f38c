/*
 * Replay and battle-result UI sub-windows are built here on a shared base that wraps mono window
 * objects. The operation grid shows the team's in-progress operations, sorted by progress and
 * capped at a configured count, and each row redraws its progress slider every frame while shown.
 * The team skill grid, after initData binds a team, follows that team's skill add/remove and soul
 * resource events, and reset or discard unsubscribes them. The top-bar player window sums score
 * across every team of a camp and refreshes after a timed animation. The analysis grids add one
 * row per team result, operation rows get collapsible detail rows, and a mono task slides a
 * RectTransform left each frame.
 */
using GarvaFen;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
/// <summary>
/// Rows are reused by slot index: refreshOperation fills slot i from the i-th sorted actor, creates
/// a row with addItemWnd only when no row exists yet for that slot, and hides rows past the shown
/// count.
/// </summary>
public class WCGGGUIWndReplayOperationGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoReplayOperationItem, WCGGGUIMonoReplayOperationGrid, WCGGGUIWndReplayOperationItem>
{
    #region param data
    /// <summary> 操作信息list </summary>
    private List<WCGGGUIWndReplayOperationItem> _m_wOperationItemList;
    /// <summary> 最大序列化操作结点数 </summary>
    private int _m_ItemMaxNum;
    /// <summary> 当前正在操作发动的列表队列 </summary>
    private List<WCGActorLogic> actorList;
    /// <summary> 团队 </summary>
    private WCGBattleTeam _m_btTeam;
    #endregion

    #region attribute
    /// <summary> 操作队伍 </summary>
    public WCGBattleTeam team { get { return _m_btTeam; } }
    #endregion
    public WCGGGUIWndReplayOperationGrid(WCGGGUIMonoReplayOperationGrid _wnd) : base(_wnd) { }

    protected override WCGGGUIWndReplayOperationItem _createItemWnd(WCGGGUIMonoReplayOperationItem _itemMono)
    {
        WCGGGUIWndReplayOperationItem obj = new WCGGGUIWndReplayOperationItem(_itemMono);
        return obj;
    }

    /// <summary>
    /// Leaves the row list null, so methods that index it rely on _onWndInitDone having built it
    /// again.
    /// </summary>
    protected override void _onDiscard()
    {
        if (_m_wOperationItemList != null)
        {
            _m_wOperationItemList.Clear();
        }
        _m_wOperationItemList = null;
    }

    protected override void _onHideWnd() { }

    /// <summary>
    /// Only the tracking list is emptied here; the next refreshOperation finds no rows by index and
    /// asks addItemWnd for new ones.
    /// </summary>
    protected override void _onReset()
    {
        if (_m_wOperationItemList != null)
        {
            _m_wOperationItemList.Clear();
        }
    }

    protected override void _onShowWnd() { }

    /// <summary>
    /// Without a mono window nothing is set up, and the list, cap and actor buffer stay null.
    /// </summary>
    protected override void _onWndInitDone()
    {
        if ((UnityEngine.Object)null == (UnityEngine.Object)(wnd))
        {
            return;
        }

        _m_wOperationItemList = new List<WCGGGUIWndReplayOperationItem>();
        // Uses the configured pre_operation_num when positive, otherwise 2; e.g. a value of 3
        // gives three slots, while 0 or -1 gives two.
        _m_ItemMaxNum = WCGSingleton<WCGRefCoreMgr>.instance.general.pre_operation_num > 0 ?
            WCGSingleton<WCGRefCoreMgr>.instance.general.pre_operation_num : 2;

        actorList = new List<WCGActorLogic>();
    }

    /// <summary>
    /// Null team is ignored and leaves the previous rows and team as they were.
    /// </summary>
    public void refreshOperation(WCGBattleTeam _battleTeam)
    {
        if (_battleTeam == null)
        {
            return;
        }

        _m_btTeam = _battleTeam;
        // The battle manager writes this team's currently operating actors into the reused
        // actorList.
        _battleTeam.BattleMgr.getOperationDoingActorList(_battleTeam, actorList);
        // Ascending by curOperationDealedRate, so the least advanced operation takes slot 0; e.g.
        // rates 0.8 and 0.2 put the 0.2 actor first.
        actorList.Sort(sortOperationActor);

        WCGActorLogic actor = null;
        WCGGGUIWndReplayOperationItem wOItem = null;
        int showNum = 0;

        for (int i = 0; i < actorList.Count; i++)
        {
            // Stops at the cap; with 5 operating actors and a cap of 2, only the two least
            // advanced are shown.
            if (i >= _m_ItemMaxNum)
            {
                break;
            }

            actor = actorList[i];
            if (actor == null)
            {
                continue;
            }

            // A slot with no row yet gets a new one from the container; if the container returns
            // null the slot is skipped and nothing is added to the list.
            if (i >= _m_wOperationItemList.Count)
            {
                wOItem = addItemWnd();
                if (wOItem == null)
                {
                    continue;
                }
                _m_wOperationItemList.Add(wOItem);
            }
            else
            {
                wOItem = _m_wOperationItemList[i];
            }
            // The row is made visible and then bound, and binding redraws icon, texts and costs
            // for this actor.
            wOItem.showWnd();
            wOItem.setOperationItem(actor);
            showNum++;
        }

        // Hides rows left over from an earlier, longer refresh; e.g. three rows and now one actor
        // hides rows 1 and 2.
        for (int i = showNum; i < _m_wOperationItemList.Count; i++)
        {
            _m_wOperationItemList[i].hideWnd();
        }
    }

    /// <summary>
    /// Sort comparison on operation progress rate, giving ascending order.
    /// </summary>
    private int sortOperationActor(WCGActorLogic _a, WCGActorLogic _b)
    {
        int result = _a.OperationInfo.curOperationDealedRate.CompareTo(_b.OperationInfo.curOperationDealedRate);
        return result;
    }

    /// <summary>
    /// Linear search by reference equality against each row's actorLogic; returns null when no row
    /// holds the actor.
    /// </summary>
    private WCGGGUIWndReplayOperationItem _getOperationItem(WCGActorLogic _actor)
    {
        WCGGGUIWndReplayOperationItem itemWnd = null;
        for (int i = 0; i < _m_wOperationItemList.Count; i++)
        {
            itemWnd = _m_wOperationItemList[i];
            if (itemWnd == null)
            {
                continue;
            }
            if (itemWnd.actorLogic == _actor)
            {
                return itemWnd;
            }
        }
        return null;
    }

    /// <summary> 操作移除 </summary>
    public void removeOperationItem(WCGActorLogic _actor)
    {
        // An actor without a row is a no-op; otherwise the row goes back through the container's
        // removeItemWnd.
        WCGGGUIWndReplayOperationItem itemWnd = _getOperationItem(_actor);
        if (itemWnd != null)
        {
            removeItemWnd(itemWnd);
        }
    }
}
//---------------------------------------------

public class WCGGGUIWndReplayOperationItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoReplayOperationItem>
{
    #region param data
    /// <summary> 结点img </summary>
    private WCGGuiWndSprite _m_wItemImage;
    /// <summary> 团队对象 </summary>
    private WCGBattleTeam _m_btTeam;
    /// <summary> 显示的消耗列表 </summary>
    private List<WCGGGUIWndCommonBattleResItem> _m_lBattleResList;
    /// <summary> 临时结点对象 </summary>
    private WCGGGUIWndCommonBattleResItem tempResUIItem;
    /// <summary> 操作Actor </summary>
    private WCGActorLogic _m_alActor;
    #endregion

    #region attribute
    /// <summary> 操作Actor </summary>
    public WCGActorLogic actorLogic
    {
        get { return _m_alActor; }
    }
    #endregion

    /// <summary>
    /// One operation row with an icon, name and description labels, a progress slider and a fixed
    /// set of cost entries; the slider follows the actor's progress through the UPDATE message
    /// while the row is shown.
    /// </summary>
    public WCGGGUIWndReplayOperationItem(WCGGGUIMonoReplayOperationItem _wnd) : base(_wnd) { }

    /// <summary>
    /// Discard releases the sprite wrapper fully, whereas _onReset only drops its texture and keeps
    /// the wrapper for reuse.
    /// </summary>
    protected override void _onDiscard()
    {
        if (_m_wItemImage != null)
        {
            _m_wItemImage.discard();
        }
        _m_wItemImage = null;

        if (_m_lBattleResList != null)
        {
            _m_lBattleResList.Clear();
        }
        _m_lBattleResList = null;
    }

    protected override void _onHideWnd()
    {
        // Pairs with the registration in _onShowWnd so a hidden row stops updating its slider.
        WinMsg.UnregisterMsg(WinMsgType.UPDATE, new BroadcastCallBack(updatePerFrame));
    }

    protected override void _onReset()
    {
        if (_m_wItemImage != null)
        {
            _m_wItemImage.discardTexture();
        }
        if (_m_lBattleResList != null)
        {
            _m_lBattleResList.Clear();
        }
    }

    protected override void _onShowWnd()
    {
        // Each frame while shown, updatePerFrame receives the UPDATE broadcast.
        WinMsg.RegisterMsg(WinMsgType.UPDATE, new BroadcastCallBack(updatePerFrame));
    }

    /// <summary>
    /// Without a mono window no wrappers are created, and the image, cost list and team stay unset.
    /// </summary>
    protected override void _onWndInitDone()
    {
        if ((UnityEngine.Object)null == (UnityEngine.Object)(wnd))
        {
            return;
        }

        // The sprite wrapper exists only if the prefab has an image; _setImage checks for this.
        if ((UnityEngine.Object)null != (UnityEngine.Object)(wnd.image))
        {
            _m_wItemImage = new WCGGuiWndSprite(wnd.image);
        }

        // The not-operating objects start disabled; setOperationItem later enables them through
        // _chgView(false).
        for (int i = 0; i < wnd.onNotOperationingShowList.Count; i++)
        {
            ALUGUICommon.setGameObjDisable(wnd.onNotOperationingShowList[i]);
        }

        _m_lBattleResList = new List<WCGGGUIWndCommonBattleResItem>();
        if (wnd.monoBattleResItemList != null)
        {
            WCGGGUIMonoCommonBattleResItem mono = null;
            for (int i = 0; i < wnd.monoBattleResItemList.Count; i++)
            {
                mono = wnd.monoBattleResItemList[i];
                // Null cost monos are skipped, so the cost list can be shorter than the prefab
                // list.
                if ((UnityEngine.Object)(mono) == (UnityEngine.Object)(null))
                {
                    continue;
                }
                tempResUIItem = new WCGGGUIWndCommonBattleResItem(mono);
                _m_lBattleResList.Add(tempResUIItem);
            }
        }

        // Costs are shown against the local player's team of the current battle stage, taken once
        // here, not the grid's team.
        _m_btTeam = _AWCGGStageBattle.instance.BattleMgr.SelfTeam;
    }

    /// <summary>
    /// Only positive scales reach the slider; 0 or negative values leave it as it was.
    /// </summary>
    private void _setSliderScale(float _scale)
    {
        if ((UnityEngine.Object)null == (UnityEngine.Object)(wnd))
        {
            return;
        }
        if (_scale > 0.0f)
        {
            ALUGUICommon.setSliderScale(wnd.sldImage, _scale);
        }
    }

    /// <summary>
    /// Each label is written only if that label exists in the prefab.
    /// </summary>
    private void _setText(string _introduce, string _desc)
    {
        if ((UnityEngine.Object)(wnd) == (UnityEngine.Object)(null))
        {
            return;
        }
        if ((UnityEngine.Object)(wnd.nameText) != (UnityEngine.Object)(null))
        {
            ALUGUICommon.setLabelTxt(wnd.nameText, _introduce);
        }
        if ((UnityEngine.Object)(wnd.desText) != (UnityEngine.Object)(null))
        {
            ALUGUICommon.setLabelTxt(wnd.desText, _desc);
        }
    }

    /// <summary>
    /// Needs both the sprite wrapper and a non-null sprite index; otherwise the previous icon
    /// stays.
    /// </summary>
    private void _setImage(WCGGSpriteIndex _image)
    {
        if (_m_wItemImage != null && _image != null)
        {
            _m_wItemImage.setTexture(_image);
        }
    }

    /// <summary>
    /// Fires an animator trigger; does nothing when the window or animator is missing.
    /// </summary>
    private void _setAnimation(string _trigger)
    {
        if ((UnityEngine.Object)null == (UnityEngine.Object)(wnd) || (UnityEngine.Object)null == (UnityEngine.Object)(wnd.animator))
        {
            return;
        }
        wnd.animator.SetTrigger(_trigger);
    }

    /// <summary>
    /// The argument array is ignored; the slider tracks curOperationDealedRate only while the bound
    /// actor's OperationInfo reports isOpIng.
    /// </summary>
    public void updatePerFrame(object[] _objs)
    {
        if (_m_alActor == null || _m_alActor.OperationInfo == null || !_m_alActor.OperationInfo.isOpIng) { return; }
        _setSliderScale(_m_alActor.OperationInfo.curOperationDealedRate);
    }

    /// <summary>
    /// Requires a window and an actor with OperationInfo; otherwise the previous actor stays bound
    /// and nothing is redrawn.
    /// </summary>
    public void setOperationItem(WCGActorLogic _actor)
    {
        if ((UnityEngine.Object)(wnd) == (UnityEngine.Object)(null) ||
            _actor == null || _actor.OperationInfo == null)
        {
            return;
        }

        _m_alActor = _actor;
        _setImage(_m_alActor.OperationInfo.icon);
        _setSliderScale(0);
        _chgView(false);
        // The description is localized with desc_args as its arguments, and the name is localized
        // without any.
        _setText(WCGSingleton<WCGTextTranslate>.instance.getLanguage(_m_alActor.OperationInfo.CurOperation.operation_introduce),
            WCGSingleton<WCGTextTranslate>.instance.getLanguage(_m_alActor.OperationInfo.CurOperation.operation_desc,
                _m_alActor.OperationInfo.CurOperation.desc_args.ToArray()));

        // Costs come from the current operation's cost_condition_list.
        _refreshResCost(_m_btTeam, _m_alActor.OperationInfo.CurOperation.cost_condition_list);
    }

    /// <summary>
    /// Cost i goes into display slot i, up to the number of slots; e.g. 4 costs and 3 slots show
    /// the first three.
    /// </summary>
    private void _refreshResCost(WCGBattleTeam _team, List<WCGActorCost> _actorCostList)
    {
        WCGActorCost wAC = null;
        int showNum = 0;
        for (int i = 0; i < _actorCostList.Count; i++)
        {
            if (i >= _m_lBattleResList.Count)
            {
                break;
            }

            wAC = _actorCostList[i];
            // A null cost entry leaves its slot untouched and is not counted in showNum.
            if (wAC == null)
            {
                continue;
            }

            tempResUIItem = _m_lBattleResList[i];
            tempResUIItem.showWnd();
            // The stored cost is divided by 100 before display, as soul values are elsewhere here;
            // e.g. 500 is shown as 5.
            tempResUIItem.setBattleResItem(wAC.cost_resource_type, wAC.produce_cost / 100, string.Empty);
            showNum++;
        }

        // Hides slots from showNum up, so a shorter cost list than last time clears the extra
        // entries.
        for (int i = showNum; i < _m_lBattleResList.Count; i++)
        {
            tempResUIItem = _m_lBattleResList[i];
            if (tempResUIItem == null)
            {
                continue;
            }
            tempResUIItem.hideWnd();
        }
    }

    /// <summary>
    /// Switches between two object sets: operating objects get the flag and not-operating objects
    /// get its inverse.
    /// </summary>
    private void _chgView(bool _isOnOepration)
    {
        if ((UnityEngine.Object)(wnd) == (UnityEngine.Object)(null))
        {
            return;
        }

        for (int i = 0; i < wnd.onOperationingShowList.Count; i++)
        {
            ALUGUICommon.setGameObjEnable(wnd.onOperationingShowList[i], _isOnOepration);
        }
        for (int i = 0; i < wnd.onNotOperationingShowList.Count; i++)
        {
            ALUGUICommon.setGameObjEnable(wnd.onNotOperationingShowList[i], !_isOnOepration);
        }
    }
}

//------------------------------------
public class WCGGGUIWndReplayTeamSkillGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoTeamSkillGridItem,
    WCGGGUIMonoTeamSkillGrid, WCGGGUIWndTeamSkillGridItem>
{
    #region  param data
    /// <summary> 团队对象 </summary>
    private WCGBattleTeam _m_btBattleTeam;
    /// <summary> 团队技能列表 </summary>
    private List<WCGGGUIWndTeamSkillGridItem> _m_lItemList;
    /// <summary> 临时结点对象 </summary>
    private WCGGGUIWndTeamSkillGridItem _m_tTmpItem;
    #endregion

    /// <summary>
    /// Team skill grid with a soul counter; initData binds a team, adds one row per usable skill,
    /// and subscribes to that team's skill add/remove and resource events.
    /// </summary>
    public WCGGGUIWndReplayTeamSkillGrid(WCGGGUIMonoTeamSkillGrid _gridMono) : base(_gridMono) { }

    protected override WCGGGUIWndTeamSkillGridItem _createItemWnd(WCGGGUIMonoTeamSkillGridItem _itemMono)
    {
        return new WCGGGUIWndTeamSkillGridItem(_itemMono);
    }

    /// <summary>
    /// Unsubscribing before dropping the team stops its events from reaching this window
    /// afterwards.
    /// </summary>
    protected override void _onDiscard()
    {
        if (_m_btBattleTeam != null)
        {
            _m_btBattleTeam.ResourceMgr.onResourceCountChg -= _onResourceCountChange;
            _m_btBattleTeam.SkillMgr.AddTeamSkill -= _addTeamSkill;
            _m_btBattleTeam.SkillMgr.RemoveTeamSkill -= _removeTeamSkill;
        }
        _m_btBattleTeam = null;
    }

    protected override void _onHideWnd() { }

    /// <summary>
    /// Reset unsubscribes but keeps the team reference; a later initData unsubscribes again, and
    /// removing a handler that is not attached leaves a C# event unchanged.
    /// </summary>
    protected override void _onReset()
    {
        if (_m_btBattleTeam != null)
        {
            _m_btBattleTeam.ResourceMgr.onResourceCountChg -= _onResourceCountChange;
            _m_btBattleTeam.SkillMgr.AddTeamSkill -= _addTeamSkill;
            _m_btBattleTeam.SkillMgr.RemoveTeamSkill -= _removeTeamSkill;
        }
    }

    protected override void _onShowWnd() { }

    /// <summary>
    /// Starts the counter at 0 and creates the tracked row list, which every other method indexes.
    /// </summary>
    protected override void _onWndInitDone()
    {
        if ((UnityEngine.Object)(wnd) == (UnityEngine.Object)(null))
        {
            return;
        }

        setSoulRes(0);
        _m_lItemList = new List<WCGGGUIWndTeamSkillGridItem>();
    }

    /// <summary> 灵魂值个数变化回调 </summary>
    private void _onResourceCountChange(EWCGResouceType _type, EWCGResourceTipType _chgType, float _curValue, float _chgValue)
    {
        // Only soul changes are shown; the value is divided by 100 and truncated by setSoulRes,
        // e.g. 1250 shows as 12, then the counter plays its change animation.
        if (_type == EWCGResouceType.SOUL)
        {
            setSoulRes(_curValue / 100);
            _setTriggerEvent("change");
        }
    }

    /// <summary> 设置灵魂值个数 </summary>
    public void setSoulRes(float _curSoul)
    {
        if ((UnityEngine.Object)(wnd) != (UnityEngine.Object)(null))
        {
            // The int cast truncates toward zero, so 12.9 shows as 12.
            ALUGUICommon.setLabelTxt(wnd.soulResCount, (int)_curSoul);
        }
    }

    /// <summary> 触发器事件 </summary>
    private void _setTriggerEvent(string _eventStr)
    {
        if ((UnityEngine.Object)(null) == (UnityEngine.Object)(wnd) || (UnityEngine.Object)(wnd.soulResAnim) == (UnityEngine.Object)(null))
        {
            return;
        }
        wnd.soulResAnim.SetTrigger(_eventStr);
    }
    
    /// <summary> 刷新操作 </summary>
    private void _refreshItem(WCGGGUIWndTeamSkillGridItem _item)
    {
        _item.refreshProgress();
    }
    public void refreshSkillProgress()
    {
        if ((UnityEngine.Object)(wnd) == (UnityEngine.Object)(null))
        {
            return;
        }

        // refreshAllItem runs _refreshItem over the container's rows, and the loop then calls
        // refreshProgress on each row in _m_lItemList.
        refreshAllItem(_refreshItem);
        for (int i = 0; i < _m_lItemList.Count; i++)
        {
            _m_tTmpItem = _m_lItemList[i];
            if (_m_tTmpItem == null)
            {
                continue;
            }
            _m_tTmpItem.refreshProgress();
        }
    }

    /// <summary> 初始化Item信息 </summary>
    public void initData(WCGBattleTeam _battleTeam)
    {
        // Detaches from the previous team first so its events no longer reach this grid once
        // another team is bound.
        if (_m_btBattleTeam != null)
        {
            _m_btBattleTeam.SkillMgr.AddTeamSkill -= _addTeamSkill;
            _m_btBattleTeam.SkillMgr.RemoveTeamSkill -= _removeTeamSkill;
            _m_btBattleTeam.ResourceMgr.onResourceCountChg -= _onResourceCountChange;
        }

        _m_btBattleTeam = _battleTeam;
        // The container is cleared before rebuilding; a null team stops here with nothing
        // subscribed.
        clearAll();

        if (_m_btBattleTeam == null) { return; }

        _m_btBattleTeam.SkillMgr.AddTeamSkill += _addTeamSkill;
        _m_btBattleTeam.SkillMgr.RemoveTeamSkill += _removeTeamSkill;
        _m_btBattleTeam.ResourceMgr.onResourceCountChg += _onResourceCountChange;

        TeamSkillObj teamSkillObj = null;
        for (int i = 0; i < _m_btBattleTeam.SkillMgr.Count; i++)
        {
            teamSkillObj = _m_btBattleTeam.SkillMgr[i];
            // Skills whose SkillRef.use_num is 0 or less get no row.
            if (teamSkillObj == null || teamSkillObj.SkillRef.use_num <= 0)
            {
                continue;
            }

            WCGGGUIWndTeamSkillGridItem wItem = addItemWnd();
            if (wItem == null)
            {
                continue;
            }

            wItem.setSkillObj(teamSkillObj);
            _m_lItemList.Add(wItem);
        }

        // The counter is set from the team's current soul value once all rows are built.
        setSoulRes(_m_btBattleTeam.ResourceMgr.GetValue(EWCGResouceType.SOUL));
    }

    /// <summary> 添加技能回调 </summary>
    private void _addTeamSkill(TeamSkillObj _teamSkillObj)
    {
        // Called by the team's SkillMgr; each non-null skill gets a new row, and a null row from
        // the container adds nothing.
        if (_teamSkillObj == null)
        {
            return;
        }

        WCGGGUIWndTeamSkillGridItem wItem = addItemWnd();
        if (wItem == null)
        {
            return;
        }

        wItem.setSkillObj(_teamSkillObj);
        _m_lItemList.Add(wItem);
    }

    /// <summary> 移除技能回调 </summary>
    private void _removeTeamSkill(TeamSkillObj _teamSkillObj)
    {
        // Rows are matched by SkillRef.id, not by object identity; a matching row is discarded and
        // taken out of the list.
        if (_teamSkillObj == null || _m_lItemList == null || _teamSkillObj.SkillRef == null)
        {
            return;
        }

        for (int i = 0; i < _m_lItemList.Count; i++)
        {
            _m_tTmpItem = _m_lItemList[i];
            if (_m_tTmpItem == null || _m_tTmpItem.SkillObj == null || _m_tTmpItem.SkillObj.SkillRef == null)
            {
                continue;
            }

            if (_m_lItemList[i].SkillObj.SkillRef.id == _teamSkillObj.SkillRef.id)
            {
                _m_lItemList[i].discard();
                _m_lItemList.Remove(_m_lItemList[i]);
            }
        }
    }

    /// <summary> 获取战队技能的wnd </summary>
    public WCGGGUIWndTeamSkillGridItem getTeamSKillWnd(TeamSkillObj _teamSkillObj)
    {
        // Unlike removal, this lookup compares the skill object by reference.
        if (_teamSkillObj == null)
        {
            return null;
        }

        for (int i = 0; i < _m_lItemList.Count; i++)
        {
            _m_tTmpItem = _m_lItemList[i];
            if (_m_tTmpItem == null)
            {
                continue;
            }

            if (_m_tTmpItem.SkillObj == _teamSkillObj)
            {
                return _m_tTmpItem;
            }
        }

        return null;
    }
}
//-------------------------------------
internal class WCGGGUIWndReplayTopBarPlayerWnd : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoTopBarCampObjDate>
{
    /// <summary>
    /// Camp whose group_list names the teams whose scores are summed.
    /// </summary>
    WCGCampObj m_cCampObj;

    /// <summary>
    /// Top-bar score display for one camp; setTeamInfo subscribes to each team's resource changes,
    /// and a score change plays an animation before the label is recomputed.
    /// </summary>
    public WCGGGUIWndReplayTopBarPlayerWnd(WCGGGUIMonoTopBarCampObjDate _wnd) : base(_wnd) { }

    protected override void _onDiscard() { }

    protected override void _onHideWnd() { }

    protected override void _onReset()
    {
        // Unsubscribes from every team of the camp that the battle manager can still find; teams
        // it cannot find are skipped.
        if (m_cCampObj != null)
        {
            WCGBattleTeam mBattleTeam = null;
            for (int i = 0; i < m_cCampObj.group_list.Count; i++)
            {
                mBattleTeam = _AWCGGStageBattle.instance.BattleMgr.GetTeam(m_cCampObj.group_list[i]);
                if (mBattleTeam == null) // 如果此时找不到队伍
                {
                    continue;
                }
                mBattleTeam.ResourceMgr.onResourceCountChg -= onScoreChg;
            }
        }
    }

    protected override void _onShowWnd()
    {
        _onScoreChg();//进场的时候刷新一次数据
    }

    /// <summary>
    /// Sums the SCORE value of every team of the camp that can be found, e.g. teams with 120 and 35
    /// show 155; missing window, camp or group list writes 0 when a window exists.
    /// </summary>
    private void _onScoreChg()
    {
        int mScore = 0;
        if ((UnityEngine.Object)wnd == (UnityEngine.Object)null || m_cCampObj == null || m_cCampObj.group_list == null)
        {
            if ((UnityEngine.Object)null != (UnityEngine.Object)wnd)
            {
                ALUGUICommon.setLabelTxt(wnd.ScoreText, mScore);
            }
            return;
        }
        WCGBattleTeam mBattleTeam = null;
        for (int i = 0; i < m_cCampObj.group_list.Count; i++)
        {
            mBattleTeam = _AWCGGStageBattle.instance.BattleMgr.GetTeam(m_cCampObj.group_list[i]);
            if (mBattleTeam == null) // 如果此时找不到队伍
            {
                continue;
            }
            // Teams that GetTeam cannot find add nothing to the total.
            mScore += Convert.ToInt32(mBattleTeam.GetValue(EWCGTeamValueType.SCORE));
        }

        ALUGUICommon.setLabelTxt(wnd.ScoreText, mScore);
    }

    protected override void _onWndInitDone()
    {
        if ((UnityEngine.Object)wnd == (UnityEngine.Object)null)
        {
            return;
        }

        // The label starts at 0 until a camp is set and a refresh runs.
        ALUGUICommon.setLabelTxt(wnd.ScoreText, 0);
    }

    //------------------------------

    /// <summary> 设置队伍信息 </summary>
    public void setTeamInfo(WCGCampObj _CampObj)
    {
        // Only stores the camp and subscribes; the label is recomputed on show, through setScore,
        // or after a score change.
        m_cCampObj = _CampObj;
        if (m_cCampObj == null || m_cCampObj.group_list == null)
        {
            return;
        }
        WCGBattleTeam mBattleTeam = null;
        for (int i = 0; i < m_cCampObj.group_list.Count; i++)
        {
            mBattleTeam = _AWCGGStageBattle.instance.BattleMgr.GetTeam(m_cCampObj.group_list[i]);
            if (mBattleTeam == null) // 如果此时找不到队伍
            {
                continue;
            }
            mBattleTeam.ResourceMgr.onResourceCountChg += onScoreChg;
        }
    }

    public void onScoreChg(EWCGResouceType _resType, EWCGResourceTipType _tipType, float _curValue, float _chgValue)
    {
        // Resource changes other than SCORE are ignored; the event's values are not used, as the
        // total is recomputed from every team.
        if ((UnityEngine.Object)wnd == (UnityEngine.Object)null || _resType != EWCGResouceType.SCORE)
        {
            return;
        }
        _playScoreChgAnim(_onScoreChg);
    }

    /// <summary> 设置score </summary>
    public void setScore()
    {
        // Recomputes the label at once, with no animation.
        _onScoreChg();
    }

    //----------------------
    private void _playScoreChgAnim(System.Action _onAnimDown)
    {
        if ((UnityEngine.Object)null == (UnityEngine.Object)(wnd) || (UnityEngine.Object)null == (UnityEngine.Object)(wnd.scoreAnim))
        {
            return;
        }
        // The trigger name matches the one the team skill grid uses for its soul counter.
        wnd.scoreAnim.SetTrigger("change");

        ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(_onAnimDown), wnd.AnimDisableTime);
        //在动画播放完成后回调，改为在时间间隔到达后回调
    }
}
//---------------------------------------
public class WCGGGUIWndBattleDataAnalysisGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoCommonBattleAnalysisItem,
    WCGGGUIMonoBattleDataAnalysisGrid, WCGGGUIWndCommonBattleAnalysisitem>
{
    /// <summary>
    /// Adds one analysis row per team result and keeps no state of its own.
    /// </summary>
    public WCGGGUIWndBattleDataAnalysisGrid(WCGGGUIMonoBattleDataAnalysisGrid _containerMono) : 
        base(_containerMono) { }

    protected override WCGGGUIWndCommonBattleAnalysisitem _createItemWnd(WCGGGUIMonoCommonBattleAnalysisItem _itemMono)
    {
        return new WCGGGUIWndCommonBattleAnalysisitem(_itemMono);
    }

    protected override void _onShowWnd() { }

    protected override void _onHideWnd() { }

    protected override void _onReset() { }

    protected override void _onDiscard() { }

    protected override void _onWndInitDone()
    {
        if ((UnityEngine.Object)null == (UnityEngine.Object)(wnd))
        {
            return;
        }
    }

    /// <summary>
    /// Null results are ignored; otherwise a new row gets the result and a color chosen by whether
    /// it is the player's own.
    /// </summary>
    public void subWndItemInit(WCGTeamResult _teamResult, bool _isSelf)
    {
        if (_teamResult == null) { return; }
        WCGGGUIWndCommonBattleAnalysisitem tempItem = addItemWnd();
        tempItem.setRefInfo(_teamResult);
        tempItem.setColor(_isSelf);
    }
}

/// <summary>
/// Shows one summary row per team, each followed by its detail rows; OperationAnalysisData ties a
/// summary row to its details, and the summary's show/hide button toggles them.
/// </summary>
public class WCGGGUIWndOperationDataAnalysisGrid :
    _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoCommonOperationAnalysisItem,
    WCGGGUIMonoOperationDataAnalysisGrid, WCGGGUIWndCommonOperationAnalysisItem>
{
    #region param data

    /// <summary> 操作数据 </summary>
    private List<OperationAnalysisData> _m_dOperationAnalysisDateList;
    /// <summary> 临时item对象 </summary>
    private WCGGGUIWndCommonOperationAnalysisItem _m_wTempWndItem;
    #endregion

    public WCGGGUIWndOperationDataAnalysisGrid(WCGGGUIMonoOperationDataAnalysisGrid _containerMono) : 
        base(_containerMono) { }

    protected override WCGGGUIWndCommonOperationAnalysisItem _createItemWnd(
        WCGGGUIMonoCommonOperationAnalysisItem _itemMono)
    {
        return new WCGGGUIWndCommonOperationAnalysisItem(_itemMono);
    }

    protected override void _onShowWnd() { }

    protected override void _onHideWnd() { }

    /// <summary>
    /// Drops the groups, so clicks on summary rows created earlier no longer find details to
    /// toggle.
    /// </summary>
    protected override void _onReset()
    {
        if (_m_dOperationAnalysisDateList != null)
        {
            _m_dOperationAnalysisDateList.Clear();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_dOperationAnalysisDateList != null)
        {
            _m_dOperationAnalysisDateList.Clear();
        }
        _m_dOperationAnalysisDateList = null;
    }

    protected override void _onWndInitDone()
    {
        if ((UnityEngine.Object)null == (UnityEngine.Object)(wnd))
        {
            return;
        }

        _m_dOperationAnalysisDateList = new List<OperationAnalysisData>();
    }

    /// <summary> 初始化 </summary>
    public void subWndItemInit(WCGBattleTeam _team, bool _selfCamp)
    {
        // Null team adds nothing; otherwise a summary row is always added, even when the team has
        // no analysis data.
        if (_team == null)
        {
            return;
        }

        _m_wTempWndItem = addItemWnd();
        if (_m_wTempWndItem == null)
        {
            return;
        }
        _m_wTempWndItem.setRefInfoSum(_team);
        _m_wTempWndItem.setColor(_selfCamp);
        // The summary row's button reports show or hide back to _clickShowHideBtn together with
        // the row itself.
        _m_wTempWndItem.ClickShowHideBtn += _clickShowHideBtn;

        // Without an analysis manager the summary row has no group and its button toggles nothing.
        if (_team.DataAnalysisMgr == null)
        {
            return;
        }

        OperationAnalysisData operationAnalysisData = new OperationAnalysisData(_m_wTempWndItem);
        _m_dOperationAnalysisDateList.Add(operationAnalysisData);

        List<WCGBattleDataAnalysisMgr.OperationCompleteData> itemDataList = _team.DataAnalysisMgr.OperationDataList;
        if (itemDataList == null)
        {
            return;
        }
        for (int i = 0; i < itemDataList.Count; i++)
        {
            // A null data entry or a failed addItemWnd ends the whole method with return, not only
            // the current entry.
            if (itemDataList[i] == null)
            {
                return;
            }

            _m_wTempWndItem = addItemWnd();
            if (_m_wTempWndItem == null)
            {
                return;
            }

            _m_wTempWndItem.setRefInfoItem(itemDataList[i]);
            operationAnalysisData.addItem(_m_wTempWndItem);
        }
        // Detail rows start hidden and appear only when their summary row's button asks to show
        // them.
        operationAnalysisData.setVisible(false);
    }

    /// <summary> 点击显示隐藏详细面板 </summary>    
    private void _clickShowHideBtn(bool _isShow, WCGGGUIWndCommonOperationAnalysisItem _item)
    {
        // Every group whose parent is the clicked summary row gets the visibility the button
        // reported.
        if (_m_dOperationAnalysisDateList == null)
        {
            return;
        }

        if (_isShow)
        {
            for (int i = 0; i < _m_dOperationAnalysisDateList.Count; i++)
            {
                if (_m_dOperationAnalysisDateList[i].ParentNodeItem == _item)
                {
                    _m_dOperationAnalysisDateList[i].setVisible(true);
                }
            }
        }
        else
        {
            for (int i = 0; i < _m_dOperationAnalysisDateList.Count; i++)
            {
                if (_m_dOperationAnalysisDateList[i].ParentNodeItem == _item)
                {
                    _m_dOperationAnalysisDateList[i].setVisible(false);
                }
            }
        }
    }

    /// <summary> 操作详细信息 </summary>    
    public class OperationAnalysisData
    {
        /// <summary> 父级信息结点 </summary>
        private WCGGGUIWndCommonOperationAnalysisItem _m_wOperationAnalysisItem;
        /// <summary> 操作详情信息 </summary>
        private List<WCGGGUIWndCommonOperationAnalysisItem> _m_lOperationAnalysisItemList;

        /// <summary>
        /// Groups one summary row with the detail rows added after it, so they can be shown or
        /// hidden together.
        /// </summary>
        public OperationAnalysisData(WCGGGUIWndCommonOperationAnalysisItem _item)
        {
            _m_wOperationAnalysisItem = _item;
            _m_lOperationAnalysisItemList = new List<WCGGGUIWndCommonOperationAnalysisItem>();
        }

        /// <summary> 父级信息结点 </summary>
        public WCGGGUIWndCommonOperationAnalysisItem ParentNodeItem { get { return _m_wOperationAnalysisItem; } }

        /// <summary> 显示隐藏 </summary>
        public void setVisible(bool _isShow)
        {
            // Shows or hides each detail row in the order it was added.
            if (_m_lOperationAnalysisItemList == null)
            {
                return;
            }

            if (_isShow)
            {
                for (int i = 0; i < _m_lOperationAnalysisItemList.Count; i++)
                {
                    _m_lOperationAnalysisItemList[i].showWnd();
                }
            }
            else
            {
                for (int i = 0; i < _m_lOperationAnalysisItemList.Count; i++)
                {
                    _m_lOperationAnalysisItemList[i].hideWnd();
                }
            }
        }

        /// <summary> 添加解析结点 </summary>
        public void addItem(WCGGGUIWndCommonOperationAnalysisItem _item)
        {
            // Null rows are ignored, so setVisible never meets one from this path.
            if (_item == null || _m_lOperationAnalysisItemList == null)
            {
                return;
            }

            _m_lOperationAnalysisItemList.Add(_item);
        }
    }
}

/// <summary>
/// Frame task that slides a RectTransform left by a set distance at constant speed, re-queuing
/// itself each frame, then calls the done callback; e.g. 300 units over 0.5 s gives 600 units/s,
/// about 10 units a frame at 60 fps.
/// </summary>
public class WCGRewardGroupLeftMoveMonoTask : _IALBaseMonoTask
{
    private RectTransform _m_trans;
    /// <summary>
    /// Distance still to travel; each deal subtracts that frame's step, and the task ends once it
    /// reaches 0 or below.
    /// </summary>
    private float _m_dis;
    private float _m_duration;
    private float _m_speed;
    private Action _m_acDone;

    public WCGRewardGroupLeftMoveMonoTask(RectTransform _trans, float _dis, float _duration, Action _done)
    {
        _m_trans = _trans;
        _m_dis = _dis;
        _m_duration = _duration;
        // Speed is fixed once, so the slide length is reached after about _duration seconds of
        // unscaled time.
        _m_speed = _m_dis / _m_duration;
        _m_acDone = _done;
    }

    public void deal()
    {
        // Ends when the target is gone or no distance remains, calling the done callback once and
        // not re-queuing.
        if (_m_trans == null || _m_dis <= 0)
        {
            if (_m_acDone != null)
                _m_acDone();
            return;
        }

        // Unscaled delta time keeps the slide moving when Time.timeScale is changed.
        float _dv = _m_speed * UnityEngine.Time.unscaledDeltaTime;

        float _x = _m_trans.anchoredPosition.x;
        float _y = _m_trans.anchoredPosition.y;
        _m_trans.anchoredPosition = new Vector2(_x - _dv, _y);
        // The final step can go past the target; e.g. 4 units left and a 10-unit step moves 10,
        // leaving -6, and the next deal finishes.
        _m_dis -= _dv;

        // Re-queued for the next frame; the task stops only through the early return above.
        ALMonoTaskMgr.instance.addNextFrameTask(this);
    }
}
