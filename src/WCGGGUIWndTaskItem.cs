/*
 * Drives one row of the daily task list. setTaskItem copies a task record into the icon, texts,
 * buttons and reward grid and remembers its state. The buttons turn that row into requests for a
 * reward pickup, a navigation or a task swap. Pickups across all rows share the daily task
 * window's isReceivingReward flag, which blocks a second pickup until it is cleared. When a reward
 * is taken, chgState or onPickUpReward play the hide animation and then start the particle burst
 * that carries the active score to its target, and CompareTo gives the list order.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using GarvaFen;

/// <summary>
/// 每日任务主界面任务项
/// </summary>
public class WCGGGUIWndTaskItem : _AWCGGGUIBasicGridItemWnd<WCGGGUIMonoTaskItem>
{
    /// <summary>
    /// 引用的任务信息
    /// </summary>
    private WCGTaskInfo _m_tiTaskInfo;

    /// <summary>
    /// 图标控制器
    /// </summary>
    private WCGGuiWndSprite _m_wIconWnd;

    /// <summary>
    /// 奖励显示控制器
    /// </summary>
    private WCGGGUIWndTaskRewardGrid _m_wRewardGrid;

    /// <summary>
    /// 领奖粒子动画控制器
    /// </summary>
    private WCGGGUIWndDailyTaskItemParticle _m_wParticleWnd;

    /// <summary>
    /// 上一次任务状态
    /// </summary>
    private EWCGTaskState _m_eLastState;

    /// <summary>
    /// 当前周活跃度获得总值
    /// </summary>
    private long _nowWeeklyActive;

    public WCGGGUIWndTaskItem(WCGGGUIMonoTaskItem _wnd) : base(_wnd) { }

    /// <summary>
    /// 当前任务的实例ID
    /// </summary>
    public Int64 TaskInstanceId
    {
        // Both IDs read 0 until setTaskItem has stored a task, and TaskId also reads 0 when the
        // task has no config record.
        get { return _m_tiTaskInfo == null ? 0 : _m_tiTaskInfo.instanceId; }
    }
    /// <summary>
    /// 当前任务的配置ID
    /// </summary>
    public Int64 TaskId
    {
        get { return _m_tiTaskInfo == null || _m_tiTaskInfo.refData == null ? 0 : _m_tiTaskInfo.refData.id; }
    }

    #region 重载接口
    protected override void _onShowWnd()
    {
        if (_m_wRewardGrid != null)
        {
            _m_wRewardGrid.showWnd();
        }
        if (_m_wParticleWnd != null)
        {
            _m_wParticleWnd.showWnd();
        }
    }

    protected override void _onHideWnd()
    {
    }

    /// <summary>
    /// A reset releases the icon texture and resets the grid and particle children, but keeps the
    /// controllers and the stored task; _onDiscard is what drops them.
    /// </summary>
    protected override void _onReset()
    {
        if (_m_wIconWnd != null)
        {
            _m_wIconWnd.discardTexture();
        }
        if (_m_wRewardGrid != null)
        {
            _m_wRewardGrid.resetWnd();
        }
        if (_m_wParticleWnd != null)
        {
            _m_wParticleWnd.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wIconWnd != null)
        {
            _m_wIconWnd.discard();
        }
        _m_wIconWnd = null;

        if (_m_wRewardGrid != null)
        {
            _m_wRewardGrid.discard();
        }
        _m_wRewardGrid = null;

        if (_m_wParticleWnd != null)
        {
            _m_wParticleWnd.discard();
        }
        _m_wParticleWnd = null;

        _m_tiTaskInfo = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd) return;

        if (null != wnd.icon)
        {
            _m_wIconWnd = new WCGGuiWndSprite(wnd.icon);
        }

        if (wnd.monoRewardItemGrid != null)
        {
            _m_wRewardGrid = new WCGGGUIWndTaskRewardGrid(wnd.monoRewardItemGrid);
        }

        if (wnd.particleMono != null)
        {
            // The particle controller takes the daily task window's particle cache and gold effect
            // parent, so that window's singleton and its view must exist before this row finishes
            // loading.
            _m_wParticleWnd = new WCGGGUIWndDailyTaskItemParticle(wnd.particleMono, WCGGGUIWndDailyTask.instance.paticleCache, WCGGGUIWndDailyTask.instance.wnd.goldSfxParent);
        }

        // 绑定点击事件
        ALUGUICommon.combineBtnClick(wnd.btnGetReward, _onClickGetRewardButton);
        ALUGUICommon.combineBtnClick(wnd.btnGoTo, _onClickGoToButton);
        ALUGUICommon.combineBtnClick(wnd.btnReplace, _onClickReplaceButton);
    }
    #endregion

    #region 功能函数
    /// <summary>
    /// 刷新任务显示
    /// </summary>
    /// <param name="_task"></param>
    public void setTaskItem(WCGTaskInfo _task)
    {
        // A null task returns early and leaves the previous task's display as it was.
        if (_task == null)
        {
            return;
        }

        _m_tiTaskInfo = _task;
        // The state is copied here so chgState can later tell whether a new state differs from the
        // one last drawn.
        _m_eLastState = _m_tiTaskInfo.state;

        if (_m_wIconWnd != null && _task.refData != null)
        {
            _m_wIconWnd.setTexture(_task.refData.icon);
        }

        ALUGUICommon.setLabelTxt(wnd.txtTaskName, _task.title);
        ALUGUICommon.setLabelTxt(wnd.txtTaskDesc, _task.desc);
        ALUGUICommon.setLabelTxt(wnd.txtProgress, _task.progressInfo);

        // 刷新按钮
        ALUGUICommon.setGameObjEnable(wnd.btnGetReward, _m_eLastState == EWCGTaskState.REACH);   // 领奖按鈕
        // Both buttons are switched back on at each refresh, undoing the disabling done by the
        // reward and replace handlers to stop repeated taps.
        ALUGUICommon.setButtonEnable(wnd.btnGetReward, true);
        // For the states REACH, UNREACH and RECIEVED exactly one of the reward button, go-to
        // button and received mark shows; any other state shows none of them.
        ALUGUICommon.setGameObjEnable(wnd.btnGoTo, _m_eLastState == EWCGTaskState.UNREACH);      // 去完成按钮
        ALUGUICommon.setGameObjEnable(wnd.goReceivedMark, _m_eLastState == EWCGTaskState.RECIEVED);  // 奖励已领取
        ALUGUICommon.setButtonEnable(wnd.btnReplace, true);

        // 刷新奖励
        if (_m_wRewardGrid != null)
        {
            // The grid receives the received flag so each reward slot can show its mark, and it
            // gets the show list as an array.
            _m_wRewardGrid.setItemList(_m_eLastState == EWCGTaskState.RECIEVED, _task.itemShowList.ToArray());
        }

        showWnd();
    }
    #endregion

    #region 按钮事件
    private void _onClickGetRewardButton(GameObject _go)
    {
        if (_m_tiTaskInfo == null)
        {
            return;
        }

        // The window-wide flag lets only one pickup request run at a time across all rows; it is
        // set before the request goes out.
        if (WCGGGUIWndDailyTask.instance.isReceivingReward)
        {
            return;
        }

        WCGGGUIWndDailyTask.instance.isReceivingReward = true;

        ALUGUICommon.setButtonEnable(wnd.btnGetReward, false);

        // Item notices on the main scene are held back while the reward is collected;
        // onPickUpReward restores them when no active score is left to award.
        _ATWCGBasicUIScene<WCGGUISceneMain>.instance.setCanNotShowItemNotice();

        // 请求领取每日任务奖励
        WCGSingleton<WCGTaskMgr>.instance.reqPickUpTaskPrize(_m_tiTaskInfo.instanceId);
    }

    private void _onClickGoToButton(GameObject _go)
    {
        if (_m_tiTaskInfo == null)
        {
            return;
        }

        // 判断是否已解锁功能
        if (WCGGStageMain.instance.judgeViewEnterEnable(_m_tiTaskInfo.refData.go_to))
        {
            WCGGGUIWndDailyTask.instance.hideWnd();
            // The daily task window is hidden before the target view is queued.
            WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueMainReuseNode(_m_tiTaskInfo.refData.go_to));
        }
    }

    private void _onClickReplaceButton(GameObject _go)
    {
        // Only unfinished tasks can be swapped.
        if (_m_tiTaskInfo == null || _m_tiTaskInfo.state != EWCGTaskState.UNREACH)
        {
            return;
        }


        // The confirm action records the current weekly active score before asking for a new task.
        // It then disables the replace button until the next setTaskItem call re-enables it.
        Action comfirmReplace = () =>
        {
            // 记录当前获得周活跃值
            _nowWeeklyActive = WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.TASK_WEEK_ACTIVE_SCORE];

            // 请求替换任务
            WCGSingleton<WCGTaskMgr>.instance.reqRefreshTask(_m_tiTaskInfo.instanceId);

            // 防止连点替换任务
            ALUGUICommon.setButtonEnable(wnd.btnReplace, false);
        };


        // 替换任务次数计算
        int freeTimes = WCGSingleton<WCGRefCoreMgr>.instance.general.daily_task_free_change_nun - (int)WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.TASK_SWITCH_NUM];
        // Free swaps left are the configured free count minus the swaps used so far. For example,
        // 3 free and 1 used gives 2, so only a plain confirm dialog is queued.
        if (freeTimes > 0)
        {
            // 替换任务冗余处理
            WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueueWndMes_TwoBtnNode(
                WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*replace_task_check"),
                WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*cancel"),
                null,
                WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm"),
                comfirmReplace
            ));
        }
        else
        {
            // Once the free swaps are used up, the paid swap number counts from 1. With 3 free
            // swaps and 3 used, curTimes is 1 and the first price tier is looked up; 4 used gives
            // tier 2.
            int curTimes = 1 + (int)WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.TASK_SWITCH_NUM] - WCGSingleton<WCGRefCoreMgr>.instance.general.daily_task_free_change_nun;
            WCGTimesPrice curPrice = WCGSingleton<WCGRefCoreMgr>.instance.general.getTimesPrice(curTimes);
            // Without a price for that count, the swap is abandoned and only an error is logged.
            if (curPrice == null)
            {
                Debug.LogError("error, times:  " + curTimes);
                return;
            }
            // 打开替换任务的道具不足确认界面
            WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueTaskReplaceTimeCheckNode(curPrice,
                WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc,
                () =>
                {
                    // The confirmation node is rolled back first. Then a gem shortage leads to the
                    // shop prompt; otherwise the swap runs as in the free case.
                    WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();

                    if (!WCGSingleton<WCGPlayerResourceMgr>.instance.isResourceEnough(EWCGCurrency.GEM, curPrice.gem_cost))
                    {
                        _goShopping();
                    }
                    else
                    {
                        comfirmReplace();
                    }
                }
            ));
        }
    }

    /// <summary>
    /// 跳转到商城进行购买
    /// </summary>
    private void _goShopping()
    {
        //判断游戏功能是否开启
        if (!WCGGStageMain.instance.judgeViewEnterEnable(EWCGUIViewType.SHOP_RECHARGE))
            return;
        // 打开宝石不足确认界面
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueueWndMes_TwoBtnNode(
            WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*go_go_shop_buy", WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*" + EWCGCurrency.GEM.ToString())),
            WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*cancel"),
            null,
            WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*comfirm"),
            delegate { WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueMainReuseNode(EWCGUIViewType.SHOP_RECHARGE)); }
        ));
    }
    #endregion

    #region 动画控制
    /// <summary>
    /// 状态变换
    /// </summary>
    /// <param name="_state"></param>
    public void chgState(EWCGTaskState _state, RectTransform _targetRectTrans)
    {
        // Nothing happens before a task has been set.
        if (_m_tiTaskInfo == null)
        {
            return;
        }

        // 如果是领取了奖励，那么现播放动画，动画完成后再刷新界面显示方式
        if (_state != _m_eLastState && _state == EWCGTaskState.RECIEVED)
        {
            // The burst plays only on a change into RECIEVED and waits for the hide animation. The
            // particle init returns the score amount that is passed on to the daily task window's
            // value-change task.
            playTaskItemHide(delegate()
            {
                // 创建粒子
                if (_m_wParticleWnd != null)
                {
                    int addtaskScore = _m_wParticleWnd.init(wnd.taskDoneBurstPoint, _targetRectTrans, _m_tiTaskInfo.ActiveScore, _m_tiTaskInfo.instanceId);
                    WCGGGUIWndDailyTask.instance.addTaskValueChgTask(_m_tiTaskInfo.instanceId, _m_tiTaskInfo.ActiveScore, addtaskScore);
                }
            });
        }

        // The row is redrawn at once from the stored task info, reading its state rather than
        // _state, while the animation callback may still be pending.
        setTaskItem(_m_tiTaskInfo);
    }

    public void onPickUpReward(RectTransform _targetRectTrans)
    {
        // All the work waits for the hide animation, so the burst starts once the row has faded.
        playTaskItemHide(delegate ()
        {
            // 获得当前周活跃值
            _nowWeeklyActive = WCGSingleton<WCGPlayerMgr>.instance.playerInfo[EWCGPlayerParam.TASK_WEEK_ACTIVE_SCORE];

            // 当期周活跃值最大上限 减去 周活跃值 = 当天剩余可获得的活跃值
            int remainingActiveValue = WCGSingleton<WCGRefCoreMgr>.instance.general.task_weekly_active_max - (int)_nowWeeklyActive;
            // The award is capped by what is left of the weekly maximum. With a maximum of 100, a
            // weekly score of 90 and a task worth 20, remaining is 10 and finalActiveVal is 10; a
            // weekly score of 100 gives 0.
            int finalActiveVal = 0;

            // 事前没有在任务进度界面检测剩余可获得的每周任务活跃值是否超过最大上限
            if (_m_tiTaskInfo.ActiveScore > remainingActiveValue) // 剩余响应活跃值小于当前任务可以获得的活跃值
            {
                finalActiveVal = remainingActiveValue;
            }
            else
            {
                finalActiveVal = _m_tiTaskInfo.ActiveScore;
            }

            // 每周任务活跃值最大值已获得
            if (finalActiveVal == 0)
            {
                // 恢复主界面item的显示
                _ATWCGBasicUIScene<WCGGUISceneMain>.instance.setNeedShowItemNotice();
                // With nothing left to award no particles play, so the notices and the window's
                // receiving flag are restored here instead.
                WCGGGUIWndDailyTask.instance.isReceivingReward = false;
                return;
            }

            // 创建粒子
            if (_m_wParticleWnd != null)
            {
                // The burst and the value-change task are given the task's full ActiveScore;
                // finalActiveVal decides only whether they run.
                int addtaskScore = _m_wParticleWnd.init(wnd.taskDoneBurstPoint, _targetRectTrans, _m_tiTaskInfo.ActiveScore, _m_tiTaskInfo.instanceId);
                WCGGGUIWndDailyTask.instance.addTaskValueChgTask(_m_tiTaskInfo.instanceId, _m_tiTaskInfo.ActiveScore, addtaskScore);
            }
        });
    }
    #endregion

    #region 排序
    /// <summary>
    /// Sorting keys in order: received tasks go last, claimable REACH tasks go first, other states
    /// rank ahead of UNREACH, and the config id breaks ties in ascending order. For REACH against
    /// UNREACH the first key gives 0 and the second gives -1, so the REACH row comes first.
    /// </summary>
    public static int CompareTo(WCGGGUIWndTaskItem _src, WCGGGUIWndTaskItem _other)
    {
        // Since false sorts before true, comparing "is received" puts received rows after the
        // others.
        int re = (_src._m_tiTaskInfo.state == EWCGTaskState.RECIEVED).CompareTo(_other._m_tiTaskInfo.state == EWCGTaskState.RECIEVED);   // 状态为领取奖励放最后
        if (re == 0)
        {
            // 既不是未完成也没领取奖励（可领取）的放前面
            re = (_other._m_tiTaskInfo.state == EWCGTaskState.REACH).CompareTo(_src._m_tiTaskInfo.state == EWCGTaskState.REACH);
            if (re == 0)
            {
                // 未完成的放前面（可前往）
                re = (_src._m_tiTaskInfo.state == EWCGTaskState.UNREACH).CompareTo(_other._m_tiTaskInfo.state == EWCGTaskState.UNREACH);
                if (re == 0)
                {
                    re = _src._m_tiTaskInfo.refData.id.CompareTo(_other._m_tiTaskInfo.refData.id);
                }
            }
        }
        return re;
    }
    #endregion

    #region 动画播放
    /// <summary>
    /// With no view nothing runs, including the callback. With no animation component the callback
    /// runs immediately. Otherwise it is scheduled after taskAnimDelay seconds, or after 0.5
    /// seconds when that delay is zero or negative.
    /// </summary>
    public void playTaskItemHide(Action _doAction)
    {
        if (null == wnd) return;

        if (wnd.taskAnimation == null)
        {
            if (_doAction != null)
            {
                _doAction();
            }
        }
        else
        {
            wnd.taskAnimation.Play("task_item_hide");

            // 动画完成后处理
            if (_doAction != null)
            {
                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(_doAction), wnd.taskAnimDelay > 0 ? wnd.taskAnimDelay : 0.5f);
            }
        }
    }

    public void playTaskItemShow()
    {
        if (wnd.taskAnimation == null)
        {
            return;
        }

        wnd.taskAnimation.Play("task_item_show");
    }
    #endregion
}
