/*
 * Lists the self team's team skills as selectable, draggable items and shows the team's SOUL
 * resource count. On init the grid binds to the team's skill add and remove events, and while
 * shown to its resource changes. A self-group change moves every subscription to the new team and
 * rebuilds the items with initData. Selecting an item opens the team-skill use bar with it, and
 * deselecting rolls the item back and hides that bar. Drag calls from outside are routed by skill
 * object to the matching item, and each item's drag end is forwarded through DragTeamSkillEnd.
 */
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;


/**
 * 队伍技能栏 队伍技能列表
 **/
public class WCGGGUIWndTeamSkillGrid : _ATWCGGGUIWndBattleSelectGrid<WCGGGUIMonoTeamSkillGridItem, WCGGGUIMonoTeamSkillGrid, WCGGGUIWndTeamSkillGridItem>
{
    WCGBattleTeam battleTeam;
    /// <summary>
    /// Items added through addItemWnd, used for lookup by skill object or skill id and for progress
    /// refresh.
    /// </summary>
    List<WCGGGUIWndTeamSkillGridItem> _m_lItemList;

    WCGGGUIWndTeamSkillGridItem _m_tTmpItem;

    /// <summary>
    /// Listener for item drag ends, also exposed through DragTeamSkillEnd; reset and discard null
    /// it, so callers must set it again afterwards.
    /// </summary>
    public System.Action<Vector2, WCGGGUIWndTeamSkillGridItem> _m_aDragTeamSkillEnd;
    public WCGGGUIWndTeamSkillGrid( WCGGGUIMonoTeamSkillGrid _gridMono) : base( _gridMono){
    }

    public System.Action<Vector2, WCGGGUIWndTeamSkillGridItem> DragTeamSkillEnd
    {
        get{ return _m_aDragTeamSkillEnd; }
        set{ _m_aDragTeamSkillEnd = value; }
    }

    protected override WCGGGUIWndTeamSkillGridItem _createItemWnd(WCGGGUIMonoTeamSkillGridItem _itemMono)
    {
        return new WCGGGUIWndTeamSkillGridItem(_itemMono);
    }

    protected override void _onDiscard()
    {
        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.BattleMgr.onSelfGroupChg -= _onSelfGroupChgChange;
        }
        _m_aDragTeamSkillEnd = null;
        if (battleTeam != null)
        {
            battleTeam.ResourceMgr.onResourceCountChg -= _onResourceCountChange;
            battleTeam.SkillMgr.AddTeamSkill -= _addTeamSkill;
            battleTeam.SkillMgr.RemoveTeamSkill -= _removeTeamSkill;
        }
        battleTeam = null;
    }

    protected override void _onHideWnd()
    {
        if (battleTeam != null)
        {
            battleTeam.ResourceMgr.onResourceCountChg -= _onResourceCountChange;
        }
    }
    protected override void _onReset()
    {
        if (battleTeam != null)
        {
            battleTeam.ResourceMgr.onResourceCountChg -= _onResourceCountChange;
        }
        _m_aDragTeamSkillEnd = null;
    }
    protected override void _onShowWnd()
    {
        if (battleTeam != null)
        {
            battleTeam.ResourceMgr.onResourceCountChg += _onResourceCountChange;
        }
        _refreshWnd();
    }
    protected override void _onWndInitDone()
    {
        // The team is read before the wnd check, so it is set even when the window object is
        // missing.
        battleTeam = _AWCGGStageBattle.instance.BattleMgr.SelfTeam;
        if (null == wnd) return;
        _AWCGGStageBattle.instance.BattleMgr.onSelfGroupChg += _onSelfGroupChgChange;

        // The label shows 0 until _onShowWnd reads the real SOUL value.
        setSoulRes(0.0f);
        _m_lItemList = new List<WCGGGUIWndTeamSkillGridItem>();
        // Skill add and remove events stay subscribed across show and hide; only discard or a
        // self-group change removes them.
        battleTeam.SkillMgr.AddTeamSkill += _addTeamSkill;
        battleTeam.SkillMgr.RemoveTeamSkill += _removeTeamSkill;
    }

    /// <summary>
    /// Detaches every handler from the old team before attaching them to the new one, so none is
    /// attached twice or left on the old team; items are rebuilt only when a new team exists.
    /// </summary>
    private void _onSelfGroupChgChange()
    {
        if (battleTeam != null)
        {
            battleTeam.ResourceMgr.onResourceCountChg -= _onResourceCountChange;
            battleTeam.SkillMgr.AddTeamSkill -= _addTeamSkill;
            battleTeam.SkillMgr.RemoveTeamSkill -= _removeTeamSkill;
        }
        battleTeam = _AWCGGStageBattle.instance.BattleMgr.SelfTeam;
        if (battleTeam != null)
        {
            battleTeam.ResourceMgr.onResourceCountChg += _onResourceCountChange;
            battleTeam.SkillMgr.AddTeamSkill += _addTeamSkill;
            battleTeam.SkillMgr.RemoveTeamSkill += _removeTeamSkill;
            initData();
        }
        _refreshWnd();
    }
    
    private void _onResourceCountChange(EWCGResouceType _type, EWCGResourceTipType _chgType, float _curValue, float _chgValue)
    {
        // Only SOUL changes update the label and fire the animator's "change" trigger.
        if (_type == EWCGResouceType.SOUL)
        {
            setSoulRes(_curValue);
            _setTriggerEvent("change");
        }
    }

    private void _refreshWnd()
    {
        if (battleTeam != null)
        {
            setSoulRes(battleTeam.ResourceMgr.GetValue(EWCGResouceType.SOUL));
        }
        else
        {
            Debug.LogError("battleTeam == null");
        }
    }
    public void setSoulRes(float _curSoul)
    {
        if (wnd != null)
        {
            // The cast truncates toward zero, so 12.9 soul shows as 12.
            ALUGUICommon.setLabelTxt(wnd.soulResCount, (int)_curSoul);
        }
    }

    private void _setTriggerEvent(string _eventStr)
    {
        if (null == wnd || wnd.soulResAnim == null) return;
        wnd.soulResAnim.SetTrigger(_eventStr);
    }

    public void disSelectSkill()
    {
        WCGGGUIWndBattleBar.instance.disSelectSkill(lastItem);
    }
    private void _refreshItem(WCGGGUIWndTeamSkillGridItem _item)
    {
        _item.refreshProgress();
    }
    /// <summary>
    /// Returns the item's dealSelect result as the stage operation; a null item returns null
    /// without opening the use bar.
    /// </summary>
    protected override StageOperation _onSelectItem(WCGGGUIWndTeamSkillGridItem _item)
    {
        if (_item == null) return null;
        WCGGGUIWndUseTeamSkillOpBar.instance.setCurrentUseTeamSkillObj(_item);
        WCGGGUIWndUseTeamSkillOpBar.instance.showWnd();
        WCGGGUIWndUseTeamSkillOpBar.instance.showCancelButton(true);

        return _item.dealSelect();
    }
    protected override void _onDeselectItem(WCGGGUIWndTeamSkillGridItem _item)
    {
        if (_item == null) return;
        _item.rollback();
        WCGGGUIWndUseTeamSkillOpBar.instance.setCurrentUseTeamSkillObj(null);
        WCGGGUIWndUseTeamSkillOpBar.instance.hideWnd();
    }

    public void refreshSkillProgress()
    {
        if (wnd == null) return;
        // Refreshes items through the base container first, then through the local list, then the
        // manual team-skill progress on the use bar.
        refreshAllItem(_refreshItem);

        for (int i = 0; i < _m_lItemList.Count; i++)
        {
            _m_tTmpItem = _m_lItemList[i];
            if (_m_tTmpItem == null)
                continue;
            _m_tTmpItem.refreshProgress();
        }

        WCGGGUIWndUseTeamSkillOpBar.instance.refreshSkillProgress(); //用于刷新手动队伍技能的进度条

    }

    public void initData()
    {
        // Removes the grid items and clears _m_lItemList so entries from earlier calls do not
        // remain in it.
        clearAll();
        // Guarded because the list only exists after _onWndInitDone has passed its wnd check.
        if (_m_lItemList != null) _m_lItemList.Clear();

        // Stops at the first failed item creation, leaving the remaining skills without items.
        for (int i = 0; i < battleTeam.SkillMgr.Count; i++)
        {
            WCGGGUIWndTeamSkillGridItem _skillItem = addItemWnd();
            if (_skillItem == null)
            {
                return;
            }
            _skillItem.setSkillObj(battleTeam.SkillMgr[i]);
            // Each item's drag end is forwarded to _m_aDragTeamSkillEnd through
            // _onDragTeamSkillEnd.
            _skillItem.DragTeamSkillEnd += _onDragTeamSkillEnd;
            _m_lItemList.Add(_skillItem);
        }
    }


    private void _onDragTeamSkillEnd(Vector2 _vec, WCGGGUIWndTeamSkillGridItem _item)
    {
        if (_m_aDragTeamSkillEnd != null)
        {
            _m_aDragTeamSkillEnd(_vec, _item);
        }
    }

    private void _addTeamSkill(TeamSkillObj _teamSkillObj)
    {
        if (_teamSkillObj == null) return;
        WCGGGUIWndTeamSkillGridItem _skillItem = addItemWnd();
        if (_skillItem == null)
        {
            return;
        }
        _skillItem.setSkillObj(_teamSkillObj);
        _skillItem.DragTeamSkillEnd += _onDragTeamSkillEnd;
        _m_lItemList.Add(_skillItem);
    }

    private void _removeTeamSkill(TeamSkillObj _teamSkillObj)
    {
        if (_teamSkillObj == null || _m_lItemList == null) return;
        for (int i = 0; i < _m_lItemList.Count; i++)
        {
            // Matches by skill reference id, not by object identity as getTeamSKillWnd does.
            if (_m_lItemList[i].SkillObj.SkillRef.id == _teamSkillObj.SkillRef.id)
            {
                _m_lItemList[i].discard();
                _m_lItemList.Remove(_m_lItemList[i]);
            }
        }
    }

    /// <summary>
    /// Returns the first item holding this exact skill object, skipping null entries, or null if
    /// none holds it.
    /// </summary>
    public WCGGGUIWndTeamSkillGridItem getTeamSKillWnd(TeamSkillObj _teamSkillObj)
    {
        if (_teamSkillObj == null)
            return null;
        for (int i = 0; i < _m_lItemList.Count; i++)
        {
            _m_tTmpItem = _m_lItemList[i];
            if (_m_tTmpItem == null)
                continue;
            if (_m_tTmpItem.SkillObj == _teamSkillObj)
            {
                return _m_tTmpItem;
            }
        }
        return null;
    }

    public void onDragItem(TeamSkillObj _teamSkillObj, Vector2 _vec)
    {
        // These drag-routing methods do nothing when no item holds the given skill object.
        _m_tTmpItem = getTeamSKillWnd(_teamSkillObj);
        if (_m_tTmpItem != null)
        {
            _m_tTmpItem.dargSkill(_vec);
        }
    }

    public void onBeginDragItem(TeamSkillObj _teamSkillObj, Vector2 _vec)
    {
        _m_tTmpItem = getTeamSKillWnd(_teamSkillObj);
        if (_m_tTmpItem != null)
        {
            _m_tTmpItem.beginDargSkill(_vec);
        }
    }

    public void dragEnd(TeamSkillObj _teamSkillObj, Vector2 _vec)
    {
        _m_tTmpItem = getTeamSKillWnd(_teamSkillObj);
        if (_m_tTmpItem != null)
        {
            _m_tTmpItem.dragEnd(_vec);
        }
    }

    public void dragFail(TeamSkillObj _teamSkillObj, Vector2 _vec)
    {
        _m_tTmpItem = getTeamSKillWnd(_teamSkillObj);
        if (_m_tTmpItem != null)
        {
            _m_tTmpItem.dragDailure(_vec);
        }
    }
}
