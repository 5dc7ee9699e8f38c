/*
 * Runs the post-battle rank screen as a lazily created singleton window. On show it reads the
 * shared battle result and loads the previous rank prefab, plus the new one when the rank changed.
 * A two-step counter makes the animation start only after both loads finish. The old rank then
 * plays its show animation and refreshes its stars and score; on a promotion or demotion a
 * callback chain hides it, shows the new rank and sets its stars. The continue button hides the
 * window and queues the reward step, and discarding the window discards both loaded rank views.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndBattleSettlementGrade : _AWCGGGUIBasicWnd<WCGGGUIMonoBattleSettlementGrade>
{
    /// <summary>
    /// Set by the constructor as well as by the instance getter, so the most recently constructed
    /// window is the one instance returns.
    /// </summary>
    private static WCGGGUIWndBattleSettlementGrade _g_instance;

    private WCGBattleResultInfo _m_resultInfo;
    /// <summary>
    /// Rank change read from the result; the whole animation chain reads it to pick which refresh
    /// and follow-up to run.
    /// </summary>
    private EWCGGradeChange _m_eState;
    private WCGGGradeLoadInfo _m_liCurLoadInfo;
    private WCGGGradeLoadInfo _m_liNextLoadInfo;

    public WCGGGUIWndBattleSettlementGrade() : base(EALUIWndLayer.NORMAL)
    {
        _g_instance = this;
    }

    public static WCGGGUIWndBattleSettlementGrade instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndBattleSettlementGrade();
            }
            return _g_instance;
        }
    }

    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoBattleSettlementGrade.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoBattleSettlementGrade.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    protected override void _onShowWnd()
    {
        _showGradeChanged();
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
    }

    protected override void _onDiscard()
    {
        clearAllItem();
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        //进行隐藏操作
        for (int i = 0; i < wnd.unlockFuncTextList.Count; ++i)
        {
            ALUGUICommon.setGameObjDisable(wnd.unlockFuncTextList[i]);
        }

        ALUGUICommon.combineBtnClick(wnd.btnContinue, _onClickContinue);
    }

    public void clearAllItem()
    {
        if (_m_liCurLoadInfo != null)
        {
            _m_liCurLoadInfo.discard();
        }
        _m_liCurLoadInfo = null;

        if (_m_liNextLoadInfo != null)
        {
            _m_liNextLoadInfo.discard();
        }
        _m_liNextLoadInfo = null;
    }

    private void _showGradeChanged()
    {
        _m_resultInfo = WCGSingleton<BattleResultMgr>.instance.BattleResultInfo;
        // Without a result or a view there is nothing to show, so the settlement scene goes back
        // to main instead.
        if (_m_resultInfo == null || null == wnd)
        {
            _ATWCGBasicUIScene<WCGGGUISceneBattleSettlement>.instance.ReturnToMain();
            return;
        }
        // Drops any rank views left from an earlier show before new ones are created.
        clearAllItem();

        //为了等待一起结束
        ALStepCounter _stepCounter = new ALStepCounter();
        // One step is for the old rank load and one is for the new rank, or for its immediate
        // completion when the rank did not change, so _onAllInfoLoaded runs once both are
        // accounted for.
        _stepCounter.chgTotalStepCount(2);
        _stepCounter.regAllDoneDelegate(_onAllInfoLoaded);


        WCGGradesRefObj _curRefObj = _getGradeLoadInfo(_m_resultInfo.lstGradeNum);
        if (_curRefObj == null)
        {
            Debug.LogError("找不到WCGGradesRefObj, grade:  " + _m_resultInfo.lstGradeNum);
            return;
        }

        _m_liCurLoadInfo = new WCGGGradeLoadInfo(_curRefObj.grade_prefab, wnd.rectGrade);
        _m_liCurLoadInfo.load(_stepCounter.addDoneStepCount);

        //再加载晋升或者降低
        _m_eState = _m_resultInfo.getGradeChangedResult();
        WCGGradesRefObj _nextRefObj = null;
        // A new rank is looked up only on a change; with NONE, _nextRefObj stays null.
        if (_m_eState != EWCGGradeChange.NONE)
        {
            _nextRefObj = _getGradeLoadInfo(_m_resultInfo.nowGradeNum);
        }

        if (_m_eState == EWCGGradeChange.UP && _nextRefObj != null
            && _nextRefObj.unlock_dungeon_list != null && _nextRefObj.unlock_dungeon_list.Count != 0)
        {
            for (int i = 0; i < _nextRefObj.unlock_dungeon_list.Count; ++i)
            {
                WCGDungeonRefObj _dungeonRef = WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.getRef(_nextRefObj.unlock_dungeon_list[i]);
                if (_dungeonRef == null)
                {
                    continue;
                }

                // The i-th unlocked dungeon goes into the i-th label; dungeons beyond the label
                // count, or with no dungeon entry, get no label.
                if(wnd.unlockFuncTextList!=null && wnd.unlockFuncTextList.Count-1 >= i)
                {
                    ALUGUICommon.setGameObjEnable(wnd.unlockFuncTextList[i]);
                    ALUGUICommon.setLabelTxt(wnd.unlockFuncTextList[i], 
                        string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*unlock_dungeon_list"),
                        WCGSingleton<WCGTextTranslate>.instance.getLanguage(_dungeonRef.dungeon_name)));
                }
            }
        }

        if (_nextRefObj != null)
        {
            _m_liNextLoadInfo = new WCGGGradeLoadInfo(_nextRefObj.grade_prefab, wnd.rectGrade);
            _m_liNextLoadInfo.load(_stepCounter.addDoneStepCount);
        }
        else
        {
            // Completes the second step directly so the counter can still reach its total of two.
            _stepCounter.addDoneStepCount();
        }
    }

    //加载的资源完成后才会回调到这里
    protected void _onAllInfoLoaded()
    {
        if (_m_liCurLoadInfo.wnd == null)
        {
            return;
        }

        //将原来的播放完成
        _m_liCurLoadInfo.wnd.playShow(_m_eState, _m_resultInfo.lstStarNum, () => {
            if (_m_eState == EWCGGradeChange.NONE)
            {
                _m_liCurLoadInfo.wnd.refreshGrade(_m_resultInfo.lstGradeNum, _m_resultInfo.lstStarNum,
                    _m_resultInfo.nowStarNum, _m_resultInfo.lstScoreNum, _m_resultInfo.nowScoreNum, null);
            }
            else if (_m_eState == EWCGGradeChange.UP)
            {
                _m_liCurLoadInfo.wnd.refreshGrade(_m_resultInfo.lstGradeNum, _m_resultInfo.lstStarNum, _m_resultInfo.lstGradeUpStar,
                    _m_resultInfo.lstScoreNum, _m_resultInfo.nowScoreNum, _switchGradeHide);
            }
            else if (_m_eState == EWCGGradeChange.DOWN)
            {
                _m_liCurLoadInfo.wnd.refreshGrade(_m_resultInfo.lstGradeNum, _m_resultInfo.lstStarNum, 0,
                    _m_resultInfo.lstScoreNum, _m_resultInfo.nowScoreNum, _switchGradeHide);
            }
        });
    }

    //开始切换
    protected void _switchGradeHide()
    {
        if (_m_liCurLoadInfo.wnd == null)
        {
            return;
        }

        // Hiding the old rank leads on to _switchGradeShow, which shows the new rank starting from
        // 0 stars.
        _m_liCurLoadInfo.wnd.playHide(_m_eState, _switchGradeShow);
    }

    //切换
    protected void _switchGradeShow()
    {
        if (_m_liNextLoadInfo == null || _m_liNextLoadInfo.wnd == null)
        {
            return;
        }

        _m_liNextLoadInfo.wnd.playShow(_m_eState, 0, _showNextGradeStar);
    }

    protected void _showNextGradeStar()
    {
        if (_m_liNextLoadInfo.wnd == null)
        {
            return;
        }

        // On promotion the new rank starts from zero stars; on demotion it starts from
        // nowGradeUpStar.
        if (_m_eState == EWCGGradeChange.UP)
        {
            _m_liNextLoadInfo.wnd.setGradeStar(0);
            _m_liNextLoadInfo.wnd.refreshGrade(_m_resultInfo.nowGradeNum, 0, _m_resultInfo.nowStarNum, _m_resultInfo.lstScoreNum, _m_resultInfo.nowScoreNum, null);
        }
        else
        {
            _m_liNextLoadInfo.wnd.setGradeStar(_m_resultInfo.nowGradeUpStar);
            _m_liNextLoadInfo.wnd.refreshGrade(_m_resultInfo.nowGradeNum, _m_resultInfo.nowGradeUpStar, _m_resultInfo.nowStarNum, 
                _m_resultInfo.lstScoreNum, _m_resultInfo.nowScoreNum, null);
        }
    }

    private WCGGradesRefObj _getGradeLoadInfo(long _gradeId)
    {
        return WCGSingleton<WCGRefCoreMgr>.instance.gradesMap.getRef(_gradeId);
    }

    private void _onClickContinue(GameObject _go)
    {
        GoToNextStep();
    }

    public void GoToNextStep()
    {
        // Hides this window first, then queues the battle reward node as the next settlement step.
        this.hideWnd();
        //结束之后的第一个场景，战斗奖励的队列节点首先
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGGUIWndQueueBattleSettlementRewardNode());
    }
}
