/*
 * Sets up the PVE settlement button group. Each time it is shown, it reads the self team's result
 * and the PVE continue state, then picks which of the play-again, next-level and next-chapter
 * buttons are visible. After a win where the next chapter is still level-locked, the chapter
 * button stays visible but the lock and its unlock level are recorded, so the click shows a tip
 * instead of continuing. The click handlers pass the choice on to the PVE info manager or return
 * to the main scene.
 */
using System;
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndBattleSettlementPveGroup : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoBattleSettlementPveGroup>
{
    /// <summary>
    /// Set by _chgShowForWin and read by _onClickNextChapter. Both fields are cleared on every win
    /// refresh before the lock case sets them.
    /// </summary>
    private bool _m_bNextChaperLock;
    private Int64 _m_lNextChaperUnlockLv;

    public WCGGGUIWndBattleSettlementPveGroup(WCGGGUIMonoBattleSettlementPveGroup _wnd) : base(_wnd)
    {
    }

    protected override void _onShowWnd()
    {
        _refreshWindow();
    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {
        
    }

    protected override void _onDiscard()
    {
        
    }

    protected override void _onWndInitDone()
    {
        ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
        ALUGUICommon.combineBtnClick(wnd.btnPlayAgain, _onClickPlayAgain);
        ALUGUICommon.combineBtnClick(wnd.btnNextLevel, _onClickNextLevel);
        ALUGUICommon.combineBtnClick(wnd.btnNextChapter, _onClickNextChapter);
    }
    

    private void _refreshWindow()
    {
        EWCGTeamState _state = _AWCGGStageBattle.instance.BattleMgr.SelfTeam.TeamState;
        // Any state other than WIN, a draw included, takes the lose layout.
        if (EWCGTeamState.WIN != _state)
        {
            _chgShowForLose();
            return;
        }

        EWCGPVEContinueState _continueState = WCGSingleton<WCGPVEInfoMgr>.instance.GetContinueState();
        _chgShowForWin(_continueState);
    }

    private void _chgShowForLose()
    {
        ALUGUICommon.setGameObjEnable(wnd.btnPlayAgain, true);
        ALUGUICommon.setGameObjEnable(wnd.btnNextLevel, false);
        ALUGUICommon.setGameObjEnable(wnd.btnNextChapter, false);
    }

    private void _chgShowForWin(EWCGPVEContinueState state)
    {
        ALUGUICommon.setGameObjEnable(wnd.btnPlayAgain, false);
        // A state not listed here leaves the two next buttons as they were.
        switch (state)
        {
            case EWCGPVEContinueState.NO_NEXT:
                ALUGUICommon.setGameObjEnable(wnd.btnNextLevel, false);
                ALUGUICommon.setGameObjEnable(wnd.btnNextChapter, false);
                break;
            // Both chapter cases show the same button; the lock case differs only in the overlay
            // and the stored level set below.
            case EWCGPVEContinueState.CAN_ENTER_NEXT_CHAPTER:
                ALUGUICommon.setGameObjEnable(wnd.btnNextLevel, false);
                ALUGUICommon.setGameObjEnable(wnd.btnNextChapter, true);
                break;
            case EWCGPVEContinueState.NEXT_CHAPTER_LOCK:
                ALUGUICommon.setGameObjEnable(wnd.btnNextLevel, false);
                ALUGUICommon.setGameObjEnable(wnd.btnNextChapter, true);
                break;
            case EWCGPVEContinueState.CAN_ENTER_NEXT_LEVEL:
                ALUGUICommon.setGameObjEnable(wnd.btnNextLevel, true);
                ALUGUICommon.setGameObjEnable(wnd.btnNextChapter, false);
                break;
        }

        _m_bNextChaperLock = false;
        _m_lNextChaperUnlockLv = 0;
        if (EWCGPVEContinueState.NEXT_CHAPTER_LOCK == state)
        {
            WCGPVEChaperInfo _chapter = WCGSingleton<WCGPVEInfoMgr>.instance.NextNewestChaperInfo;
            if (null != _chapter)
            {
                // For example, an unlock level of 20 is passed as the format argument of the
                // localized label text and is kept for the click tip.
                _m_lNextChaperUnlockLv = _chapter.GetUnlockLevel();
                ALUGUICommon.setLabelTxt(wnd.txtUnlockLevel, string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*unlock_fuc_ui_tip"), _m_lNextChaperUnlockLv));
            }
            else
            {
                // Without chapter info the level stays 0 and the label is blanked, but the lock
                // flag is still set.
                ALUGUICommon.setLabelTxt(wnd.txtUnlockLevel, string.Empty);
            }
            
            _m_bNextChaperLock = true;
            ALUGUICommon.setGameObjEnable(wnd.goNextChpaterLock, true);
        }
        else
        {
            ALUGUICommon.setGameObjEnable(wnd.goNextChpaterLock, false);
        }
    }

    private void _onClickCloseBtn(GameObject _go)
    {
        _ATWCGBasicUIScene<WCGGGUISceneBattleSettlement>.instance.ReturnToMain();
    }

    private void _onClickPlayAgain(GameObject _go)
    {
        WCGSingleton<WCGPVEInfoMgr>.instance.PlayAgain();
    }

    private void _onClickNextLevel(GameObject _go)
    {
        WCGSingleton<WCGPVEInfoMgr>.instance.PlayNextLevel();
    }

    private void _onClickNextChapter(GameObject _go)
    {
        // While the chapter is locked, the localized message is shown with the stored unlock level
        // and the click goes no further.
        if (_m_bNextChaperLock)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*lock_pve_chaper_by_level"), _m_lNextChaperUnlockLv));
            return;
        }
        // An unlocked chapter is entered through the same PlayNextLevel call that the next-level
        // button uses.
        WCGSingleton<WCGPVEInfoMgr>.instance.PlayNextLevel();
    }
}
