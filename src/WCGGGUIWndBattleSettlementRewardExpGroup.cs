/*
 * Animates the player experience gain on the battle reward screen. ShowExp stores a done callback,
 * reads the shared battle result, and starts from the previous level and experience with
 * realAddExp left to add. Each round adds at most what fills the current level and lerps the bar
 * over time. On a full bar it raises the level, then plays the level-up animation and the unlock
 * scene before the next round. The done callback runs once nothing remains.
 */
using System;
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndBattleSettlementRewardExpGroup : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoBattleSettlementExpGroup>
{
    WCGGGUIWndPlayerIcon _m_wPlayerIcon;
    /// <summary>
    /// Counter handed to each lerp task together with a getter for its latest value; every show and
    /// every new lerp increments it, and reset or discard sets it back to 0.
    /// </summary>
    private long _m_lOpSerialize;
    private WCGBattleResultInfo _m_resultInfo;
    private long _m_lCurLevel;
    private long _m_lCurExp;
    /// <summary>
    /// Experience needed to fill the current level; a negative value marks the level as capped.
    /// </summary>
    private long _m_lCurLevelMaxExp;
    private long _m_lRemainAddExp;
    private Action _m_acOnRefreshDone;

    public WCGGGUIWndBattleSettlementRewardExpGroup(WCGGGUIMonoBattleSettlementExpGroup _wnd) : base(_wnd)
    {
    }

    //--------------------------------------原生接口------------------------------------
    protected override void _onShowWnd()
    {
        ++_m_lOpSerialize;
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
        if (_m_wPlayerIcon != null)
        {
            _m_wPlayerIcon.resetWnd();
        }
        _m_acOnRefreshDone = null;
        _m_lOpSerialize = 0;
    }

    protected override void _onDiscard()
    {
        if (_m_wPlayerIcon != null)
        {
            _m_wPlayerIcon.discard();
        }
        _m_wPlayerIcon = null;
        _m_acOnRefreshDone = null;
        _m_lOpSerialize = 0;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (null != wnd.monoPlayerIcon)
        {
            _m_wPlayerIcon = new WCGGGUIWndPlayerIcon(wnd.monoPlayerIcon);
        }
        _m_lOpSerialize = 0;
    }
    
    public void ShowExp(Action _acRefreshDone)
    {
        this._m_acOnRefreshDone = _acRefreshDone;
        _showExp();
    }

    private void _showExp()
    {
        _m_resultInfo = WCGSingleton<BattleResultMgr>.instance.BattleResultInfo;
        if (_m_resultInfo == null)
        {
            hideWnd();
            // With no result the window hides and the callback still runs, so whoever waits on it
            // is told the step is done.
            if (_m_acOnRefreshDone != null)
            {
                _m_acOnRefreshDone();
            }
            return;
        }

        if (_m_wPlayerIcon != null)
        {
            _m_wPlayerIcon.setPlayerIcon(WCGSingleton<WCGPlayerMgr>.instance.playerInfo);
        }
        
        if (_m_resultInfo.srcAddExp != 0)
        {
            ALUGUICommon.setLabelTxt(wnd.textSrcExp, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*+Num", _m_resultInfo.srcAddExp));
        }
        else
        {
            ALUGUICommon.setLabelTxt(wnd.textSrcExp, string.Empty);
        }

        if (_m_resultInfo.expGuildPlus != 0)
        {
            ALUGUICommon.setLabelTxt(wnd.textGuildPlus, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*guild_team_plus", _m_resultInfo.expGuildPlus));
        }
        else
        {
            ALUGUICommon.setLabelTxt(wnd.textGuildPlus, string.Empty);
        }

        _m_lCurLevel = _m_resultInfo.lstPlayerLevel;
        _m_lCurExp = _m_resultInfo.lstPlayerExp;
        _m_lRemainAddExp = _m_resultInfo.realAddExp;

        WCGExplevelRefObj _levelRefObj = WCGSingleton<WCGRefCoreMgr>.instance.expLevelMap.getRef(_m_lCurLevel);
        if (_levelRefObj == null)
        {
            Debug.LogError("配置表出错～取不到_lstLevel： " + _m_lCurLevel + "对应的WCGExplevelRefObj");
            return;
        }

        _m_lCurLevelMaxExp = _levelRefObj.levle_exp;
        _refreshAll(false);
        _refreshWeekMaxTip();
        
        // The first round starts only once the window's show completes, through _checkAddExp.
        base.showWnd(_checkAddExp);
    }

    private void _refreshAll(bool _showLevelUpArrow)
    {
        _refreshLevel(_showLevelUpArrow);

        //根据是否最大经验值进行设置
        if (_m_lCurLevelMaxExp < 0)
        {
            ALUGUICommon.setSliderScale(wnd.sldPlayerExp, 1f);
            ALUGUICommon.setSliderScale(wnd.sldPlayerAddExp, 0f);
            ALUGUICommon.setLabelTxt(wnd.textPlayerExp, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*exp_max"));
        }
        else
        {
            // The preview bar shows where this level's share of the gain ends, clamped to a full
            // bar: with 80/100 and 50 to add, it shows 100/100, not 130.
            long _realAddExp = _m_lCurExp + _m_lRemainAddExp < _m_lCurLevelMaxExp ? _m_lRemainAddExp : _m_lCurLevelMaxExp - _m_lCurExp;
            ALUGUICommon.setSliderScale(wnd.sldPlayerAddExp, (float)(_realAddExp + _m_lCurExp) / (float)_m_lCurLevelMaxExp);
            _refreshCurExp((int)_m_lCurExp);
        }
    }
    
    private void _refreshLevel(bool _showUpArrow)
    {
        ALUGUICommon.setLabelTxt(wnd.textPlayerLevel, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*Level", _m_lCurLevel));
        ALUGUICommon.setGameObjEnable(wnd.upArrow, _showUpArrow);
    }

    private void _refreshCurExp(int _newExp)
    {
        _m_lCurExp = _newExp;
        ALUGUICommon.setLabelTxt(wnd.textPlayerExp, string.Format("{0}/{1}", _m_lCurExp, _m_lCurLevelMaxExp));
        ALUGUICommon.setSliderScale(wnd.sldPlayerExp, (float)_m_lCurExp / (float)_m_lCurLevelMaxExp);
    }

    private void _checkAddExp()
    {
        if (_m_lRemainAddExp <= 0)
        {
            if (_m_acOnRefreshDone != null)
            {
                _m_acOnRefreshDone();
            }
            return;
        }

        // Same clamp as the preview: with 80/100 and 50 remaining, this round adds 20 and leaves
        // 30 for the round after the level-up.
        long _realAddExp = _m_lCurExp + _m_lRemainAddExp < _m_lCurLevelMaxExp ? _m_lRemainAddExp : _m_lCurLevelMaxExp - _m_lCurExp;
        _m_lRemainAddExp -= _realAddExp;
        playerExpLerp(_realAddExp);
    }

    private void _addDone()
    {
        //升级了
        if (_m_lCurExp == _m_lCurLevelMaxExp)
        {
            _m_lCurLevel ++;
            _m_lCurExp = 0;
            WCGExplevelRefObj _levelRefObj = WCGSingleton<WCGRefCoreMgr>.instance.expLevelMap.getRef(_m_lCurLevel);
            if (_levelRefObj == null)
            {
                Debug.LogError("配置表出错～取不到_lstLevel： " + _m_lCurLevel + "对应的WCGExplevelRefObj");
                return;
            }

            _m_lCurLevelMaxExp = _levelRefObj.levle_exp;
            _refreshAll(true);

            _playLevelUpAnim(() =>
            {
                _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneUnlockFuncShow>.instance.showScene(_checkAddExp, _m_lCurLevel);
            });
        }
        else
        {
            _checkAddExp();
        }
    }

    private void playerExpLerp(long _realAddExp)
    {
        if (null == wnd)
        {
            return;
        }

        ++_m_lOpSerialize;
        // Runs from current to current plus this round's gain, calling _refreshCurExp with each
        // int value and _addDone at the end. The duration falls back to 2.5 seconds when
        // exp_lerp_time is 0, and the task also gets a condition that is true once the view is
        // gone or hidden.
        ALMonoTaskMgr.instance.addMonoTask(new WCGMonoTaskLerpValueByTime(
            () => { return null == wnd || !isShow; },
            _m_lOpSerialize, (int)_m_lCurExp, (int)(_m_lCurExp + _realAddExp),
            wnd.exp_lerp_time == 0.0f ? 2.5f : wnd.exp_lerp_time,
            _refreshCurExp,
            () => { return _m_lOpSerialize; },
            _addDone));
    }

    private void _refreshWeekMaxTip()
    {
        if (_m_resultInfo.roomType == EWCGRoomType.PVPLEVEL)
        {
            ALUGUICommon.setGameObjEnable(wnd.goExpWeekMaxTouchTip, false);
        }
        else
        {
            if (wnd.goExpWeekMaxTouchTip != null)
            {
                if (_m_lRemainAddExp == 0)
                {
                    ALUGUICommon.setGameObjEnable(wnd.goExpWeekMaxTouchTip, false);
                }
                else
                {
                    WCGGeneralRefObj _generalRefObj = WCGSingleton<WCGRefCoreMgr>.instance.generalMap.getRef(1000);
                    if (_generalRefObj == null)
                    {
                        return;
                    }

                    long _lWeekMax = _generalRefObj.week_exp_upper_limit;
                    long _lCurWeekExp = WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.WEEK_EXP];
                    // The tip shows when this week's experience plus what is still to add reaches
                    // the weekly cap: 900 already and 150 pending against 1000 shows it.
                    ALUGUICommon.setGameObjEnable(wnd.goExpWeekMaxTouchTip, _lCurWeekExp + _m_lRemainAddExp >= _lWeekMax);
                }
            }
        }
    }

    private void _playLevelUpAnim(Action _onAnimDone)
    {
        if (null == wnd.anim)
        {
            if (_onAnimDone != null)
            {
                _onAnimDone();
            }
        }
        else
        {
            if (wnd.anim.isPlaying)
            {
                wnd.anim.Stop();
            }

            wnd.anim.Play("level_up");
            if (_onAnimDone != null)
            {
                // The callback is scheduled after level_up_anim_time rather than tied to the
                // animation's end; with no animator it runs at once.
                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(_onAnimDone), wnd.level_up_anim_time);
            }
        }
    }
}
