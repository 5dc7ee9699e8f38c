/*
 * Draws one hero slot in the replay grid: icon, animator state, gray tint, revive or operation
 * countdown, skill cooldown, energy and health bars. setHeroRef stores the team and hero entry,
 * sets the icon and calls setHeroUIView. setHeroUIView sets the animator state and lock booleans,
 * picks the gray tint, then calls refreshStateInfo for the frequently changing values. The hero
 * entry's condition decides the branch throughout: with no condition the slot shows unlock and
 * operation progress; otherwise it shows revive progress and, when the hero has a live actor, its
 * combat bars. refreshHeroItem and refreshStateInfo return early until setHeroRef has supplied a
 * hero.
 */
using UnityEngine;
using GarvaFen;

//-------------------------------------------------------------
public class WCGGGUIWndReplayHeroItem : _ATALBasicUISubWnd<WCGGGUIMonoReplayHeroItem>
//============================================================= 
{
    /// <summary>
    /// Wraps the icon image. It exists only when the prefab has rImagIcon, so every use checks it
    /// for null.
    /// </summary>
    private WCGGuiWndTexture _m_wtTexHero = null;

    private WCGActorHeroMgr.WCGActorHeroInfo _m_hiHeroInfo = null;
    /// <summary>
    /// State last shown by setHeroUIView, used as the key to fetch the matching
    /// WCGGGUIMonoHeroStateUI entry.
    /// </summary>
    private  EWCGHeroState _m_eCurShowState;
    private WCGBattleTeam _m_btTeam = null;
    public WCGGGUIWndReplayHeroItem(WCGGGUIMonoReplayHeroItem _wnd) : base(_wnd) { }

    protected override void _onShowWnd()
    {

    }

    protected override void _onHideWnd()
    {

    }

    /// <summary>
    /// Reset drops only the loaded texture and keeps the wrapper for reuse, while discard destroys
    /// the wrapper and nulls it.
    /// </summary>
    protected override void _onReset()
    {
        if (_m_wtTexHero != null)
        {
            _m_wtTexHero.discardTexture();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wtTexHero != null)
        {
            _m_wtTexHero.discard();
        }

        _m_wtTexHero = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd) { return; }
        if (null != wnd.rImagIcon) 
        {
            _m_wtTexHero = new WCGGuiWndTexture(wnd.rImagIcon);
        }
    }

    public void setHeroRef(WCGBattleTeam _team, WCGActorHeroMgr.WCGActorHeroInfo _heroInfo)
    {
        _m_hiHeroInfo = _heroInfo;
        _m_btTeam = _team;

        if (_m_wtTexHero != null)
        {
            _m_wtTexHero.setTexture(_m_hiHeroInfo.actorRef.icon);
            _m_wtTexHero.showWnd();
        }

        setHeroUIView();

    }

    /// <summary>
    /// Only the window is null-checked here, so _m_hiHeroInfo and _m_btTeam must already be set by
    /// setHeroRef.
    /// </summary>
    public void setHeroUIView()
    {
        if (null == wnd)
        {
            return;
        }

        _setAnimState(_m_hiHeroInfo.heroState);
        _refreshHeroLockState();
        _m_eCurShowState = _m_hiHeroInfo.heroState;
        WCGGGUIMonoHeroStateUI uiInfo = wnd.getStateInfo(_m_eCurShowState);
        // With no condition, the slot grays when the team cannot unlock a hero. Otherwise the gray
        // flag comes from the per-state UI entry, and a state with no entry leaves the slot
        // colored.
        if (_m_hiHeroInfo.condition == null)
        {
            _setItemGray(!_m_btTeam.CanUnlockHero());
        }
        else
        {
            _setItemGray(uiInfo != null && uiInfo.isGray);
        }
        
        refreshStateInfo();
    }

    public void refreshHeroItem()
    {
        if (_m_hiHeroInfo == null)
        {
            return;
        }

        setHeroUIView();
    }

    public void refreshStateInfo()
    {
        if (_m_hiHeroInfo == null)
        {
            return;
        }
        _refreshHeroCD();
        // The countdown above runs in every case. Energy and health bars are drawn only when a
        // condition exists and the hero has a live actor logic.
        if (_m_hiHeroInfo.condition != null && _m_hiHeroInfo.actorLogic != null)
        {
            _setActiveEnergyProgress();
            _setBloodBarValue();
        }
    }

    private void _refreshHeroCD()
    {
        if (_m_hiHeroInfo == null)
        {
            return;
        }
        // With no condition, show the premise's operation countdown, or an empty label and a zero
        // slider when no operation runs; with no premise, both stay untouched. With a condition,
        // only RELIVE_ING updates them, e.g. 3.24 seconds left is shown as "3.2S".
        if (_m_hiHeroInfo.condition == null)
        {
            if (_m_hiHeroInfo.premise != null)
            {
                if (_m_hiHeroInfo.premise.OperationInfo == null)
                {
                    ALUGUICommon.setLabelTxt(wnd.txtTime, string.Format(string.Empty));
                    ALUGUICommon.setSliderScale(wnd.opProcess, 0f);
                }
                else
                {
                     ALUGUICommon.setLabelTxt(wnd.txtTime, string.Format("{0:F1}S", _m_hiHeroInfo.premise.OperationInfo.curOperationTimeLeft));
                    ALUGUICommon.setSliderScale(wnd.opProcess, _m_hiHeroInfo.premise.OperationInfo.curOperationDealedRate);
                }
            }
        }
        else if (_m_hiHeroInfo.heroState == EWCGHeroState.RELIVE_ING)
        {
            ALUGUICommon.setSliderScale(wnd.opProcess, _m_hiHeroInfo.curProcess);
            ALUGUICommon.setLabelTxt(wnd.txtTime, string.Format("{0:F1}S", _m_hiHeroInfo.curProcessTimeLeft));
        }
    }

    private void _setActiveEnergyProgress()
    {
        if (null == wnd)
        {
            return;
        }

        if (_m_hiHeroInfo.actorLogic == null || _m_hiHeroInfo.actorSkill == null)
        {
            return;
        }

        if (null != wnd.imgCDProgress)
        {
            ALUGUICommon.setSliderScale(wnd.imgCDProgress, _m_hiHeroInfo.actorSkill.getCDProgress());
            
            if (_m_hiHeroInfo.actorSkill.checkCD())
            {
                WCGGameCommonInfo.disgrayImage(wnd.imgSkill);
            }
            else
            {
                WCGGameCommonInfo.grayImage(wnd.imgSkill);
            }
        }

        if (null != wnd.imgEnergyRate)
        {
            // SpPer is divided by 10000 to get a 0–1 slider scale, so a SpPer of 2500 fills a
            // quarter of the bar.
            ALUGUICommon.setSliderScale(wnd.imgEnergyRate, _m_hiHeroInfo.actorLogic.valueMgr.SpPer / 10000f);
        }
    }

    private void _setBloodBarValue()
    {
        if (null == wnd)
        {
            return;
        }

        if (_m_hiHeroInfo == null || _m_hiHeroInfo.actorLogic == null)
        {
            return;
        }

        // The bar is hidden by scaling it to 0 only when there is no shield and both HP and SP are
        // at or above their maximums. Any missing HP or SP, or any shield, shows it.
        if (_m_hiHeroInfo.actorLogic.BuffMgr.TotalShield == 0f && 
            _m_hiHeroInfo.actorLogic.valueMgr.HP >= _m_hiHeroInfo.actorLogic.valueMgr.MaxHP && 
            _m_hiHeroInfo.actorLogic.valueMgr.SP >= _m_hiHeroInfo.actorLogic.valueMgr.MaxSP)
        {
            ALUGUICommon.setUIObjScale(wnd.rectBloodBar, 0);
        }
        else
        {
            ALUGUICommon.setUIObjScale(wnd.rectBloodBar, 1f);
        }

        ALUGUICommon.setSliderScale(wnd.sldBloodBar, _m_hiHeroInfo.actorLogic.valueMgr.HpRate);
        
        // The shield slider is optional in the prefab. It is disabled when the total shield is
        // zero; otherwise it is enabled and sized by SHieldHpRate.
        if (wnd.sldBlood_shield != null)
        {
            if (_m_hiHeroInfo.actorLogic.BuffMgr.TotalShield == 0f)
            {
                ALUGUICommon.setGameObjEnable((MonoBehaviour)wnd.sldBlood_shield, false);
            }
            else
            {
                ALUGUICommon.setGameObjEnable((MonoBehaviour)wnd.sldBlood_shield, true);
                ALUGUICommon.setSliderScale(wnd.sldBlood_shield, _m_hiHeroInfo.actorLogic.valueMgr.SHieldHpRate);
            }
        }
    }

    /// <summary>
    /// Drives three animator booleans. No condition and no premise means buildable, with "enough"
    /// following CanUnlockHero. No condition with a premise means building. A condition clears all
    /// three.
    /// </summary>
    private void _refreshHeroLockState()
    {
        if (_m_hiHeroInfo.condition == null)
        {
            if (_m_hiHeroInfo.premise == null)
            {
                _setBoolEvent("enough", _m_btTeam.CanUnlockHero());
                _setBoolEvent("can_build", true);
                _setBoolEvent("building", false);
            }
            else
            {
                _setBoolEvent("enough", false);
                _setBoolEvent("can_build", false);
                _setBoolEvent("building", true);
            }
        }
        else
        {
            _setBoolEvent("enough", false);
            _setBoolEvent("building", false);
            _setBoolEvent("can_build", false);
        }
    }

    /// <summary>
    /// Applies the same tint to every image in grayImgList; wnd is not null-checked here.
    /// </summary>
    protected void _setItemGray(bool _gray)
    {
        if (_gray)
        {
            for (int _index = 0; _index < wnd.grayImgList.Count; ++_index)
            {
                WCGGameCommonInfo.grayImage(wnd.grayImgList[_index]);
            }
        }
        else
        {
            for (int _index = 0; _index < wnd.grayImgList.Count; ++_index)
            {
                WCGGameCommonInfo.disgrayImage(wnd.grayImgList[_index]);
            }
        }
    }

    private void _setAnimState(EWCGHeroState _heroState)
    {
        if (null == wnd || wnd.anim == null)
        {
            return;
        }

        // The animator receives the hero state as its integer enum value through the "state"
        // parameter.
        wnd.anim.SetInteger("state", (int)_heroState);
    }

    private void _setBoolEvent(string _name, bool _isSelect)
    {
        if (null == wnd || wnd.anim == null)
        {
            return;
        }

        wnd.anim.SetBool(_name, _isSelect);
    }

    private void _setTriggerEvent(string _eventStr)
    {
        if (null == wnd || wnd.anim == null)
        {
            return;
        }

        wnd.anim.SetTrigger(_eventStr);
    }

    public void setScale(float _scale = 1f)
    {
        if (null == wnd)
        {
            return;
        }

        ALUGUICommon.setUIObjScale(wnd, _scale);
    }

}
