/*
 * Animates the player's experience bar after a battle. refreshPlayerLevel sets the starting level,
 * experience text and bars from the level table, and shows an up arrow when the gain crosses a
 * level. For each level it then lerps the experience number up to that level's cap or to the
 * gained amount, plays level_up, raises the level text, and recurses with the remainder starting
 * from zero. Each lerp takes a fresh operation serial; showing the window also changes it, and the
 * task is handed both the starting serial and a getter for the live one, plus a stop test for a
 * missing or hidden window.
 */
using UnityEngine;

using GarvaFen;

public class WCGGGUIWndPlayerLevel : _ATALBasicUISubWnd<WCGGGUIMonoPlayerLevel>
{
    public WCGGGUIWndPlayerLevel(WCGGGUIMonoPlayerLevel _wnd) : base(_wnd)
    {
    }

    protected override void _onShowWnd() {
        ++_m_lOpSerialize;
    }
    protected override void _onHideWnd() { }
    protected override void _onReset() {

        if (_m_wPlayerIcon != null)
        {
            _m_wPlayerIcon.resetWnd();
        }
        _m_lOpSerialize = 0;
    }

    protected override void _onDiscard()
    {

        if (_m_wPlayerIcon != null)
        {
            _m_wPlayerIcon.discard();
        }
        _m_wPlayerIcon = null;

        _m_lOpSerialize = 0;
    }
    protected override void _onWndInitDone() {
        if (null == wnd)
        {
            return;
        }

        if (null != wnd.monoPlayerIcon)
        {
            _m_wPlayerIcon = new WCGGGUIWndPlayerIcon(wnd.monoPlayerIcon);
        }
        
        _m_lOpSerialize = 0;

        // Falls back to 2.5 seconds when the prefab's lerp time is zero or negative.
        durationTime = (wnd.exp_lerp_time>0)? wnd.exp_lerp_time : 2.5f;
    }

    public void refreshPlayerLevel(long _lstLevel, long _lstExp, long _totalAddExp)
    {
        if (_m_wPlayerIcon != null)
        {
            _m_wPlayerIcon.setPlayerIcon(WCGSingleton<WCGPlayerMgr>.instance.playerInfo);
        }

        long _lvUp = _calcUpgradeNum(_lstLevel, _lstExp, _totalAddExp);
        ALUGUICommon.setGameObjEnable(wnd.upArrow, _lvUp > 0);

        WCGExplevelRefObj _lstLevelRefObj = WCGSingleton<WCGRefCoreMgr>.instance.expLevelMap.getRef(_lstLevel);
        if (_lstLevelRefObj != null)
        {
            ALUGUICommon.setLabelTxt(wnd.textPlayerLevel,
                 WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*Level", _lstLevel));
            ALUGUICommon.setLabelTxt(wnd.textPlayerExp, string.Format("{0}/{1}", _lstExp, _lstLevelRefObj.levle_exp));
            // Both bars start at the same fill; only sldPlayerAddExp moves during the lerp.
            float _expPercent = (float)_lstExp / _lstLevelRefObj.levle_exp;

            ALUGUICommon.setSliderScale(wnd.sldPlayerExp, _expPercent);

            ALUGUICommon.setSliderScale(wnd.sldPlayerAddExp, _expPercent);
        }

        _updatePlayerLevelExp(_lstLevel, _lstExp, _totalAddExp);
    }

    private void _updatePlayerLevelExp(long _lstLevel, long _lstExp, long _totalAddExp)
    {
        long _tempLevel = _lstLevel;
        WCGExplevelRefObj _tempRefLevel = WCGSingleton<WCGRefCoreMgr>.instance.expLevelMap.getRef(_tempLevel);
        if (_tempRefLevel == null)
        {
            return;
        }

        // Example with a 100-point cap at a start of 70: a gain of 50 gives _upNeedExp 30, so the
        // lerp runs 70 to 100, the remainder of 20 is not negative, level_up plays, and the next
        // call lerps 0 to 20 at the new level. A gain of 20 lerps 70 to 90, leaves -10, and stops.
        long _upNeedExp = _tempRefLevel.levle_exp - _lstExp;
        playerExpLerp((int)_lstExp, (int)_lstExp + Mathf.Min((int)_upNeedExp, (int)_totalAddExp), durationTime,
            (int _exp) => { _setPlayerExp(_tempLevel, _exp); },
            ()=> {
                // _totalAddExp and _tempLevel are captured, so the nested callbacks see and change
                // the same values.
                _totalAddExp -= _upNeedExp;
                if (_totalAddExp < 0)
                {
                    return;
                }
                _playAnim("level_up", wnd.level_up_anim_time,
                    ()=> {
                        _tempLevel++;
                        ALUGUICommon.setSliderScale(wnd.sldPlayerExp, 0.0f);
                        ALUGUICommon.setLabelTxt(wnd.textPlayerLevel, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*Level", _tempLevel));

                        // A gain that lands exactly on the cap leaves 0, so the new level shows 0
                        // experience with no further lerp.
                        if (_totalAddExp == 0)
                        {
                            _setPlayerExp(_tempLevel, 0);
                        }
                        else
                        {
                            _updatePlayerLevelExp(_tempLevel, 0, _totalAddExp);
                        }
                    });
            });
    }

    /// <summary>
    /// Without an animation component, the done callback runs at once. Otherwise it runs after
    /// _animTime through a delayed task, not when the clip actually ends.
    /// </summary>
    private void _playAnim(string _animName, float _animTime, System.Action _onAnimDone)
    {
        if (wnd.anim == null)
        {
            if (_onAnimDone != null)
            {
                _onAnimDone();
            }
            return;
        }
        if(wnd.anim.isPlaying)
        {
            wnd.anim.Stop();
        }
        wnd.anim.Play(_animName);

        if (_onAnimDone != null)
        {
            ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(_onAnimDone), _animTime);
        }
    }

    private void _setPlayerExp(long _level, long _exp)
    {

        WCGExplevelRefObj _levelRefObj =
            WCGSingleton<WCGRefCoreMgr>.instance.expLevelMap.getRef(_level);
        if (_levelRefObj == null)
        {
            return;
        }
        ALUGUICommon.setLabelTxt(wnd.textPlayerExp, string.Format("{0}/{1}", _exp, _levelRefObj.levle_exp));
        ALUGUICommon.setSliderScale(wnd.sldPlayerAddExp, (float)_exp / _levelRefObj.levle_exp);
    }

    private void _setPlayerAddExp(long _level, long _exp)
    {

    }


    /// <summary>
    ///     時間遞增
    /// </summary>
    /// <param name="_fromExp"> 起始值 </param>
    /// <param name="_toExp"> 結束值 </param>
    /// <param name="_durationTime"> 持續時間 </param>
    /// <param name="_doAction"> <param in name="_value"> , 當前值 </param> </param>
    private void playerExpLerp(int _fromExp, int _toExp, float _durationTime, System.Action<int> _doAction, System.Action _onActionDone=null)
    {

        // Each lerp gets a new serial before its task is queued.
        ++_m_lOpSerialize;

        ALMonoTaskMgr.instance.addMonoTask(new WCGMonoTaskLerpValueByTime(
            () => { return wnd == null || isShow == false; },
            _m_lOpSerialize,
            _fromExp,
            _toExp,
            _durationTime,
            _doAction,
            () => { return _m_lOpSerialize; },
            _onActionDone));
    }




    //根据参数返回升级次数
    private long _calcUpgradeNum(long _startLv, long _startExp, long useExp)
    {
        // Example with 100 experience per level, a start of 70 and 150 gained: the need is 30, so
        // the level goes up one; the need becomes 130, so it goes up again; the need becomes 230,
        // which exceeds 150, so the count is 2. The loop also stops at the maximum level.
        long _upgradeNum = 0;

        long _maxLevel = WCGSingleton<WCGRefCoreMgr>.instance.getPlayerLevelMax();

        long _tempLevel = _startLv;

        WCGExplevelRefObj _refLevObj = WCGSingleton<WCGRefCoreMgr>.instance.expLevelMap.getRef(_tempLevel);

        if (_refLevObj == null)
        {
            return _upgradeNum;
        }

        long _upNeedExp = _refLevObj.levle_exp - _startExp;
        
        while (useExp >= _upNeedExp && _tempLevel < _maxLevel)
        {
            _tempLevel += 1;
            _upNeedExp += WCGSingleton<WCGRefCoreMgr>.instance.expLevelMap.getRef(_tempLevel).levle_exp;
        }

        _upgradeNum = _tempLevel - _startLv;

        return _upgradeNum;
    }

    private WCGGGUIWndPlayerIcon _m_wPlayerIcon;

    private long _m_lOpSerialize;

    private float durationTime = 0.0f;

}
