/*
 * Drives one level button on the PVE map. init stores the level's id, state and repeat flag, sets
 * the icon and name, switches the state-specific object groups and shows the button. Until then
 * the button stays hidden from _onWndInitDone. The button also follows PVEFightLevelStateChg
 * events for its own level. A click either opens the level detail through the PVE manager or shows
 * a tip, depending on the stored state and repeat flag.
 */
using UnityEngine;
using GarvaFen;

//---在这里定义你自定义的扩展UI界面窗口事件
public class WCGGGUIWndPVEFightLevelItem : _ATALBasicUISubWnd<WCGGGUIMonoPVEFightLevelItem>
{
    WCGPVEFightLevelState _m_eCurLevelState;//玩家停留自身的关卡状态
    bool _m_bCanRepeatChallenge;//是否可以重复挑战
    /// <summary>
    /// Level id this button represents; it is 0 after reset.
    /// </summary>
    long _m_lLevel;

    WCGGuiWndSprite _m_wLevelIconWnd;
    public WCGGGUIWndPVEFightLevelItem(WCGGGUIMonoPVEFightLevelItem _wnd)
        : base(_wnd)
    { }

    public long Level
    {
        get { return _m_lLevel; }
    }

    //--------重载函数区
    protected override void _onShowWnd()
    { }
    protected override void _onHideWnd()
    { }
    protected override void _onReset()
    {
        if(_m_wLevelIconWnd != null)
        {
            // Only the shown texture is released; the sprite wrapper is kept for the next init.
            _m_wLevelIconWnd.discardShowTexture();
        }
        _m_lLevel = 0;
    }
    protected override void _onDiscard()
    {
        // Unsubscribes the handler added in _onWndInitDone, so the manager stops calling into a
        // discarded item.
        WCGSingleton<WCGPVEInfoMgr>.instance.PVEFightLevelStateChg -= _changeLevelStaet;
        if(_m_wLevelIconWnd != null)
        {
            _m_wLevelIconWnd.discard();
        }
        _m_wLevelIconWnd = null;
    }

    protected override void _onWndInitDone()
    {
         if( null == wnd)
        {
            return ;
        }

        _m_eCurLevelState = WCGPVEFightLevelState.NONE;
        _m_bCanRepeatChallenge = false;
        ALUGUICommon.combineBtnClick(wnd.comfirmBtn, _onClickComfrimBtn);
        
        WCGSingleton<WCGPVEInfoMgr>.instance.PVEFightLevelStateChg += _changeLevelStaet;

        if(wnd.levelIcon != null)
        {
            _m_wLevelIconWnd = new WCGGuiWndSprite(wnd.levelIcon);
        }

        // Hidden until init supplies a level, and init then shows it.
        hideWnd();
    }

    //-------------依据业务需要可以重载的方法
    public void init(WCGPVELevelInfo _levelInfo)
    {
        if (wnd == null || _levelInfo == null)
        {
            return;
        }
        
        _m_lLevel = _levelInfo.LevelID;
        _m_eCurLevelState = _levelInfo.FightLevelState;
        _m_bCanRepeatChallenge = _levelInfo.CanRepeatChallenge;

        if(_m_wLevelIconWnd != null)
        {
            _m_wLevelIconWnd.setTexture(_levelInfo.Icon);
        }

        ALUGUICommon.setLabelTxt(wnd.levelText, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_levelInfo.LevelName));
        // _setStageChg also stores the state, so this call both records it and updates the object
        // groups.
        _setStageChg(_m_eCurLevelState);

        showWnd();
    }

    void _onClickComfrimBtn(GameObject _go)
    {
        // NONE does nothing. CLEARANCE opens the details only when repeat challenges are allowed
        // and otherwise shows the fulfilled tip. CHALLENGE always opens the details. UNLOCK shows
        // the tip asking to clear the preceding level.
        switch(_m_eCurLevelState)
        {
            case WCGPVEFightLevelState.NONE:
                break;
            case WCGPVEFightLevelState.CLEARANCE:
                {
                    if(true == _m_bCanRepeatChallenge)
                    {
                        WCGSingleton<WCGPVEInfoMgr>.instance.showLevelDetail(_m_lLevel);
                    }
                    else
                    {
                        WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*challenge_has_been_fulfilled"));
                    }
                }
                break;
            case WCGPVEFightLevelState.CHALLENGE:
                {
                    WCGSingleton<WCGPVEInfoMgr>.instance.showLevelDetail(_m_lLevel);
                }
                break;
            case WCGPVEFightLevelState.UNLOCK:
                {
                    WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*need_to_complete_the_lead_level"));
                }
                break;
        }
    }

    /// <summary>
    /// For CHALLENGE, CLEARANCE or UNLOCK, exactly one of the three groups is shown. For NONE or
    /// any other value, the state is stored but the groups keep their previous visibility.
    /// </summary>
    void _setStageChg(WCGPVEFightLevelState _state)
    {
        _m_eCurLevelState = _state;
        if(_state == WCGPVEFightLevelState.CHALLENGE)
        {
            _setChallenge(true);
            _setClearance(false);
            _setUnlock(false);
        }
        else if(_state == WCGPVEFightLevelState.CLEARANCE)
        {
            _setChallenge(false);
            _setClearance(true);
            _setUnlock(false);
        }
        else if(_state == WCGPVEFightLevelState.UNLOCK)
        {
            _setChallenge(false);
            _setClearance(false);
            _setUnlock(true);
        }
    }

    void _setChallenge(bool _show)
    {
        if(wnd == null || wnd.chanllengeShowGo == null)
        {
            return;
        }

        // Every object in the group follows the flag; _setClearance and _setUnlock do the same for
        // their groups.
        for(int i = 0; i < wnd.chanllengeShowGo.Count; ++i)
        {
            ALUGUICommon.setGameObjEnable(wnd.chanllengeShowGo[i], _show);
        }
    }

    void _setClearance(bool _show)
    {
        if(wnd == null || wnd.clearanceShowGo == null)
        {
            return;
        }

        for(int i = 0; i < wnd.clearanceShowGo.Count; ++i)
        {
            ALUGUICommon.setGameObjEnable(wnd.clearanceShowGo[i], _show);
        }
    }

    void _setUnlock(bool _show)
    {
        if(wnd == null || wnd.unlockShowGo == null)
        {
            return;
        }

        for(int i = 0; i < wnd.unlockShowGo.Count; ++i)
        {
            ALUGUICommon.setGameObjEnable(wnd.unlockShowGo[i],_show);
        }
    }

    void _changeLevelStaet(long _levelID, WCGPVEFightLevelState _state)
    {
        // Events for other levels, or events repeating the current state, are ignored. For
        // example, an event (12, CLEARANCE) reaches only the button for level 12, and only if that
        // button is not already CLEARANCE.
        if(_levelID != _m_lLevel || _state == _m_eCurLevelState)
        {
            return;
        }

        _setStageChg(_state);
    }
}
