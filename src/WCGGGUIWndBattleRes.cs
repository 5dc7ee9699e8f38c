/*
 * Keeps the battle resource bar in step with the local player's team: population label and
 * sliders, gold and rough counts, and animator triggers. _onWndInitDone takes the self team from
 * the battle manager and listens for self-group changes. _onShowWnd subscribes six team events and
 * _onHideWnd removes the same six, while _onSelfGroupChgChange moves them to the new self team and
 * redraws. The handlers end in setHumanRes, setGoldRes, setRoughRes or an animator trigger.
 */
using System;
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndBattleRes : _ATALBasicUIWnd<WCGGGUIMonoBattleRes>
{
    /// <summary>
    /// The team whose events are subscribed; handlers are detached from this same reference, so
    /// replacing it requires moving them first, as _onSelfGroupChgChange does.
    /// </summary>
    WCGBattleTeam battleTeam;

    public WCGGGUIWndBattleRes()
        : base(EALUIWndLayer.NORMAL)
    {

    }

    protected override string _monoAssetPath { get { return WCGGGUIMonoBattleRes.assetPath; } }

    protected override string _monoObjName { get { return WCGGGUIMonoBattleRes.objName; } }

    protected override ALResourceCore _resourceCore { get { return WCGGameResCore.instance; } }

    /// <summary>
    /// These six subscriptions must match the removals in _onHideWnd and _onSelfGroupChgChange, or
    /// a handler stays attached to a team that is no longer shown.
    /// </summary>
    protected override void _onShowWnd()
    {
        if (null != battleTeam)
        {
            battleTeam.onPopulationCountChg += _onPopulationCountChange;
            battleTeam.ResourceMgr.onResourceCountChg += _onResourceCountChange;
            battleTeam.TeamValueTypeChg += onTeamValueTypeChg;
            battleTeam.onPopulationResRewardPerChg += setResRewardSection;
            battleTeam.CardMgr.onPreBuildPopulationCountChg += _onPreBuildPopulationCountChange;
            battleTeam.ResourceMgr.onLackGold+= _onLackGold;
        }

        _refreshWnd();
    }

    protected override void _onHideWnd()
    {
        if (null != battleTeam)
        {
            battleTeam.onPopulationCountChg -= _onPopulationCountChange;
            battleTeam.ResourceMgr.onResourceCountChg -= _onResourceCountChange;
            battleTeam.TeamValueTypeChg -= onTeamValueTypeChg;
            battleTeam.onPopulationResRewardPerChg -= setResRewardSection;
            battleTeam.CardMgr.onPreBuildPopulationCountChg -= _onPreBuildPopulationCountChange;
            battleTeam.ResourceMgr.onLackGold-= _onLackGold;
        }
    }

    /// <summary>
    /// Clearing the cached step type lets the next setResRewardSection fire its trigger even for an
    /// unchanged step.
    /// </summary>
    protected override void _onReset()
    {
        battleTeam = null;
        _m_ePopulationStep = EWCGPopulationStepType.NONE;
        _m_tTmpStepInfo = null;
    }

    /// <summary>
    /// Only discard removes the self-group handler added at init; reset leaves it attached.
    /// </summary>
    protected override void _onDiscard()
    {
        if(null!=_AWCGGStageBattle.instance){
            _AWCGGStageBattle.instance.BattleMgr.onSelfGroupChg -= _onSelfGroupChgChange;
        }
        battleTeam = null;
        _m_ePopulationStep = EWCGPopulationStepType.NONE;
        _m_tTmpStepInfo = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        // The three setters start the display at zero; setHumanRes(0, 0) returns at once because
        // the maximum is not positive.
        battleTeam = _AWCGGStageBattle.instance.BattleMgr.SelfTeam;
        _AWCGGStageBattle.instance.BattleMgr.onSelfGroupChg += _onSelfGroupChgChange;
        setHumanRes(0, 0);
        setGoldRes(0);
        setRoughRes(0);
    }

    private void _refreshWnd()
    {
        if (null != battleTeam)
        {
            _refreshPopulationCount();
            setGoldRes(battleTeam.ResourceMgr.GetValue(EWCGResouceType.GOLD));
            setRoughRes(battleTeam.ResourceMgr.GetValue(EWCGResouceType.ROUGH));
        }
        else
        {
            Debug.LogError("battleTeam == null");
        }
    }

    /// <summary>
    /// Detaches from the old team, rereads the self team and attaches to it; if the new team is
    /// null nothing is attached and _refreshWnd logs an error.
    /// </summary>
    private void _onSelfGroupChgChange()
    {
        if (battleTeam != null)
        {
            battleTeam.onPopulationCountChg -= _onPopulationCountChange;
            battleTeam.ResourceMgr.onResourceCountChg -= _onResourceCountChange;
            battleTeam.TeamValueTypeChg -= onTeamValueTypeChg;
            battleTeam.onPopulationResRewardPerChg -= setResRewardSection;
            battleTeam.CardMgr.onPreBuildPopulationCountChg -= _onPreBuildPopulationCountChange;
            battleTeam.ResourceMgr.onLackGold-= _onLackGold;
        }
     
        battleTeam = _AWCGGStageBattle.instance.BattleMgr.SelfTeam;
        if (battleTeam != null)
        {
            battleTeam.onPopulationCountChg += _onPopulationCountChange;
            battleTeam.ResourceMgr.onResourceCountChg += _onResourceCountChange;
            battleTeam.TeamValueTypeChg += onTeamValueTypeChg;
            battleTeam.onPopulationResRewardPerChg += setResRewardSection;
            battleTeam.CardMgr.onPreBuildPopulationCountChg += _onPreBuildPopulationCountChange;
            battleTeam.ResourceMgr.onLackGold += _onLackGold;
        }
        _refreshWnd();
    }

    /// <summary>
    /// Both population handlers ignore their arguments and reread the counts from the team.
    /// </summary>
    private void _onPopulationCountChange(long _curPopulationCount, float _maxPopulationCount)
    {
        _refreshPopulationCount();
    }

    private void _onPreBuildPopulationCountChange(long _preBuildPopulation)
    {
        _refreshPopulationCount();
    }

    private void _refreshPopulationCount()
    {
        setHumanRes(battleTeam.population, battleTeam.maxEnablePopulation);
    }

    /// <summary>
    /// Only gold and rough are displayed; each update also fires a trigger named after that
    /// resource, and other types are ignored.
    /// </summary>
    private void _onResourceCountChange(EWCGResouceType _type, EWCGResourceTipType _chgType, float _curValue, float _chgValue)
    {
        if (EWCGResouceType.GOLD == _type)
        {
            setGoldRes(_curValue);
            _setTriggerEvent("change_gold");
        }
        else if (EWCGResouceType.ROUGH == _type)
        {
            setRoughRes(_curValue);
            _setTriggerEvent("change_rough");
        }
    }

    /// <summary>
    /// Only the population value type triggers a redraw, and it redraws the whole bar.
    /// </summary>
    private void onTeamValueTypeChg(EWCGTeamValueType _teamValueType, float _value)
    {
        if (EWCGTeamValueType.POPULATION == _teamValueType)
        {
            _refreshWnd();
        }
    }

    /// <summary>
    /// Skips drawing when the enabled maximum is zero or negative. The count is cast to int and
    /// drawn in red once it reaches the truncated maximum, e.g. 40 of 40.0; lack_space is then set
    /// only while the card manager has pending production.
    /// </summary>
    public void setHumanRes(long _curPoplation, float _maxEnbalePopulation)
    {
        if (0 >= _maxEnbalePopulation)
        {
            return;
        }

        int maxPopulation = (int)battleTeam.maxPopulation;
        int currentPopuletion =(int) _curPoplation;
        string txt = string.Empty;
        if (currentPopuletion >= (int)_maxEnbalePopulation)
        {
            txt = string.Format("<color={0}>{1}</color>/{2}", "#FF0000", currentPopuletion, _maxEnbalePopulation);
            if (battleTeam.CardMgr.hasPendingProduction())
            {
                _setLackSpaceAnim(true);
            }
            else
            {
                _setLackSpaceAnim(false);
            }
        }
        else
        {
            txt = string.Format("{0}/{1}", currentPopuletion, _maxEnbalePopulation);
            _setLackSpaceAnim(false);
        }
        ALUGUICommon.setLabelTxt(wnd.txtHumanPorgress, txt);
        if (null == battleTeam)
        {
          
            return ;
        }
        // The enabled slider shows enabled over absolute maximum, e.g. 120 of 200 gives 0.6; the
        // float operand makes this a float division.
        ALUGUICommon.setSliderScale(wnd.sldEnablePopulation,_maxEnbalePopulation/maxPopulation);
        tempPopulation = 0;
        if (null == battleTeam.curPopulationStepInfo)
        {
        
            return ;
        }

        // Step 0 is skipped and step i drives slider i - 1; steps past the slider count are
        // ignored. Each fill is the current count capped at that step's threshold, maxPopulation
        // times populationPer / 10000, divided by the enabled maximum: with maxPopulation 200,
        // populationPer 5000, count 80 and enabled 120, the threshold is 100 and the scale 80/120,
        // about 0.67.
        for (int i = 1; i < battleTeam.curPopulationStepInfo.population_step_list.Count; i++)
        {
            _m_tTmpStepInfo = battleTeam.curPopulationStepInfo.population_step_list[i];
            if (null == _m_tTmpStepInfo)
            {
                continue;
            }

            if (i - 1 >= wnd.sldHuman.Count)
            {
                continue;
            }

            float populationPer = maxPopulation * (battleTeam.curPopulationStepInfo.population_step_list[i].populationPer / 10000f);
            tempPopulation = Mathf.Min(_curPoplation, populationPer);
            ALUGUICommon.setSliderScale(wnd.sldHuman[i - 1], tempPopulation/_maxEnbalePopulation);
           
        }
    }

    public void setGoldRes(float _curGold)
    {
        ALUGUICommon.setLabelTxt(wnd.txtGoldProgress, (int)(_curGold));
    }

    public void setRoughRes(float _curRough)
    {
        ALUGUICommon.setLabelTxt(wnd.txtRoughProgress, (int)(_curRough));
    }

    /// <summary>
    /// The first two are scratch values for setHumanRes; _m_ePopulationStep is the last step type
    /// sent to the animator.
    /// </summary>
    WCGPopulationStep _m_tTmpStepInfo = null;
    float tempPopulation;
    EWCGPopulationStepType _m_ePopulationStep = EWCGPopulationStepType.NONE;
    /// <summary>
    /// One trigger per change of step type: a repeated type returns early, and types other than the
    /// four listed fire "none".
    /// </summary>
    public void setResRewardSection(WCGPopulationStep _stepInfo)
    {
        if (_stepInfo == null)
        {
            return;
        }
        if (_m_ePopulationStep == _stepInfo.stepType)
        {
            return;
        }
        _m_ePopulationStep = _stepInfo.stepType;
        string strState = "none";
        if (EWCGPopulationStepType.LIGHT == _m_ePopulationStep)
        {
            strState = "light";
        }
        else if (EWCGPopulationStepType.MID == _m_ePopulationStep)
        {
            strState = "mid";
        }
        else if (EWCGPopulationStepType.HEAVY == _m_ePopulationStep)
        {
            strState = "heavy";
        }
        else if (EWCGPopulationStepType.NO_REWARD == _m_ePopulationStep)
        {
            strState = "no_reward";
        }
        

        _setTriggerEvent(strState);
    }

    void _onLackGold()
    {
        _setTriggerEvent("lack_gold");
    }
    private void _setTriggerEvent(string _eventStr)
    {
        if (null == wnd || null == wnd.anim)
        {
            return;
        }
        wnd.anim.SetTrigger(_eventStr);
    }

    private void _resetTriggerEvent(string _eventStr)
    {
        if (null == wnd || null == wnd.anim)
        {
            return;
        }
        wnd.anim.ResetTrigger(_eventStr);
    }

    /// <summary>
    /// lack_space is a bool parameter, not a trigger, so it stays as set until setHumanRes changes
    /// it.
    /// </summary>
    void _setLackSpaceAnim(bool _isLack)
    {
        if (null == wnd || null == wnd.anim  )
        {
            return;
        }
        wnd.anim.SetBool("lack_space", _isLack);
    }

    private static WCGGGUIWndBattleRes _g_instance;

    public static WCGGGUIWndBattleRes instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndBattleRes();

            }
            return _g_instance;
        }
    }
}
