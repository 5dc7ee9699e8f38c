/*
 * Animates summon score on the battle reward screen. ShowScore keeps a done callback, reads the
 * shared result and the score needed per summon, and draws the preview and current bars. Once
 * shown, it adds score in rounds that stop at a full bar. A full bar resets the score, shows the
 * summon's icon and name, and plays the get-summon animation before continuing with the remaining
 * score; the done callback runs when nothing is left. When SummonHasFull is set, the full group
 * replaces the slider group.
 */
using System;
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndBattleSettlementRewardSummonGroup : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoBattleSettlementSummonGroup>
{
    /// <summary>
    /// Bumped on each show and each lerp and given to the lerp task together with a getter for its
    /// current value.
    /// </summary>
    private long _m_lOpSerialize;
    private WCGBattleResultInfo _m_resultInfo;
    private long _m_lCurScore;
    private long _m_lMaxScore;
    private long _m_lRemainAddScore;
    private long _m_lSummonId;
    /// <summary>
    /// Factor the lerp values are multiplied by, set to 30 on init, so the animated integer moves
    /// in finer steps than whole score points.
    /// </summary>
    private int _m_iSliderScaleNum;
    private Action _m_acOnRefreshDone;
    private WCGGuiWndTexture _m_wIcon;

    public WCGGGUIWndBattleSettlementRewardSummonGroup(WCGGGUIMonoBattleSettlementSummonGroup _wnd) : base(_wnd)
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
        if (_m_wIcon != null)
        {
            _m_wIcon.discardTexture();
        }
        _m_acOnRefreshDone = null;
        _m_lOpSerialize = 0;
    }

    protected override void _onDiscard()
    {
        if (_m_wIcon != null)
        {
            _m_wIcon.discard();
        }
        _m_wIcon = null;
        _m_acOnRefreshDone = null;
        _m_lOpSerialize = 0;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (wnd.imgIcon != null)
        {
            _m_wIcon = new WCGGuiWndTexture(wnd.imgIcon);
        }

        _m_lOpSerialize = 0;
        _m_iSliderScaleNum = 30;
    }

    public void ShowScore(Action _acRefreshDone)
    {
        this._m_acOnRefreshDone = _acRefreshDone;
        _showScore();
    }

    private void _showScore()
    {
        _m_resultInfo = WCGSingleton<BattleResultMgr>.instance.BattleResultInfo;
        if (_m_resultInfo == null)
        {
            hideWnd();
            if (_m_acOnRefreshDone != null)
            {
                _m_acOnRefreshDone();
            }

            return;
        }

        // A prefab lacking imgIcon has no icon wrapper to hide.
        if (_m_wIcon != null)
        {
            _m_wIcon.hideWnd();
        }

        _m_lCurScore = _m_resultInfo.lstSummonScore;
        _m_lRemainAddScore = _m_resultInfo.realAddSummonScore;
        _m_lSummonId = _m_resultInfo.SummonId;

        WCGGeneralRefObj _generalRefObj = WCGSingleton<WCGRefCoreMgr>.instance.generalMap.getRef(1000);
        if (_generalRefObj == null)
        {
            return;
        }

        _m_lMaxScore = _generalRefObj.summon_need_scorenum;

        _refreshShow();

        base.showWnd(_checkAddScore);
    }

    private void _refreshShow()
    {
        ALUGUICommon.setGameObjEnable(wnd.goSlderGroup, !_m_resultInfo.SummonHasFull);
        ALUGUICommon.setGameObjEnable(wnd.goFullGroup, _m_resultInfo.SummonHasFull);

        if (!_m_resultInfo.SummonHasFull)
        {
            // Preview bar clamped to a full bar: at 40/50 with 20 to add, it shows 50/50.
            long _realAddExp = _m_lCurScore + _m_lRemainAddScore < _m_lMaxScore ? _m_lRemainAddScore : _m_lMaxScore - _m_lCurScore;
            ALUGUICommon.setSliderScale(wnd.sldPreviewScore, (float)(_realAddExp + _m_lCurScore) / (float)_m_lMaxScore);
            ALUGUICommon.setLabelTxt(wnd.txtScoreNum, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*+Num", _m_resultInfo.srcAddSummonScore));

            ALUGUICommon.setLabelTxt(wnd.txtSlide, string.Format("{0}/{1}", _m_lCurScore, _m_lMaxScore));
            ALUGUICommon.setSliderScale(wnd.sldCurScore, (float)_m_lCurScore / (float)_m_lMaxScore);
        }
    }

    private void _refreshCurScore(int _newScore)
    {
        // The lerp value is in scaled units, so the label changes only when the whole score does:
        // with factor 30, values 300 to 329 all show 10, while the slider moves on each value.
        if (_m_lCurScore != _newScore/_m_iSliderScaleNum)
        {
            _m_lCurScore = _newScore / _m_iSliderScaleNum;
            ALUGUICommon.setLabelTxt(wnd.txtSlide, string.Format("{0}/{1}", _m_lCurScore, _m_lMaxScore));
        }
        ALUGUICommon.setSliderScale(wnd.sldCurScore, (float)_newScore / _m_iSliderScaleNum/ _m_lMaxScore);
    }

    private void _checkAddScore()
    {
        if (_m_lRemainAddScore <= 0)
        {
            if (_m_acOnRefreshDone != null)
            {
                _m_acOnRefreshDone();
            }
            return;
        }

        long _realAddExp = _m_lCurScore + _m_lRemainAddScore < _m_lMaxScore ? _m_lRemainAddScore : _m_lMaxScore - _m_lCurScore;
        // A zero round, which happens when the bar is already full, ends the sequence rather than
        // starting an empty lerp.
        if (_realAddExp == 0)
        {
            if (_m_acOnRefreshDone != null)
            {
                _m_acOnRefreshDone();
            }
            return;
        }

        _m_lRemainAddScore -= _realAddExp;
        playerExpLerp(_realAddExp);
    }

    private void _addDone()
    {
        // A bar filled this round starts again from 0, and the remaining score continues after the
        // summon animation.
        if (_m_lCurScore == _m_lMaxScore)
        {
            _m_lCurScore = 0;
            _refreshShow();
            WCGSummonRefObj _refObj = WCGSingleton<WCGRefCoreMgr>.instance.summonInfoMap.getRef(_m_lSummonId);
            if (_refObj == null)
            {
                return;
            }

            if (_m_wIcon != null)
            {
                _m_wIcon.setTexture(_refObj.icon);
                _m_wIcon.showWnd();
            }
            ALUGUICommon.setLabelTxt(wnd.txtName, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_refObj.name));

            _playGetSummonAnim();
        }
        else
        {
            _checkAddScore();
        }
    }

    private void playerExpLerp(long _realAddScore)
    {
        ++_m_lOpSerialize;
        // Lerps from current to current plus the round's gain, both scaled by the factor: 10 plus
        // 5 at 30 runs from 300 to 450. The duration falls back to 2.5 seconds when lerpTime is 0,
        // and _addDone runs at the end.
        ALMonoTaskMgr.instance.addMonoTask(new WCGMonoTaskLerpValueByTime(
            () => { return null == wnd || !isShow; },
            _m_lOpSerialize, (int)(_m_lCurScore * _m_iSliderScaleNum), (int)((_m_lCurScore + _realAddScore) * _m_iSliderScaleNum),
            wnd.lerpTime==0.0f?2.5f: wnd.lerpTime,
            _refreshCurScore, 
            ()=> { return _m_lOpSerialize;},
            _addDone));
    }

    private void _playGetSummonAnim()
    {
        if (wnd.animGetSummon == null)
        {
            // Without an animator the next round starts at once; otherwise it starts after
            // getSummonAnimTime.
            _checkAddScore();
        }
        else
        {
            if (wnd.animGetSummon.isPlaying)
            {
                wnd.animGetSummon.Stop();
            }

            wnd.animGetSummon.Play("get_summon");
            ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(_checkAddScore), wnd.getSummonAnimTime);
        }
    }
}
