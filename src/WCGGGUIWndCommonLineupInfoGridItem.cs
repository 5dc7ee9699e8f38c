/*
 * Shows one member's lineup as two icon grids, one fed from the actor list and one from the hero
 * list, plus ready, not-ready and editing markers. The two sub-grids are built from the mono's
 * grids in _onWndInitDone and are passed the show, reset and discard calls. refreshLineupInfoItem
 * stores the member so the owning grid can later match it by UID, fills both grids, and shows the
 * row if it is hidden.
 */
using System.Collections.Generic;

public class WCGGGUIWndCommonLineupInfoGridItem : GarvaFen._ATALBasicUISubWnd<WCGGGUIMonoCommonLineupInfoGridItem>
{
    /// <summary>
    /// Grid fed from LineUpInfo.ActorList.
    /// </summary>
    private WCGGGUIWndTeamLineupGrid _m_wArmsGrid = null;
    /// <summary>
    /// Grid fed from LineUpInfo.HeroList.
    /// </summary>
    private WCGGGUIWndTeamLineupGrid _m_wHearGrid = null;

    /// <summary>
    /// The member last passed to refreshLineupInfoItem; it stays null until a refresh gets past the
    /// early return.
    /// </summary>
    private WCGTeamMemberInfo _m_wTeamMemberInfo;

    public WCGGGUIWndCommonLineupInfoGridItem(WCGGGUIMonoCommonLineupInfoGridItem _wnd) : base(_wnd) { }

    public WCGTeamMemberInfo teamMemberInfo
    {
        get { return _m_wTeamMemberInfo;}
    }

    protected override void _onDiscard()
    {
        if (_m_wArmsGrid != null)
        {
            _m_wArmsGrid.discard();
        }

        _m_wArmsGrid = null;

        if (_m_wHearGrid != null)
        {
            _m_wHearGrid.discard();
        }

        _m_wHearGrid = null;
    }

    protected override void _onHideWnd()
    {
       
    }

    protected override void _onReset()
    {
        if (_m_wArmsGrid != null)
        {
            _m_wArmsGrid.resetWnd();
        }

        if (_m_wHearGrid != null)
        {
            _m_wHearGrid.resetWnd();
        }
    }

    protected override void _onShowWnd()
    {
        if (_m_wArmsGrid != null)
        {
            _m_wArmsGrid.showWnd();
        }

        if (_m_wHearGrid != null)
        {
            _m_wHearGrid.showWnd();
        }
    }

    protected override void _onWndInitDone()
    {
        // With no mono, the sub-grids stay null and every later refresh returns early.
        if (null == wnd)
        {
            return;
        }
        
        _m_wArmsGrid = new WCGGGUIWndTeamLineupGrid(wnd.armsGrid);
        _m_wHearGrid = new WCGGGUIWndTeamLineupGrid(wnd.hearGrid);
    }

    public void refreshLineupInfoItem(WCGTeamMemberInfo _itemInfo)
    {
        // Returns before storing the member, so a rejected call leaves the previous member and
        // display in place.
        if (_m_wArmsGrid == null || _m_wHearGrid == null || _itemInfo == null || null == wnd)
        {
            return;
        }

        _m_wTeamMemberInfo = _itemInfo;

        // goReady and goUnReady are set as opposites, so exactly one of them is on.
        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goReady, _itemInfo.IsReady);
        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goUnReady, !_itemInfo.IsReady);
        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goEditing, _itemInfo.IsEditorLineupInfo);

        // Entries are skipped when they are null, lack a reference object or icon, or have unit
        // type HOUSE or BOW_TOWER. Example: actors [HOUSE, soldier without icon, archer] yield one
        // icon. A missing list gives an empty icon list, which is still passed to the grid.
        List<WCGGTextureIndex> listIcon = new List<WCGGTextureIndex>();
        if (_itemInfo.LineUpInfo != null && _itemInfo.LineUpInfo.ActorList != null)
        {
            WCGTeamMemberLineUpActorInfo _teamActorInfo = null;

            for (int i = 0; i < _itemInfo.LineUpInfo.ActorList.Count; i++)
            {
                _teamActorInfo = _itemInfo.LineUpInfo.ActorList[i];
                if (_teamActorInfo != null && _teamActorInfo.ActorRefObj != null && _teamActorInfo.ActorRefObj.icon!=null
                    && _teamActorInfo.ActorRefObj.actor_unit_type != EWCGActorUnitType.HOUSE
                    && _teamActorInfo.ActorRefObj.actor_unit_type != EWCGActorUnitType.BOW_TOWER)
                {
                    listIcon.Add(_teamActorInfo.ActorRefObj.icon);
                }
            }
        }
        _m_wArmsGrid.setTeamLineupData(listIcon);

        List<WCGGTextureIndex> listIcon2 = new List<WCGGTextureIndex>();
        if (_itemInfo.LineUpInfo != null && _itemInfo.LineUpInfo.HeroList != null)
        {
            WCGTeamMemberLineUpActorInfo _teamActorInfo2 = null;

            for (int i = 0; i < _itemInfo.LineUpInfo.HeroList.Count; i++)
            {
                _teamActorInfo2 = _itemInfo.LineUpInfo.HeroList[i];
                if (_teamActorInfo2 != null && _teamActorInfo2.ActorRefObj != null && _teamActorInfo2.ActorRefObj.icon != null
                    && _teamActorInfo2.ActorRefObj.actor_unit_type != EWCGActorUnitType.HOUSE
                    && _teamActorInfo2.ActorRefObj.actor_unit_type != EWCGActorUnitType.BOW_TOWER)
                {
                    listIcon2.Add(_teamActorInfo2.ActorRefObj.icon);
                }
            }
        }
        _m_wHearGrid.setTeamLineupData(listIcon2);

        // Rows created by the container are shown here on their first successful refresh.
        if (isShow == false)
        {
            showWnd();
        }
    }
}
