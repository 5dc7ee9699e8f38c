/*
 * Tracks the one timed operation an actor is performing, plus a side slot for a temporary
 * operation. intoOperation or intoShareOperation starts an operation and fires its click triggers.
 * checkEnd is then called repeatedly to advance progress until the delay is reached, which fires
 * the completion actions and clears the state; cancel and cancelShareOp stop an operation early
 * and fire its cancel triggers. Progress, the operation id and the share flag can be written to
 * and restored from a battle-data record.
 */
using UnityEngine;
using ZALSALIO.p010_BattleOp;

public class WCGActorOperationInfo
{
    private WCGActorLogic _m_alActor;
    /// <summary>
    /// Elapsed progress in milliseconds, scaled by the team's operation-speed property, compared
    /// against delay_time.
    /// </summary>
    private float _m_fOperationTime;

    private WCGActorOperation _m_sCurOperation;
    private WCGActorOperation _m_sTempOperation;

    /// <summary>
    /// 是否是用于共享当前OP的
    /// true:显示OP进度，取消OP没有cancel回调，完成OP只会调用delay回调，不会修改刷怪组，不会隐藏怪物
    /// false:正常OP
    /// </summary>
    private bool _m_bIsShareOp;

    public WCGActorOperationInfo(WCGActorLogic _actor)
    {
        this._m_alActor = _actor;
    }

    public bool IsShareOp
    {
        get { return _m_bIsShareOp; }
    }
    public bool isOpIng
    {
        get { return _m_sCurOperation != null; }
    }
    public WCGActorOperation CurOperation
    {
        get { return _m_sCurOperation; }
    }
    public bool isTempOpIng
    {
        get { return _m_sTempOperation != null; }
    }
    public WCGActorOperation TempOperation
    {
        get { return _m_sTempOperation; }
    }
    public float curOperationTimeLeft
    {
        get
        {
            if (_m_sCurOperation == null || _m_sCurOperation.delay_time <= 0)
            {
                return 0;
            }
            // Remaining time in seconds: a delay of 3000 with 1200 elapsed gives 1.8.
            return (_m_sCurOperation.delay_time - _m_fOperationTime) / 1000f;
        }
    }
    public float curOperationDealedRate
    {
        get
        {
            if (_m_sCurOperation == null)
            {
                return 0;
            }
            if (_m_sCurOperation.delay_time <= 0)
            {
                // With no positive delay there is no end to measure against, so the value cycles
                // through each second of elapsed time: 2500 gives 0.5.
                return this._m_fOperationTime % 1000 / 1000f;
            }
            return this._m_fOperationTime / _m_sCurOperation.delay_time;
        }
    }
    public WCGGSpriteIndex icon
    {
        get
        {
            if (_m_sCurOperation == null)
            {
                return null;
            }
            return _m_sCurOperation.icon;
        }
    }

    public bool checkEnd(long _timeline)
    {
        if (this._m_sCurOperation == null)
        {
            return true;
        }
        // A zero-delay operation already fired its delay triggers in intoOperation, so here it is
        // only cleared.
        if (this._m_sCurOperation.delay_time == 0)
        {
            this.reset();
            return true;
        }
        // A negative delay never completes here; it stays current until cancelled or reset.
        if (this._m_sCurOperation.delay_time < 0)
        {
            return false;
        }

        // Each call adds 100 plus the team's OPERATION_PER bonus in ten-thousandths: with
        // OPERATION_PER 2000 a step is 120, so a 3000 delay finishes on the 25th call.
        this._m_fOperationTime += 100 * (1 + this._m_alActor.BelongTeam.GetProperty(EWCGTeamPropertyType.OPERATION_PER)/10000f);
        if (this._m_fOperationTime >= this._m_sCurOperation.delay_time)
        {
            // The operation is kept in a local because reset at the end clears the field, and the
            // completion calls all need it.
            WCGActorOperation temp = this._m_sCurOperation;
            WCGSingleton<WCGAITriggerDealerMgr>.instance.dealTrigger(temp.delay_trigger_list, this._m_alActor, _timeline);
            WCGStageOperationCompleteMonoTask.dealAction(this._m_alActor, temp, _timeline);
            // Shared operations are left out of the completion statistics.
            if (!IsShareOp) _m_alActor.BelongTeam.DataAnalysisMgr.addOperationCompleteData(temp, (long)_m_fOperationTime);
            this._m_alActor.BelongTeam.BattleTaskMgr.onActorOperationComplete(this._m_alActor, temp, _timeline);
            if (IsShareOp)
            {
                // Finishing a shared operation moves the actor to its camp's share team before the
                // state is cleared.
                _m_alActor.BelongTeam.BattleMgr.switchActorTeam(_m_alActor, _m_alActor.BelongTeam.campInfo.ShareTeam, _timeline);
            }
            this.reset();
            return true;
        }
        return false;
    }

    public void intoOperation(WCGActorOperation _operation, long _timeline)
    {
        // Progress and the share flag are cleared even when _operation is null, so passing null
        // simply stops the current operation without firing any triggers.
        this._m_fOperationTime = 0;
        _m_bIsShareOp = false;
        this._m_sCurOperation = _operation;
        if (_operation == null)
        {
            return;
        }

        WCGSingleton<WCGAITriggerDealerMgr>.instance.dealTrigger(_operation.click_trigger_list, this._m_alActor, _timeline);

        // Operations with no positive delay get their delay triggers at once, since checkEnd will
        // not fire them later.
        if (_operation.delay_time <= 0)
        {
            WCGSingleton<WCGAITriggerDealerMgr>.instance.dealTrigger(_operation.delay_trigger_list, this._m_alActor, _timeline);
        }

        WCGBattleTeamRecOpMgr.instance.RecOpStateChg(_m_alActor.ActorRef.id, _m_sCurOperation.operationId);
        // The pre-operation bar is a window, so the op is handed on on the main thread.
        if (_m_alActor.BelongTeam == WCGBattleTeamSchOpMgr.instance.Team)
            GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new GarvaFen.ALCommonActionMonoTask(() => WCGBattleTeamSchOpMgr.instance.addSchOp(new Actor3DOpInfo(_m_alActor, _operation), _timeline)));
    }

    /// <summary>
    /// Starts an operation flagged as shared; unlike intoOperation it records no operation state
    /// change and schedules nothing on the main thread.
    /// </summary>
    public void intoShareOperation(WCGActorOperation _operation, long _timeline)
    {
        this._m_fOperationTime = 0;
        _m_bIsShareOp = true;
        this._m_sCurOperation = _operation;
        if (_operation == null)
        {
            return;
        }

        WCGSingleton<WCGAITriggerDealerMgr>.instance.dealTrigger(_operation.click_trigger_list, this._m_alActor, _timeline);

        if (_operation.delay_time <= 0)
        {
            WCGSingleton<WCGAITriggerDealerMgr>.instance.dealTrigger(_operation.delay_trigger_list, this._m_alActor, _timeline);
        }
    }

    public void cancel(long _timeline)
    {
        if (this._m_sCurOperation == null)
        {
            return;
        }

        WCGStageActorOperationCancelMonoTask.dealAction(this._m_alActor, this._m_sCurOperation);
        WCGSingleton<WCGAITriggerDealerMgr>.instance.dealTrigger(this._m_sCurOperation.cancel_trigger_list, this._m_alActor, _timeline);

        this.reset();
    }

    public void cancelShareOp(long _timeline)
    {
        // Does nothing unless the current operation was started as shared.
        if (!IsShareOp)
        {
            return;
        }
        if (this._m_sCurOperation == null)
        {
            return;
        }

        WCGStageActorOperationCancelMonoTask.dealAction(this._m_alActor, this._m_sCurOperation);
        WCGSingleton<WCGAITriggerDealerMgr>.instance.dealTrigger(this._m_sCurOperation.cancel_trigger_list, this._m_alActor, _timeline);

        this.reset();
    }

    /// <summary>
    /// Clears the temporary operation as well as the current one.
    /// </summary>
    public void reset()
    {
        this._m_fOperationTime = 0;
        this._m_sCurOperation = null;
        this._m_sTempOperation = null;
        this._m_bIsShareOp = false;
    }

    public void setTempOperation(WCGActorOperation _operation)
    {
        this._m_sTempOperation = _operation;
    }

    #region 对战斗数据的处理
    public void setOperationStateInfo(bool _isShareOp)
    {
        this._m_bIsShareOp = _isShareOp;
    }
    public ZALSALIO_010_002_Iner_ActorOperationInfo toOperationInfo()
    {
        ZALSALIO_010_002_Iner_ActorOperationInfo info = new ZALSALIO_010_002_Iner_ActorOperationInfo();
        // The elapsed progress is what gets stored as the begin time, and fromOperationInfo reads
        // it back into the same field.
        info.setOperationBeginTime(this._m_fOperationTime);
        info.setOperationId(this._m_sCurOperation != null ? this._m_sCurOperation.operationId : 0);
        info.setIsShareOp(this._m_bIsShareOp);
        return info;
    }
    public void fromOperationInfo(ZALSALIO_010_002_Iner_ActorOperationInfo _info)
    {
        this._m_fOperationTime = _info.getOperationBeginTime();
        // An id of 0 stands for no operation; any other id is looked up on the actor's level.
        this._m_sCurOperation = _info.getOperationId() != 0 ? this._m_alActor.ActorLevel.GetOperation(_info.getOperationId()) : null;
        this._m_bIsShareOp = _info.getIsShareOp();

        // The temporary operation is not part of the record, so it is dropped on restore.
        this._m_sTempOperation = null;
    }
    #endregion 对战斗数据的处理
}
