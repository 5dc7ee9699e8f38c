/*
 * Builds and maintains a row of battle tags for the player's own team, one item per actor whose
 * reference marks it as a big or small tag, each cloned from the matching template on the grid's
 * mono. The singleton grid reads the self team when its window finishes initializing and is filled
 * by setBattleBigTagList. While shown, it follows actor add and remove events to add or discard
 * items, and resource count changes to re-evaluate upgrade arrows. Each item subscribes to its
 * actor's value, buff and team-value events in setActorRef and drops them on reset or discard.
 * These events drive the item's HP bar, level label, buff-layer icons and upgrade arrow, and
 * clicking an item centres the camera on its actor and selects it.
 */
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

/**
 * 战斗大标签/小标列表
 **/
public class WCGGGUIWndBattleTagGrid : _ATALUGUIWndBasicCustomContainer<WCGGGUIMonoCommonBattleTagItem, WCGGGUIMonoBattleTagGrid, WCGGGUIWndCommonBattleTagItem>
{
    /// <summary>
    /// Created eagerly; the instance getter only builds a new grid if this field is null.
    /// </summary>
    private static WCGGGUIWndBattleTagGrid _g_instance = new WCGGGUIWndBattleTagGrid();
    /// <summary>
    /// Items created by this grid, in creation order; removeBattleTag searches it by actor and
    /// updateUpTips walks it, so it is cleared wherever the base container's items are cleared.
    /// </summary>
    List<WCGGGUIWndCommonBattleTagItem> _m_lChildItemList;

    /// <summary>
    /// Scratch fields reused across loop iterations and calls; resetTemp nulls the first three.
    /// </summary>
    private WCGActorLogic tmpActorLogic;
    private WCGActorRefObj tmpActorRef;
    private WCGGGUIMonoCommonBattleTagItem tempBattleTagMono;
    private WCGGGUIWndCommonBattleTagItem tempBattleTagWnd;
    /// <summary>
    /// Self team captured in _onWndInitDone; show and hide attach and detach handlers on it, so it
    /// must be set before the window is first shown.
    /// </summary>
    private WCGBattleTeam _m_sTeam;
    protected WCGGGUIWndBattleTagGrid() : base(EALUIWndLayer.NORMAL)
    {
        _m_lChildItemList = new List<WCGGGUIWndCommonBattleTagItem>();
    }

    public static WCGGGUIWndBattleTagGrid instance { get { if (_g_instance == null) { _g_instance = new WCGGGUIWndBattleTagGrid(); } return _g_instance; } }
    protected override string _monoAssetPath { get { return WCGGGUIMonoBattleTagGrid.assetPath; } }
    protected override string _monoObjName { get { return WCGGGUIMonoBattleTagGrid.objName; } }
    protected override ALResourceCore _resourceCore { get { return WCGGameResCore.instance; } }
    protected override WCGGGUIWndCommonBattleTagItem _createItemWnd(WCGGGUIMonoCommonBattleTagItem _itemMono)
    {
        return new WCGGGUIWndCommonBattleTagItem(_itemMono);
    }

    // 资源修改时更新升级标签
    protected override void _onShowWnd()
    {
        // Subscribed only while shown, so tags are neither added nor refreshed while the grid is
        // hidden.
        _m_sTeam._m_dActorListChg += onActorChanged;
        _m_sTeam.ResourceMgr.onResourceCountChg += _onResourceCountChange;
    }
    protected override void _onHideWnd()
    {
        _m_sTeam._m_dActorListChg -= onActorChanged;
        _m_sTeam.ResourceMgr.onResourceCountChg -= _onResourceCountChange;
    }

    protected override void _onReset()
    {
        _m_lChildItemList.Clear();
    }
    protected override void _onDiscard()
    {
        _m_lChildItemList.Clear();
    }
    protected override void _onWndInitDone()
    {
        if (null == wnd) return;
        // The team is read once here, and later changes of self team do not rebind this grid.
        _m_sTeam = _AWCGGStageBattle.instance.BattleMgr.SelfTeam;
    }

    private void resetTemp()
    {
        tmpActorLogic = null;
        tmpActorRef = null;
        tempBattleTagMono = null;
    }

    // 初始化大标签列表
    public void setBattleBigTagList()
    {
        // Clears both the base container's items and the local list, so a repeat call rebuilds the
        // row instead of appending to it.
        clearAll();
        _m_lChildItemList.Clear();
        resetTemp();
        if (wnd == null) return;
        for (int i = 0; i < _m_sTeam.ActorMgr.Count; i++)
        {
            tmpActorLogic = _m_sTeam.ActorMgr[i];
            if (tmpActorLogic == null) continue;
            tmpActorRef = tmpActorLogic.ActorRef;
            if (tmpActorRef == null) continue;
            // Actors of type NONE get no tag; BIG takes battleBigTagMono and SMALL takes
            // battleSmallTagMono as the template.
            if (tmpActorLogic.ActorRef.battle_tag_type == EWCGBattleTagType.NONE) continue;

            if (tmpActorLogic.ActorRef.battle_tag_type == EWCGBattleTagType.BIG)
            {
                tempBattleTagMono = wnd.battleBigTagMono;
            }
            else if (tmpActorLogic.ActorRef.battle_tag_type == EWCGBattleTagType.SMALL)
            {
                tempBattleTagMono = wnd.battleSmallTagMono;
            }
            // Skips the actor when the grid mono lacks the needed template.
            if (null == tempBattleTagMono) continue;
            WCGGGUIWndCommonBattleTagItem battleTagWnd = addItemWnd(tempBattleTagMono);
            if (battleTagWnd == null) continue;
            // setActorRef subscribes the item to the actor's events and draws its icon, level, HP,
            // buff layers and arrow.
            battleTagWnd.setActorRef(tmpActorLogic);
            _m_lChildItemList.Add(battleTagWnd);
        }
    }

    // 新增或移除一个actor
    private void onActorChanged(WCGActorLogic _actorLogic, EWCGActorChgType _chgType)
    {
        // Change types other than ADD and REMOVE are ignored.
        if (_chgType == EWCGActorChgType.ADD)
        {
            addBattleTag(_actorLogic);
        }
        else if (_chgType == EWCGActorChgType.REMOVE)
        {
            removeBattleTag(_actorLogic);
        }
    }
    private void _onResourceCountChange(EWCGResouceType _type, EWCGResourceTipType _chgType, float _curValue, float _chgValue)
    {
        // Any resource type triggers a full pass, because each item's arrow check asks the team's
        // ResourceMgr whether operation costs can be paid.
        updateUpTips();
    }

    /// <summary>
    /// Same template selection as setBattleBigTagList, for one actor; the new item is appended
    /// after the existing ones.
    /// </summary>
    private void addBattleTag(WCGActorLogic _actorLogic)
    {
        if (_actorLogic == null) return;
        if (_actorLogic.ActorRef.battle_tag_type == EWCGBattleTagType.NONE) return;

        if (_actorLogic.ActorRef.battle_tag_type == EWCGBattleTagType.BIG)
        {
            tempBattleTagMono = wnd.battleBigTagMono;
        }
        else if (_actorLogic.ActorRef.battle_tag_type == EWCGBattleTagType.SMALL)
        {
            tempBattleTagMono = wnd.battleSmallTagMono;
        }
        if (null == tempBattleTagMono) return;
        WCGGGUIWndCommonBattleTagItem battleTagWnd = addItemWnd(tempBattleTagMono);
        if (battleTagWnd == null) return;
        battleTagWnd.setActorRef(_actorLogic);
        _m_lChildItemList.Add(battleTagWnd);
        resetTemp();
    }

    private void removeBattleTag(WCGActorLogic _actorLogic)
    {
        if (_actorLogic == null) return;
        if (_actorLogic.ActorRef.battle_tag_type == EWCGBattleTagType.NONE) return;
        tempBattleTagWnd = null;
        // Matches by actor reference, and only the first matching item is discarded and removed.
        int index = _m_lChildItemList.FindIndex(item => item.actorLogic == _actorLogic);
        if (index >= 0)
        {
            tempBattleTagWnd = _m_lChildItemList[index];
            tempBattleTagWnd.discard();
            _m_lChildItemList.RemoveAt(index);
            _refreshGrid();
        }
    }

    public void updateUpTips()
    {
        // Does nothing while the grid is hidden.
        if (!isShow) return;
        WCGGGUIWndCommonBattleTagItem tmpItem = null;
        for (int m = 0; m < _m_lChildItemList.Count; m++)
        {
            tmpItem = _m_lChildItemList[m];
            if (tmpItem == null)
                continue;
            tmpItem.updateUpTipTag();
        }
    }
}


/**
 * 数据格子 内容容器
 **/
public class WCGGGUIWndCommonBattleTagItem : _ATALBasicUISubWnd<WCGGGUIMonoCommonBattleTagItem>
{
    /// <summary>
    /// Actor shown by this item; null until setActorRef, and set back to null on reset or discard
    /// after its handlers are removed.
    /// </summary>
    WCGActorLogic _m_actorLogic;
    /** 头像显示 **/
    private WCGGuiWndTexture _m_wtTexIconWnd;
    /// <summary>
    /// Preview icon for the next buff layer, picked by setBuffLayer and toggled by updateUpTipTag.
    /// It is null when the buff is absent or at max, or when no preview exists at that index.
    /// </summary>
    private GameObject farmerTipUp;

    private WCGActorOperation tmpActorOp;
    private int tempBufflayers;
    private int tempCount;
    
    public WCGGGUIWndCommonBattleTagItem( WCGGGUIMonoCommonBattleTagItem _mono) : base( _mono){
    }

    public WCGActorLogic actorLogic{
        get{ return _m_actorLogic; }
    }

    /// <summary>
    /// Overridden empty, so calling showWnd or hideWnd on an item has no effect.
    /// </summary>
    public override void showWnd(){}
    public override void hideWnd(){}
    protected override void _onShowWnd(){}
    protected override void _onHideWnd(){}

    /// <summary>
    /// Removes the same three handlers setActorRef added before dropping the actor, so a reused
    /// item stops receiving the previous actor's updates.
    /// </summary>
    protected override void _onReset()
    {
        if (_m_actorLogic != null){
            _m_actorLogic.ValueTypeChg -= onValueTypeChanged;
            _m_actorLogic.BuffChg -= onBuffObjChg;
            _m_actorLogic.BelongTeam.TeamValueTypeChg -= onTeamValueTypeChg;
        }
        if (_m_wtTexIconWnd != null){
            _m_wtTexIconWnd.discardTexture();
        }
        _m_actorLogic = null;
        clearBuffLayer();
        ALUGUICommon.setGameObjEnable(wnd.nodeTipUp, false);
    }
    protected override void _onDiscard()
    {
        if (_m_actorLogic != null)
        {
            _m_actorLogic.ValueTypeChg -= onValueTypeChanged;
            _m_actorLogic.BuffChg -= onBuffObjChg;
            _m_actorLogic.BelongTeam.TeamValueTypeChg -= onTeamValueTypeChg;
        }
        // Unlike reset, discard also drops the texture wrapper and leaves the buff icons as they
        // are.
        if (_m_wtTexIconWnd != null) _m_wtTexIconWnd.discardTexture();
        _m_wtTexIconWnd = null;
        _m_actorLogic = null;
    }
    protected override void _onWndInitDone()
    {
        if (null == wnd) return;
        // The icon wrapper exists only when the mono has rImgIcon, and setActorRef uses it without
        // a check.
        if (null != wnd.rImgIcon)
        {
            _m_wtTexIconWnd = new WCGGuiWndTexture(wnd.rImgIcon);
        }
        ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickButton);
        clearBuffLayer();
        ALUGUICommon.setGameObjEnable(wnd.nodeTipUp, false);
    }

    /// <summary>
    /// Does not detach handlers from a previously set actor, so it is meant for a fresh or reset
    /// item; otherwise both actors would keep updating it.
    /// </summary>
    public void setActorRef(WCGActorLogic _actorLogic)
    {
        _m_actorLogic = _actorLogic;
        if (_actorLogic == null)
        {
            resetWnd();
            return;
        }
        _m_actorLogic.ValueTypeChg += onValueTypeChanged;
        _m_actorLogic.BuffChg += onBuffObjChg;
        _m_actorLogic.BelongTeam.TeamValueTypeChg += onTeamValueTypeChg;
        _m_wtTexIconWnd.showWnd();
        _m_wtTexIconWnd.setTexture(_actorLogic.ActorRef.icon);

        ALUGUICommon.setLabelTxt(wnd.txtLv, _actorLogic.BelongTeam.mainCityLvl);
        refreshBlood();
        // setBuffLayer must run before updateUpTipTag because it picks farmerTipUp, which
        // updateUpTipTag then shows or hides.
        setBuffLayer();
        updateUpTipTag();
    }

    #region 血量
    private void onValueTypeChanged(EWCGValueType _valueType, float _value)
    {
        if (_valueType == EWCGValueType.HP || _valueType == EWCGValueType.MAX_HP)
        {
            refreshBlood();
        }
    }
    private void onBuffObjChg()
    {
        // Same order as setActorRef: the preview icon is re-chosen from the new layer count before
        // the arrows are re-evaluated.
        setBuffLayer();
        updateUpTipTag();
    }
    private void onTeamValueTypeChg(EWCGTeamValueType _teamValueType, float _value)
    {
        if (wnd == null || _m_actorLogic == null || _m_actorLogic.BelongTeam == null) return;
        if (_teamValueType == EWCGTeamValueType.MAIN_CITY_LV)
        {
            ALUGUICommon.setLabelTxt(wnd.txtLv, _m_actorLogic.BelongTeam.mainCityLvl);
        }
    }
    private void refreshBlood()
    {
        if (wnd == null) return; 
        if (_m_actorLogic == null) return;
        if (wnd.imgHp != null)
        {
             // Fill ratio of current to max HP; for example, 30 of 120 fills 0.25 of the bar.
             wnd.imgHp.fillAmount = _m_actorLogic.valueMgr.HP / _m_actorLogic.valueMgr.MaxHP;
        }
        
    }
    #endregion

    /// <summary>
    /// Shows one farmer icon per layer of the actor's notice buff group, capped at the icon count,
    /// and hides the rest. For example, with 5 icons and 3 layers, icons 0–2 are shown and 3–4
    /// hidden, and if the buff is not at max, preview index 3 becomes farmerTipUp.
    /// </summary>
    private void setBuffLayer()
    {
        if (wnd.imgFarmers == null) return;
        int imgCount = wnd.imgFarmers.Count;
        if (imgCount == 0) return;
        farmerTipUp = null;
        var buff = _m_actorLogic.BuffMgr.GetBuffByGroup(_m_actorLogic.ActorRef.battle_tag_notice_buff_group_id);
        if (buff == null)
        {
            // Without the buff, every icon and preview is hidden and farmerTipUp stays null.
            clearBuffLayer();
            return;
        }
        GameObject go = null;
        tempBufflayers = Mathf.Min(buff.Layers, imgCount);
        for (int i = 0; i < tempBufflayers; i++)
        {
            go = wnd.imgFarmers[i];
            if (null == go) continue;
            ALUGUICommon.setGameObjEnable(go, true);
        }
        for (int i = tempBufflayers; i < imgCount; i++)
        {
            go = wnd.imgFarmers[i];
            if (null == go) continue;
            ALUGUICommon.setGameObjEnable(wnd.imgFarmers[i], false);
        }
        //未满层显示加一个之后的状态图
        if (!buff.IsMax && wnd.imgFarmersTipUp != null && tempBufflayers < wnd.imgFarmersTipUp.Count)
        {
            farmerTipUp = wnd.imgFarmersTipUp[tempBufflayers];
        }
    }

    /// <summary>
    /// Hides every farmer icon and every preview, skipping null entries; farmerTipUp itself is not
    /// reset here.
    /// </summary>
    private void clearBuffLayer()
    {
        GameObject go = null;
        if (wnd.imgFarmers != null)
        {
            for (int i = 0; i < wnd.imgFarmers.Count; i++)
            {
                go = wnd.imgFarmers[i];
                if (null == go) continue;
                ALUGUICommon.setGameObjEnable(wnd.imgFarmers[i], false);
            }
        }
        if (wnd.imgFarmersTipUp != null)
        {
            for (int i = 0; i < wnd.imgFarmersTipUp.Count; i++)
            {
                go = wnd.imgFarmersTipUp[i];
                if (null == go) continue;
                ALUGUICommon.setGameObjEnable(wnd.imgFarmersTipUp[i], false);
            }
        }
    }
    #region 升级箭头
    /// <summary>
    /// Scans the actor's current level operations that carry a battle tag type. An operation counts
    /// as available when the team can pay its cost list and all its actor conditions hold (AND).
    /// Available BIG operations raise the count behind nodeTipUp, while SMALL ones show or hide the
    /// preview icon, so with several SMALL operations the last one scanned decides the icon.
    /// </summary>
    public void updateUpTipTag()
    {
        if (_m_actorLogic == null) return;
        tmpActorOp = null;
        tempCount = 0;
        for (int m = 0; m < _m_actorLogic.ActorLevel.operation_list.Count; m++)
        {
            tmpActorOp = _m_actorLogic.ActorLevel.operation_list[m];
            if (tmpActorOp == null) continue;
            if (tmpActorOp.op_battle_tag_type == EWCGOperationBattleTagType.NONE) continue;
            if (_m_actorLogic.BelongTeam.ResourceMgr.OperationEnough(tmpActorOp.cost_condition_list) 
                && WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(tmpActorOp.actor_condition_list, _m_actorLogic, EWCGJudgeChar.AND, null, 0))
            {
                if (tmpActorOp.op_battle_tag_type == EWCGOperationBattleTagType.BIG)
                {
                    tempCount++;
                }
                else if (tmpActorOp.op_battle_tag_type == EWCGOperationBattleTagType.SMALL)
                {
                    ALUGUICommon.setGameObjEnable(farmerTipUp, true);
                }
            }
            else
            {
                if (tmpActorOp.op_battle_tag_type == EWCGOperationBattleTagType.SMALL)
                {
                    ALUGUICommon.setGameObjEnable(farmerTipUp, false);
                }
            }
        }
        // 如果Tags.Count == 0 隐藏,大于0显示
        ALUGUICommon.setGameObjEnable(wnd.nodeTipUp, tempCount > 0);
    }
    #endregion

    private void _onClickButton(GameObject _go)
    {
        // Ignored when the item has no actor or the actor has no view; otherwise the camera is
        // moved to the actor's centre and the actor is selected in its team.
        if (_m_actorLogic == null || _m_actorLogic.ActorView == null) return;
        WCGSingleton<WCGBattleCameraControl>.instance.addDragOpSerialize();
        WCGSingleton<WCGBattleCameraControl>.instance.setViewWorld(_m_actorLogic.CenterPos.ToVector3());
        _m_actorLogic.BelongTeam.ActorMgr.setSelectActor(_m_actorLogic);
    }
}
