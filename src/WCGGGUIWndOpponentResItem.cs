/// <summary>
/// One row showing a battle team's player name, population, gold and ROUGH resource, kept current
/// by the team's events. setOpponentRes moves the event subscriptions from the previous team to the
/// new one before storing it, so a reused row reacts only to its latest team. Population and
/// pre-build population changes redraw the population entry. Resource changes redraw gold or ROUGH
/// by type, and a gold team value change redraws gold. Each update method returns early while the
/// view is missing or hidden, so a change made while hidden appears only on the next change or
/// setOpponentRes call.
/// </summary>
public class WCGGGUIWndOpponentResItem : GarvaFen._ATALBasicUISubWnd<WCGGGUIMonoOpponentResItem>
{
    public WCGGGUIWndOpponentResItem(WCGGGUIMonoOpponentResItem _wnd) : base(_wnd)
    {
    }

    //! 条件资源包装器
    private WCGGGUIWndCommonBattleResItem _m_wHumanRes;
    private WCGGGUIWndCommonBattleResItem _m_wGoldRes;
    private WCGGGUIWndCommonBattleResItem _m_wRoughRes;
    //! 战斗队伍
    private WCGBattleTeam battleTeam;

    protected override void _onShowWnd()
    {
    }

    protected override void _onHideWnd()
    {
    }

    /// <summary>
    /// Only the three resource wrappers are reset; the subscriptions on battleTeam stay in place.
    /// </summary>
    protected override void _onReset()
    {
        if (null != _m_wHumanRes)
        {
            _m_wHumanRes.resetWnd();
        }

        if (null != _m_wGoldRes)
        {
            _m_wGoldRes.resetWnd();
        }

        if (null != _m_wRoughRes)
        {
            _m_wRoughRes.resetWnd();
        }
    }

    /// <summary>
    /// Each wrapper is reset and then dropped, so the null checks in the update methods skip it
    /// afterwards.
    /// </summary>
    protected override void _onDiscard()
    {
        if (null != _m_wHumanRes)
        {
            _m_wHumanRes.resetWnd();
        }
        _m_wHumanRes = null;

        if (null != _m_wGoldRes)
        {
            _m_wGoldRes.resetWnd();
        }
        _m_wGoldRes = null;

        if (null != _m_wRoughRes)
        {
            _m_wRoughRes.resetWnd();
        }
        _m_wRoughRes = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (null != wnd.monoHumanRes)
        {
            _m_wHumanRes = new WCGGGUIWndCommonBattleResItem(wnd.monoHumanRes);
        }

        if (null != wnd.monoGoldRes)
        {
            _m_wGoldRes = new WCGGGUIWndCommonBattleResItem(wnd.monoGoldRes);
        }

        if (null != wnd.monoRoughRes)
        {
            _m_wRoughRes = new WCGGGUIWndCommonBattleResItem(wnd.monoRoughRes);
        }
    }

    public void setOpponentRes(WCGBattleTeam _team)
    {
        if (null == wnd || null == _team)
        {
            return;
        }

        // All four handlers are removed from the old team first; without this, events from a team
        // the row no longer shows would still redraw it.
        if(null != battleTeam)
        {
            battleTeam.onPopulationCountChg -= _onPopulationCountChange;
            battleTeam.ResourceMgr.onResourceCountChg -= _onResourceCountChange;
            battleTeam.TeamValueTypeChg -= this.onTeamValueTypeChg;

            battleTeam.CardMgr.onPreBuildPopulationCountChg -= this._onPreBuildPopulationCountChange;
        }
        battleTeam = _team;

        if(null != battleTeam)
        {
            battleTeam.onPopulationCountChg += _onPopulationCountChange;
            battleTeam.ResourceMgr.onResourceCountChg += _onResourceCountChange;
            battleTeam.TeamValueTypeChg += this.onTeamValueTypeChg;

            battleTeam.CardMgr.onPreBuildPopulationCountChg += this._onPreBuildPopulationCountChange;
        }

        // With no Player the name label keeps its earlier text, e.g. the previous team's name.
        if(null != _team.Player)
        {
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtPlayerName, _team.Player.playerName);
        }

        updateHumanRes(_team);
        updateGoldRes(_team);
        updateRoughRes(_team);
    }

    public void updateHumanRes(WCGBattleTeam _team)
    {
        if (null == wnd || !isShow)
        {
            return;
        }

        if (null != _m_wHumanRes)
        {
            // A non-positive cap returns without touching the entry, which keeps its previous
            // text.
            if (_team.maxEnablePopulation <= 0)
            {
                return;
            }

            int _curPopulation = (int)_team.maxPopulation;
            int _fixPopulation = (int)_team.population;

            //! 超过上限的人口显示为红色
            string _curPopulationText = string.Empty;
            // At or above the cap the count is wrapped in a color tag; e.g. population 10 with cap
            // 10 colors the 10, while 9 with cap 10 shows plain "9/10".
            if (_fixPopulation >= (int)_team.maxEnablePopulation)
            {
                _curPopulationText = string.Format("<color={0}>{1}</color>/{2}", "#FF0000", _fixPopulation, _team.maxEnablePopulation);
            }
            else
            {
                _curPopulationText = string.Format("{0}/{1}", _fixPopulation, _team.maxEnablePopulation);
            }
            // The icon comes from the shared general reference data, and the third argument is
            // left empty.
            _m_wHumanRes.setResItem(WCGSingleton<WCGRefCoreMgr>.instance.general.population_icon, _curPopulationText, string.Empty);
        }
    }

    public void updateGoldRes(WCGBattleTeam _team)
    {
        if (null == wnd || !isShow)
        {
            return;
        }

        if (null != _m_wGoldRes)
        {
            // The value is truncated to int before display, e.g. 12.7 gold shows as 12.
            _m_wGoldRes.setBattleResItem(EWCGResouceType.GOLD, (int)_team.ResourceMgr.GetValue(EWCGResouceType.GOLD), string.Empty);
        }
    }

    public void updateRoughRes(WCGBattleTeam _team)
    {
        if (null == wnd || !isShow)
        {
            return;
        }

        if (null != _m_wRoughRes)
        {
            _m_wRoughRes.setBattleResItem(EWCGResouceType.ROUGH, (int)_team.ResourceMgr.GetValue(EWCGResouceType.ROUGH), string.Empty);
        }
    }

    private void _onPopulationCountChange(long _curPopulationCount, float _maxPopulationCount)
    {
        // Both arguments are ignored; the population is re-read from battleTeam, so this and the
        // pre-build handler redraw the same way.
        updateHumanRes(battleTeam);
    }

    private void _onPreBuildPopulationCountChange(long _preBuildPopulation)
    {
        updateHumanRes(battleTeam);
    }

    private void _onResourceCountChange(EWCGResouceType _type, EWCGResourceTipType _chgType, float _curValue, float _chgValue)
    {
        // Other resource types are ignored because the row has entries only for GOLD and ROUGH.
        if (_type == EWCGResouceType.GOLD)
        {
            updateGoldRes(battleTeam);
        }
        else if (_type == EWCGResouceType.ROUGH)
        {
            updateRoughRes(battleTeam);
        }
    }

    /// <summary>
    /// Only the gold value type matters here; it redraws gold.
    /// </summary>
    private void onTeamValueTypeChg(EWCGTeamValueType _teamValueType, float _value)
    {
        // The value argument is unused; gold is re-read from the team's ResourceMgr.
        if (_teamValueType == EWCGTeamValueType.GOLD)
        {
            updateGoldRes(battleTeam);
        }
    }
}
