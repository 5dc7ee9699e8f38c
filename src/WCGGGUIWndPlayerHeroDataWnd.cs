/*
 * One hero cell in a player's hero grid. setHeroRef binds a hero record and its team, loads the
 * portrait, small icon and condition actor reference, then draws the view. setHeroUIView greys the
 * cell by hero state. refreshStateInfo, which runs only for heroes of the player's own camp,
 * updates the relive countdown, skill cooldown, energy, health and shield bars, and the
 * skill-ready effect. Callers repeat refreshHeroItem or refreshStateInfo to keep the cell current.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class WCGGGUIWndPlayerHeroDataWnd : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoPlayerHeroDataWnd>
{
    private WCGGuiWndTexture _m_wtTexHero;
    private WCGGuiWndSprite _m_wHeroIcon;
    private WCGGuiWndSprite _m_wtIconSKill;
    private WCGActorHeroMgr.WCGActorHeroInfo _m_hiHeroInfo;
    private WCGActorRefObj _m_sConditionRef;
    /// <summary>
    /// Holds the hero state last drawn by setHeroUIView.
    /// </summary>
    private EWCGHeroState _m_eCurShowState;
    private WCGBattleTeam _m_btTeam;

    public WCGGGUIWndPlayerHeroDataWnd(WCGGGUIMonoPlayerHeroDataWnd _wnd) : base(_wnd)
    { }

    public WCGActorHeroMgr.WCGActorHeroInfo HeroInfo
    {
        get
        {
            return _m_hiHeroInfo;
        }
    }

    public WCGActorRefObj ConditionRef
    {
        get
        {
            return _m_sConditionRef;
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wtTexHero != null)
        {
            _m_wtTexHero.discard();
        }
        _m_wtTexHero = null;

        if (_m_wHeroIcon != null)
        {
            _m_wHeroIcon.discard();
        }
        _m_wHeroIcon = null;

        if (_m_wtIconSKill != null)
        {
            _m_wtIconSKill.discard();
        }
        _m_wtIconSKill = null;
    }

    protected override void _onHideWnd()
    { }

    protected override void _onReset()
    {
        if (_m_wtTexHero != null)
        {
            _m_wtTexHero.discardTexture();
        }

        if (_m_wHeroIcon != null)
        {
            _m_wHeroIcon.discardTexture();
        }

        if (_m_wtIconSKill != null)
        {
            _m_wtIconSKill.discardTexture();
        }
    }

    protected override void _onShowWnd()
    { }

    protected override void _onWndInitDone()
    {
        if (null != wnd.rImagIcon)
        {
            _m_wtTexHero = new WCGGuiWndTexture(wnd.rImagIcon);
        }

        if (null != wnd.imagHeroIcon)
        {
            _m_wHeroIcon = new WCGGuiWndSprite(wnd.imagHeroIcon);
        }

        if (null != wnd.imgSkill)
        {
            _m_wtIconSKill = new WCGGuiWndSprite(wnd.imgSkill);
        }
    }

    /// <summary>
    /// 复活倒计时
    /// </summary>
    private void _refreshHeroCD()
    {
        if (_m_hiHeroInfo == null)
        {
            return;
        }

        if (_m_hiHeroInfo.condition != null && _m_hiHeroInfo.heroState == EWCGHeroState.RELIVE_ING)
        {
            // Shown only while a hero with a condition is reliving; 4.56 seconds left reads
            // "4.6S".
            ALUGUICommon.setGameObjEnable(wnd.reliveCountDownText);
            ALUGUICommon.setLabelTxt(wnd.reliveCountDownText, string.Format("{0:F1}S", _m_hiHeroInfo.curProcessTimeLeft));
        }
        else
        {
            ALUGUICommon.setGameObjDisable(wnd.reliveCountDownText);
        }
    }

    protected void _setItemGray(bool _gray)
    {
        // Greying applies to every image in the view's grey list; false restores them all.
        if (_gray)
        {
            for(int indexI = 0; indexI < wnd.grayImgList.Count; indexI++)
            {
                WCGGameCommonInfo.grayImage(wnd.grayImgList[indexI]);
            }
        }
        else
        {
            for (int indexI = 0; indexI < wnd.grayImgList.Count; indexI++)
            {
                WCGGameCommonInfo.disgrayImage(wnd.grayImgList[indexI]);
            }
        }
    }

    public void setHeroRef(WCGBattleTeam _team, WCGActorHeroMgr.WCGActorHeroInfo _heroInfo)
    {
        _m_hiHeroInfo = _heroInfo;
        _m_btTeam = _team;

        // The condition actor reference is looked up by id from the hero level's condition actor
        // and exposed through ConditionRef.
        _m_sConditionRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_heroInfo.actorLevel.condition_actor.Id);

        if (_m_wtTexHero != null)
        {
            _m_wtTexHero.setTexture(_m_hiHeroInfo.actorRef.icon);
            _m_wtTexHero.showWnd();
        }
        if (_m_wHeroIcon != null && _m_hiHeroInfo != null && _m_hiHeroInfo.actorRef != null)
        {
            // The small icon is set only when a hero record and actor reference exist.
            _m_wHeroIcon.showWnd();
            _m_wHeroIcon.setTexture(_m_hiHeroInfo.actorRef.small_icon);
        }

        setHeroUIView();
    }

    public void refreshHeroItem()
    {
        if (_m_hiHeroInfo == null)
        {
            return;
        }

        // Redraws from the stored hero; does nothing before setHeroRef.
        setHeroUIView();
    }

    public void setHeroUIView()
    {
        if (null == wnd)
        {
            return;
        }

        _m_eCurShowState = _m_hiHeroInfo.heroState;
        WCGGGUIMonoHeroStateUI aInfo = wnd.getStateInfo(_m_eCurShowState);
        // Grey rule: with no condition, the cell is grey when the hero has no actor logic.
        // Otherwise the state entry's isGray decides, and a state with no entry is not grey.
        if (_m_hiHeroInfo.condition == null)
        {
            _setItemGray(_m_hiHeroInfo.actorLogic == null);
        }
        else if (aInfo != null)
        {
            _setItemGray(aInfo.isGray);
        }
        else
        {
            _setItemGray(false);
        }
        refreshStateInfo();
    }

    public void refreshStateInfo()
    {
        if (_m_hiHeroInfo == null)
        {
            return;
        }

        // Heroes of other camps keep their last drawn state; only the player's own camp gets live
        // bars and countdowns.
        if (_m_btTeam.campInfo.CampID != _AWCGGStageBattle.instance.BattleMgr.SelfTeam.campInfo.CampID)
        {
            return;
        }

        _refreshHeroCD();
        // Without a condition or actor logic the bars are left as they are and the ready effect is
        // off.
        if (_m_hiHeroInfo.condition != null && _m_hiHeroInfo.actorLogic != null)
        {
            _setActiveEnergyProgress();
            _setBloodBarValue();

            // SpPer counts 10000 as full; 10000 or more turns on the skill-ready effect.
            if (_m_hiHeroInfo.actorLogic.valueMgr.SpPer >= 10000L)
            {
                ALUGUICommon.setGameObjEnable(wnd.sfx_skillready_go, true);
            }
            else
            {
                ALUGUICommon.setGameObjEnable(wnd.sfx_skillready_go, false);
            }
        }
        else
        {
            ALUGUICommon.setGameObjEnable(wnd.sfx_skillready_go, false);
        }
    }

    private void _setActiveEnergyProgress()
    {
        if (wnd == null)
        {
            return;
        }

        if (_m_hiHeroInfo.actorLogic == null)
        {
            return;
        }

        // Both the cooldown bar and the skill icon's grey state follow only the hero's cast skill;
        // with none, neither bar is updated.
        ActorSkillObj _skillObj = _m_hiHeroInfo.actorSkill;
        if (_skillObj == null)
        {
            return;
        }

        if (null != wnd.imgCDProgress)
        {
            // The cooldown bar follows the skill's CD progress; the skill icon is normal when
            // checkCD passes and grey otherwise.
            ALUGUICommon.setSliderScale(wnd.imgCDProgress, _skillObj.getCDProgress());

            if (_m_wtIconSKill != null)
            {
                if (_skillObj.checkCD())
                {
                    _m_wtIconSKill.disGray();
                }
                else
                {
                    _m_wtIconSKill.gray();
                }
            }
        }

        if (null != wnd.imgEnergyRate)
        {
            // Same scale as the ready check: SpPer 2500 fills a quarter of the energy bar.
            ALUGUICommon.setSliderScale(wnd.imgEnergyRate, _m_hiHeroInfo.actorLogic.valueMgr.SpPer / 10000f);
        }
    }

    private void _setBloodBarValue()
    {
        if (wnd == null)
        {
            return;
        }

        if (_m_hiHeroInfo == null || _m_hiHeroInfo.actorLogic == null)
        {
            return;
        }

        // The bar is hidden (scale 0) only with no shield, full HP and full SP; any damage,
        // missing SP or shield shows it.
        if (_m_hiHeroInfo.actorLogic.BuffMgr.TotalShield == 0 &&
            _m_hiHeroInfo.actorLogic.valueMgr.HP >= _m_hiHeroInfo.actorLogic.valueMgr.MaxHP &&
            _m_hiHeroInfo.actorLogic.valueMgr.SP >= _m_hiHeroInfo.actorLogic.valueMgr.MaxSP)
        {
            ALUGUICommon.setUIObjScale(wnd.rectBloodBar, 0f);
        }
        else
        {
            ALUGUICommon.setUIObjScale(wnd.rectBloodBar, 1f);
        }

        // Health uses HpRate directly as the slider fraction.
        ALUGUICommon.setSliderScale(wnd.sldBloodBar, _m_hiHeroInfo.actorLogic.valueMgr.HpRate);

        if (wnd.sldBlood_shield != null)
        {
            // The shield bar appears only with a nonzero total shield and then shows SHieldHpRate.
            if (_m_hiHeroInfo.actorLogic.BuffMgr.TotalShield == 0)
            {
                ALUGUICommon.setGameObjEnable(wnd.sldBlood_shield, false);
            }
            else
            {
                ALUGUICommon.setGameObjEnable(wnd.sldBlood_shield, true);
                ALUGUICommon.setSliderScale(wnd.sldBlood_shield, _m_hiHeroInfo.actorLogic.valueMgr.SHieldHpRate);
            }
        }
    }
}
