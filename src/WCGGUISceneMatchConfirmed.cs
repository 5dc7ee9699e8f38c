using UnityEngine;
using GarvaFen;

/// <summary>
/// Match confirmation screen. It has no back action, no tutorial check and no item notices.
/// </summary>
public class WCGGUISceneMatchConfirmed
    : _ATWCGBasicUIScene<WCGGUISceneMatchConfirmed>
{
    // 确认状态：随机卡牌（CASUAL_MATCH）进随机卡牌阵容界面，其他的显示匹配确认窗口
    private EWCGComfirmingStateType _m_eComfirmingState = EWCGComfirmingStateType.NONE;

    // override
    public WCGGUISceneMatchConfirmed()
    {
    }

    /// <summary>
    /// 重置组队状态（开局准备阶段进入时设置）
    /// </summary>
    public void reSetComfirmingState(EWCGComfirmingStateType _state)
    {
        _m_eComfirmingState = _state;
        // Registered before the stage's own init delegate, so the stage is still told the scene is
        // inited after the random-cards scene has taken its place. A scene already shown is quit
        // first: its init delegate would run at once, before the stage's node enters it again.
        if (_state == EWCGComfirmingStateType.CASUAL_MATCH)
        {
            quitScene();
            regInitDelegate(_enterRandomCardsTeam);
        }
    }

    private void _enterRandomCardsTeam()
    {
        // Used once: a match confirmed later without the prepare stage shows the confirm window.
        _m_eComfirmingState = EWCGComfirmingStateType.NONE;
        _ATWCGBasicUIScene<WCGGGUISceneRandomCardsTeam>.instance.showScene();
        WCGSingleton<WCGRandomCardsMgr>.instance.SendReqQueryCardChoices();
    }

    protected override void _onEnterScene()
    {
        ALStepCounter _tLoadCounter = new ALStepCounter();
        _tLoadCounter.resetStepInfo();
        _tLoadCounter.chgTotalStepCount(1);
        _tLoadCounter.regAllDoneDelegate(setSceneInited);

        WCGGGUIMatchConfirmedWndMgr.instance.loadAllObj(_tLoadCounter.addDoneStepCount);
    }

    protected override void _onQuitScene()
    {
        WCGGGUIWndMatchToBeConfirmed.instance.hideWnd();
    }

    protected override void _onSceneInited()
    {
        if (_m_eComfirmingState == EWCGComfirmingStateType.CASUAL_MATCH)
        {
            return;
        }
        WCGGGUIWndMatchToBeConfirmed.instance.showWnd();
        WCGGGUIWndCenterTips.instance.showWnd();
    }

    /// <summary>
    /// Public wrapper around enterScene, with no extra setup.
    /// </summary>
    public void EnterScene()
    {
        this.enterScene();
    }

    public override EWCGUISceneType sceneType
    {
        get
        {
            return EWCGUISceneType.MATCH_CONFIRMED;
        }
    }

    public override bool needCheckTutorial
    {
        get 
        {
            return false;
        }
    }
    public override bool canShowGetItemNotice
    {
        get
        {
            return false;
        }
    }

    protected override void _onSceneCheckDone()
    {
    }
}
