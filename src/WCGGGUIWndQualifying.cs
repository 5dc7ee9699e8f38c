/*
 * Singleton window for the qualifying screen, wrapping the WCGGGUIMonoQualifying view.
 * _onWndInitDone builds wrappers for the resource items, the solo dungeon buttons, the lock
 * overlays and one multi-player dungeon panel. _onShowWnd subscribes to season, per-frame update
 * and player-info messages, redraws resources, locks and the grade badge from cached player data,
 * then requests season info. The season reply sets an end time that the update handler counts down
 * into wnd.txtTime. Picking a solo dungeon opens the team scene for that dungeon. _m_iOpSerialize
 * is bumped by every show, hide, reset and discard, so a detail task queued before one of those is
 * dropped.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIWndQualifying : _ATALBasicUIWnd<WCGGGUIMonoQualifying>
{
    /// <summary>
    /// Recreates the window on demand if the static field is ever null; the field is also filled
    /// eagerly when the type is first used.
    /// </summary>
    public static WCGGGUIWndQualifying instance
    { get { if (_g_instance == null) { _g_instance = new WCGGGUIWndQualifying(); } return _g_instance; } }
    private static WCGGGUIWndQualifying _g_instance = new WCGGGUIWndQualifying();

    /// <summary>
    /// Deferred request to show the grade detail, tied to the window state it was created in.
    /// </summary>
    protected class WCGQualifyDetailTask : _IALBaseMonoTask
    {
        private int _m_iOpSerialize;
        public WCGQualifyDetailTask(WCGGGUIWndQualifying _wnd)      { _m_iOpSerialize = _wnd._m_iOpSerialize; }
        public void deal()
        {
            // The serial is captured in the constructor, so any show, hide, reset or discard in
            // between makes this task a no-op.
            if (_m_iOpSerialize != WCGGGUIWndQualifying.instance._m_iOpSerialize)
            {
                return;
            }

            // Goes through the singleton rather than the window passed to the constructor, so it
            // always acts on the current instance.
            WCGGGUIWndQualifying.instance._showDetail();
        }
    }

    private int                                 _m_iOpSerialize                             = 1;                                    //防止不同步
    private List<WCGGGUIWndCommonResItem>       _m_wPlayerResList                           = null;                                 //资源列表
    private List<WCGGGUIWndQualifyingDungeon>   _m_lDungeonItemList                         = null;                                 //战斗列表
    private WCGGGUIWndQualifyingMulti           _m_wTeamDungeon                             = null;                                 //多人列表
    private List<WCGGGUIWndCommonLock>          _m_lLockWndList                             = null;

    private WCGGGradeLoadInfo                   _m_gradeLoadInfo;

    /// <summary>
    /// End of the season countdown, measured on the Time.realtimeSinceStartup clock in seconds; it
    /// stays 0 until the first season reply, so until then the countdown is negative and the time
    /// display is hidden.
    /// </summary>
    private float                               _m_lCountDownDoneTime;                                                              //赛季时间
    private float                               _m_lShowTime;                                                                       //上次显示的时间

    protected WCGGGUIWndQualifying() :base(EALUIWndLayer.NORMAL)
    {

    }

    protected override string _monoAssetPath
    {
        get
        { 
            return WCGGGUIMonoQualifying.assetPath;
        }
    }
    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoQualifying.objName;
        }
    }
    protected override ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }
    /// <summary>
    /// Each message registered here is unregistered in _onHideWnd, so the handlers only run while
    /// the window is shown. The screen is drawn first, and the season request's reply fills in the
    /// countdown later.
    /// </summary>
    protected override void _onShowWnd()
    {
        _m_iOpSerialize++;

        WinMsg.RegisterMsg(WinMsgType.ON_GET_SEASON_INFO, _onGetSeasonInfo);
        WinMsg.RegisterMsg(WinMsgType.UPDATE, _onTimerUpdate);
        WinMsg.RegisterMsg(WinMsgType.ON_PLAYER_INFO_CHANGE, _onPlayerInfoChg);
        _refreshWindow();

        WCGSingleton<WCGSeasonMgr>.instance.reqSeasonInfo();
    }
    protected override void _onHideWnd()
    {
        _m_iOpSerialize++;

        WinMsg.UnregisterMsg(WinMsgType.ON_GET_SEASON_INFO, _onGetSeasonInfo);
        WinMsg.UnregisterMsg(WinMsgType.UPDATE, _onTimerUpdate);
        WinMsg.UnregisterMsg(WinMsgType.ON_PLAYER_INFO_CHANGE, _onPlayerInfoChg);
    }
    /// <summary>
    /// Child wrappers are reset but kept for reuse. The lock list is only emptied, so after a reset
    /// _showLockWnd has nothing to toggle.
    /// </summary>
    protected override void     _onReset()
    {
        _m_iOpSerialize++;

        if (_m_wPlayerResList != null)
        {
            for (int i = 0; i < _m_wPlayerResList.Count; i ++)
            {
                _m_wPlayerResList[i].resetWnd();
            }
        }

        if (_m_lDungeonItemList != null)
        {
            for (int i = 0; i < _m_lDungeonItemList.Count; i++)
            {
                _m_lDungeonItemList[i].resetWnd();
            }
        }

        if (_m_lLockWndList != null)
        {
            _m_lLockWndList.Clear();
        }
        
        if (_m_wTeamDungeon != null)
        {
            _m_wTeamDungeon.resetWnd();
        }
    }
    /// <summary>
    /// Releases every child wrapper and the loaded grade badge. _m_wPlayerResList and
    /// _m_lDungeonItemList are emptied but stay non-null, while the lock list, team panel and grade
    /// info are set to null.
    /// </summary>
    protected override void _onDiscard()
    {
        _m_iOpSerialize++;

        if (_m_wPlayerResList != null)
        {
            for (int i = 0; i < _m_wPlayerResList.Count; i++)
            {
                _m_wPlayerResList[i].discard();
            }

            _m_wPlayerResList.Clear();
        }
        
        if (_m_lDungeonItemList != null)
        {
            for (int i = 0; i < _m_lDungeonItemList.Count; i++)
            {
                _m_lDungeonItemList[i].discard();
            }

            _m_lDungeonItemList.Clear();
        }

        if (_m_lLockWndList != null)
		{
			_m_lLockWndList.Clear();
		}

		_m_lLockWndList = null;

        if (_m_wTeamDungeon != null)
        {
            _m_wTeamDungeon.discard();
        }

        _m_wTeamDungeon = null;

		if (_m_gradeLoadInfo != null)
		{
			_m_gradeLoadInfo.discard();
		}

		_m_gradeLoadInfo = null;
    }
    /// <summary>
    /// Builds one wrapper per entry in the view's lists. Null dungeon buttons are skipped, while
    /// entries of the resource and lock lists are wrapped as given.
    /// </summary>
    protected override void _onWndInitDone()
    {
        if (null == this.wnd)
        {
            return;
        }

        ALUGUICommon.combineBtnClick(wnd.btnReturn, _onClickReturnBtn);
		ALUGUICommon.combineBtnClick(wnd.btnRanking, _onClickRankingBtn);

        _m_wPlayerResList = new List<WCGGGUIWndCommonResItem>();
        if (wnd.monoResList != null)
        {
            for (int i = 0; i < wnd.monoResList.Count; i++)
            {
                _m_wPlayerResList.Add(new WCGGGUIWndCommonResItem(wnd.monoResList[i]));
            }
        }

        _m_lDungeonItemList = new List<WCGGGUIWndQualifyingDungeon>();
        if (wnd.btnFightList != null)
        {
            // Inside this block the local wnd is the dungeon item, so the mono view is reached
            // through this.wnd.
            WCGGGUIWndQualifyingDungeon wnd = null; 
            WCGGGUIMonoQualifyingDungeon monoWnd = null;
            for (int i = 0; i < this.wnd.btnFightList.Count; i++)
            {
                monoWnd = this.wnd.btnFightList[i]; 
                if (monoWnd == null)
                {
                    continue;
                }
                
                wnd = new WCGGGUIWndQualifyingDungeon(monoWnd); 
                // The dungeon id comes from the button's mono; a click reports the same id back to
                // _onClickSelectButton.
                wnd.setDungeon(monoWnd.dungeonId);
                wnd.clickDelegate += _onClickSelectButton;

                _m_lDungeonItemList.Add(wnd);
            }
        }

        _m_lLockWndList = new List<WCGGGUIWndCommonLock>();
        if (wnd.monoLockList != null)
        {
            for (int i = 0; i < wnd.monoLockList.Count; i++)
            {
                _m_lLockWndList.Add(new WCGGGUIWndCommonLock(wnd.monoLockList[i]));
            }
        }

        if (wnd.monoMultiFight != null)
        {
            _m_wTeamDungeon = new WCGGGUIWndQualifyingMulti(wnd.monoMultiFight);
            // The multi-player panel's entry is resolved from dungeonMap; setDungeon ignores a
            // null result and leaves the panel without a dungeon.
            WCGDungeonRefObj dungeonRef = WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.getRef(wnd.monoMultiFight.dungeonId);
            _m_wTeamDungeon.setDungeon(dungeonRef);
        }
    }
    private void _refreshWindow()
    {
        _showPlayerRes();
        _showLockWnd();
        _showGradeInfo();
    }
    /// <summary>
    /// Each resource item shows the player's current amount for its resType. The list is read
    /// without a null check, so _onWndInitDone must have created it.
    /// </summary>
    private void _showPlayerRes()
    {
        WCGGGUIWndCommonResItem playerRes = null;
        for (int i = 0; i < _m_wPlayerResList.Count; i ++)
        {
            playerRes = _m_wPlayerResList[i]; 
            playerRes.setItem(WCGSingleton<WCGPlayerResourceMgr>.instance.getValue(playerRes.resType), null);
        }
    }
    private void _showLockWnd()
	{
		if (_m_lLockWndList == null)
		{
			return;
		}

		WCGGGUIWndCommonLock lockWnd = null;
		for (int i = 0; i < _m_lLockWndList.Count; i++)
		{
			lockWnd = _m_lLockWndList[i];
			if (lockWnd == null)
			{
				continue;
			}

			// The lock's type is the key into unlockMap. The overlay is hidden when there is no
			// unlock entry or its condition group is already met, and shown otherwise;
			// _onPlayerInfoChg reruns this so locks follow player changes.
			WCGFunctionUnlockRefObj ref2 = WCGSingleton<WCGRefCoreMgr>.instance.unlockMap.getRef((int)lockWnd.wnd.type);
			if (ref2 == null || WCGSingleton<WCGTutorialConditionDeal>.instance.IsEnable(ref2.condition_group_obj))
			{
				lockWnd.hideWnd();
			}
			else
			{
				lockWnd.showWnd();
			}
		}
	}
    /// <summary>
    /// Loads the prefab for the player's current grade under wnd.gradePos and, once it is loaded,
    /// plays the show animation with the star count, ending in _showDetail. If the grade has no
    /// entry, the earlier badge is left in place.
    /// </summary>
    private void _showGradeInfo()
    {
		long currGrade = WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.GRADES];
		int starNum = (int)WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.STARHONER];
		long legendScore = WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.LEGENDSCORE];

        WCGGradesRefObj ref2 = WCGSingleton<WCGRefCoreMgr>.instance.gradesMap.getRef(currGrade);
        if (ref2 == null)
        {
            return;
        }

        // The badge of an earlier showing goes first, so a showing never adds a second one under
        // gradePos.
        if (_m_gradeLoadInfo != null)
        {
            _m_gradeLoadInfo.discard();
        }

        _m_gradeLoadInfo = new WCGGGradeLoadInfo(ref2.grade_prefab, wnd.gradePos);
		// The callback reads the _m_gradeLoadInfo field when it runs, not the instance created
		// here, so a later refresh that replaces the field changes what it sees.
		_m_gradeLoadInfo.load(delegate
		{
			if (_m_gradeLoadInfo.gradeWnd == null)
			{
				Debug.LogError("_m_gradeLoadInfo.gradeWnd load fail!");
				return;
			}

			// starNum is the value read when _showGradeInfo started; _showDetail is passed as the
			// completion callback.
			_m_gradeLoadInfo.gradeWnd.playShow(EWCGGradeChange.NONE, starNum, _showDetail);
		});

    }
    /// <summary>
    /// Rereads grade, stars and legend score when called, so the detail reflects values that
    /// changed during the animation.
    /// </summary>
    protected void _showDetail()
    {
		long currGrade = WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.GRADES];
		int starNum = (int)WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.STARHONER];
		long legendScore = WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.LEGENDSCORE];

        if (_m_gradeLoadInfo != null)
        {
			_m_gradeLoadInfo.gradeWnd.setGradeDetail(currGrade, starNum, legendScore);
        }
    }

    /// <summary>
    /// objs[1] carries the remaining seconds; adding the current realtime turns it into an end
    /// time, e.g. 3600 received at 100 gives 3700.
    /// </summary>
    private  void _onGetSeasonInfo(params object[] objs)
    {
        long lRemainTime = (int)objs[1];
        _m_lCountDownDoneTime = lRemainTime + Time.realtimeSinceStartup;
    }
    /// <summary>
    /// Remaining time each frame is end time minus now, e.g. 3700 − 250 = 3450 seconds.
    /// </summary>
    private void _onTimerUpdate(params object[] objs)
    {
        remainTimeChange(_m_lCountDownDoneTime - Time.realtimeSinceStartup);
    }
    private void _onPlayerInfoChg(params object[] _objs)
	{
		_showLockWnd();
	}

    /// <summary>
    /// Zero or negative time scales rectTime to 0, hiding the season countdown.
    /// </summary>
    private void remainTimeChange(float _leftTime)
    {
        if (_leftTime <= 0)
        {
            ALUGUICommon.setUIObjScale(wnd.rectTime, 0);
            return;
        }

        if ((int)_leftTime != _m_lShowTime)
        {
            _m_lShowTime = _leftTime;
            ALUGUICommon.setUIObjScale(wnd.rectTime, 1);
            ALUGUICommon.setLabelTxt(wnd.txtTime, WCGTimeUtil.SecondsToTime_Two(_leftTime));
        }
    }

    private void _onClickReturnBtn(GameObject _go)
    {
        _ATWCGBasicUIScene<WCGGUISceneQualifying>.instance.executeBackAction();
    }
    private void _onClickRankingBtn(GameObject _go)       { _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneRanking>.instance.enterScene(); }
    /// <summary>
    /// An id with no dungeonMap entry is logged and ignored.
    /// </summary>
    private void _onClickSelectButton(long _dungeonId)
    {
        WCGDungeonRefObj dungeonRef =  WCGSingleton<WCGRefCoreMgr>.instance.dungeonMap.getRef(_dungeonId);

        if (dungeonRef == null)
        {
            Debug.LogError("can not find WCGDungeonRefObj, dungeonId:  " + _dungeonId);
            return;
        }

        _onSoloight(dungeonRef);

    }
    
   
    /// <summary>
    /// Opens the team scene for the dungeon with two callbacks: the first re-enters the qualifying
    /// scene; the second submits the chosen team through ConfirmSelect, enters the main scene and
    /// registers enterDefaultView to run on its entry.
    /// </summary>
    public void _onSoloight(WCGDungeonRefObj _dungeonRef)
    {


        _ATWCGBasicUIScene<WCGGUISceneTeam>.instance.EnterScene(_dungeonRef,
            delegate{
                _ATWCGBasicUIScene<WCGGUISceneQualifying>.instance.enterScene();
            },
            delegate(WCGBattleTeamInfo _info)
            {
                WCGSingleton<WCGBattleInteract>.instance.ConfirmSelect(_dungeonRef, _info);
                _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterScene();
                _ATWCGBasicUIScene<WCGGUISceneMain>.instance.regEnterDelegate(_ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterDefaultView);
            }, true);

    }
}
