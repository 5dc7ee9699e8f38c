/*
 * Defers battle-stage callbacks to the battle manager's tick by wrapping each one in a small
 * pooled task object. Each task type has a static dealAction that pops an instance from its cache
 * through WCGSingleton, stores the arguments with setInfo, and queues it with
 * BattleMgr.addTickTask. If the pop returns null, it logs an error and drops the call. When the
 * task runs, the base deal calls the type's _deal, which forwards the stored values to the stage,
 * team, actor or UI, and then discard pushes the instance back to its cache. The shown caches
 * build fresh instances, and their _discardItem and _resetItem hooks call the task's reset.
 */
using GarvaFen;
using UnityEngine;

/// <summary>
/// stage时刻处理的脚本任务
/// </summary>
public class WCGPlayTimerSfxTaskCache : _AALUnsafeCacheController<WCGPlayTimerSfxMonoTask, WCGPlayTimerSfxMonoTask>
{
    /// <summary>
    /// Pool controller for WCGPlayTimerSfxMonoTask; the instance handed to init acts only as the
    /// template argument the base controller works with.
    /// </summary>
    public WCGPlayTimerSfxTaskCache() : base(16, 64)
    {
        init(new WCGPlayTimerSfxMonoTask());
    }

    /// <summary>
    /// The template is ignored and a new task is built for every item, so no field values carry
    /// over from the init instance.
    /// </summary>
    protected override WCGPlayTimerSfxMonoTask _createItem(WCGPlayTimerSfxMonoTask _template)
    {
        return new WCGPlayTimerSfxMonoTask();
    }

    /// <summary>
    /// Text the base controller uses in its warnings for this pool; it is just the pooled type's
    /// name.
    /// </summary>
    protected override string _warningTxt
    {
        get
        {
            return "WCGPlayTimerSfxMonoTask";
        }
    }

    /// <summary>
    /// Both the discard and reset hooks call the task's own reset, so the same clearing runs
    /// whichever path the base controller takes.
    /// </summary>
    protected override void _discardItem(WCGPlayTimerSfxMonoTask _item)
    {
        _item.reset();
    }

    /// <summary>
    /// No extra setup is done on the template.
    /// </summary>
    protected override void _onInit(WCGPlayTimerSfxMonoTask _template)
    {
    }

    protected override void _resetItem(WCGPlayTimerSfxMonoTask _item)
    {
        _item.reset();
    }
}

/// <summary>
/// 激活行为操作回调脚本
/// </summary>
public class WCGStageActorOperationCancelMonoTask: _AWCGBasicTickMonoTask
{
    /// <summary>
    /// Actor and operation captured when the task is queued and passed unchanged to the stage when
    /// it runs.
    /// </summary>
    private WCGActorLogic _m_aActor;
    private WCGActorOperation _m_opOperation;

    public WCGStageActorOperationCancelMonoTask()
    {
        _m_aActor = null;
        _m_opOperation = null;
    }

    /// <summary>
    /// Pop, fill, queue: onActorOperationCancel is called on a later tick rather than at this call.
    /// If the cache returns null, the error is logged and this cancel notification is dropped; the
    /// caller gets no result to check.
    /// </summary>
    public static void dealAction(WCGActorLogic _caster, WCGActorOperation _operation)
    {
        WCGStageActorOperationCancelMonoTask commonTask = WCGSingleton<WCGStageActorOperationCancelTaskCache>
            .instance.popItem();
        if (commonTask == null)
        {
            Debug.LogError("WCGStageOperationCompleteMonoTask pop Error!");
            return;
        }
        // setInfo runs before addTickTask so the task already carries its arguments when the
        // manager can run it.
        commonTask.setInfo(_caster, _operation);
        _AWCGGStageBattle.instance.BattleMgr.addTickTask(commonTask);
    }

    public void setInfo(WCGActorLogic _caster, WCGActorOperation _operation)
    {
        _m_aActor = _caster;
        _m_opOperation = _operation;
    }

    /// <summary>
    /// Clears the captured references; the cache hooks call this so an idle pooled task keeps
    /// neither the actor nor the operation reachable.
    /// </summary>
    public void reset()
    {
        _m_aActor = null;
        _m_opOperation = null;
    }

    /// <summary>
    /// Reached through the base deal; stored values go to the stage unchanged, nulls included.
    /// </summary>
    protected override void _deal()
    {
        _AWCGGStageBattle.instance.onActorOperationCancel(_m_aActor, _m_opOperation);
    }

    /// <summary>
    /// Called by the base deal straight after _deal and returns this instance to its cache, where a
    /// later dealAction may pop and refill it, so holders must not keep using it.
    /// </summary>
    public override void discard()
    {
        WCGSingleton<WCGStageActorOperationCancelTaskCache>.instance.pushBackCacheItem(this);
    }
};

/// <summary>
/// 激活行为操作完成回调脚本
/// </summary>
public class WCGStageOperationCompleteMonoTask: _AWCGBasicTickMonoTask
{
    private WCGActorLogic _m_aActor;
    private WCGActorOperation _m_opOperation;
    /// <summary>
    /// Timeline value from the caller, forwarded unchanged to onActorOperationComplete; 0 after
    /// construction or reset.
    /// </summary>
    private long _m_lTimeline;

    public WCGStageOperationCompleteMonoTask()
    {
        _m_aActor = null;
        _m_opOperation = null;
        _m_lTimeline = 0;
    }

    /// <summary>
    /// Same pop, fill and queue path as the cancel task, with the extra timeline carried through to
    /// the completion callback.
    /// </summary>
    public static void dealAction(WCGActorLogic _caster, WCGActorOperation _operation, long _timeline)
    {
        WCGStageOperationCompleteMonoTask commonTask = WCGSingleton<WCGStageOperationCompleteTaskCache>
            .instance.popItem();
        if (commonTask == null)
        {
            Debug.LogError("WCGStageOperationCompleteMonoTask pop Error!");
            return;
        }
        commonTask.setInfo(_caster, _operation, _timeline);
        _AWCGGStageBattle.instance.BattleMgr.addTickTask(commonTask);
    }

    public void setInfo(WCGActorLogic _caster, WCGActorOperation _operation, long _timeline)
    {
        _m_aActor = _caster;
        _m_opOperation = _operation;
        _m_lTimeline = _timeline;
    }

    public void reset()
    {
        _m_aActor = null;
        _m_opOperation = null;
        _m_lTimeline = 0;
    }

    protected override void _deal()
    {
        // The timeline reaches the stage exactly as passed to dealAction, e.g. 1200 in gives 1200
        // out.
        _AWCGGStageBattle.instance.onActorOperationComplete(_m_aActor, _m_opOperation, _m_lTimeline);
    }

    public override void discard()
    {
        WCGSingleton<WCGStageOperationCompleteTaskCache>.instance.pushBackCacheItem(this);
    }
};

/// <summary>
/// 显示小地图闪烁感叹号任务
/// </summary>
public class WCGStageShowMiniMapNoticeMonoTask: _AWCGBasicTickMonoTask
{
    /// <summary>
    /// World position of the notice; Vector3 is a struct, so the caller's value is copied into the
    /// task at setInfo.
    /// </summary>
    private Vector3 _m_vPos;
    private EWCGMiniMapNoticeType _m_eNoticeType;

    public WCGStageShowMiniMapNoticeMonoTask()
    {
        _m_vPos = Vector3.zero;
        // BUILDINGDONE is only the idle default after construction or reset; setInfo always
        // overwrites it.
        _m_eNoticeType = EWCGMiniMapNoticeType.BUILDINGDONE;
    }

    /// <summary>
    /// Queues a minimap notice at a world position; the stage's showMiniMapNoticeInfo is called
    /// only when the tick runs.
    /// </summary>
    public static void dealAction(Vector3 _worldPos, EWCGMiniMapNoticeType _noticeType)
    {
        WCGStageShowMiniMapNoticeMonoTask commonTask = WCGSingleton<WCGStageShowMiniMapNoticeTaskCache>.
            instance.popItem();
        if (commonTask == null)
        {
            Debug.LogError("WCGStageShowMiniMapNoticeMonoTask pop Error!");
            return;
        }
        commonTask.setInfo(_worldPos, _noticeType);
        _AWCGGStageBattle.instance.BattleMgr.addTickTask(commonTask);
    }

    public void setInfo(Vector3 _worldPos, EWCGMiniMapNoticeType _noticeType)
    {
        _m_vPos = _worldPos;
        _m_eNoticeType = _noticeType;
    }

    public void reset()
    {
        _m_vPos = Vector3.zero;
        _m_eNoticeType = EWCGMiniMapNoticeType.BUILDINGDONE;
    }

    protected override void _deal()
    {
        _AWCGGStageBattle.instance.showMiniMapNoticeInfo(_m_vPos, _m_eNoticeType);
    }

    public override void discard()
    {
        WCGSingleton<WCGStageShowMiniMapNoticeTaskCache>.instance.pushBackCacheItem(this);
    }
};

/// <summary>
/// 场景金矿提示任务
/// </summary>
public class WCGStageShowResourceInfoMonoTask: _AWCGBasicTickMonoTask
{
    /// <summary>
    /// Tip kind, resource kind and amount, passed together to onShowResourceInfo.
    /// </summary>
    private EWCGResourceTipType _m_eTipType;
    private EWCGResouceType _m_eResType;
    private int _m_iValue;
    private Vector3 _m_vPos;
    private long _m_lTimeline;

    public WCGStageShowResourceInfoMonoTask()
    {
        _m_eTipType = EWCGResourceTipType.ADD;
        _m_eResType = EWCGResouceType.GOLD;
        _m_iValue = 0;
        _m_vPos = Vector3.zero;
        _m_lTimeline = 0;
    }

    #region func
    /// <summary>
    /// Position arrives as three floats rather than a Vector3; setInfo packs them into _m_vPos and
    /// _deal unpacks them again, so (1.5, 0, -2) in gives 1.5, 0, -2 out.
    /// </summary>
    public static void dealAction(EWCGResourceTipType _tipType, EWCGResouceType _resType, int _value,
        float _x, float _y, float _z, long _timeline)
    {
        WCGStageShowResourceInfoMonoTask commonTask = WCGSingleton<WCGStageShowResourceInfoTaskCache>.
            instance.popItem();
        if (commonTask == null)
        {
            Debug.LogError("WCGPlayAudioMonoTask pop Error!");
            return;
        }
        commonTask.setInfo(_tipType,_resType,_value,_x,_y,_z,_timeline);
        _AWCGGStageBattle.instance.BattleMgr.addTickTask(commonTask);
    }
    #endregion

    public void setInfo(
        EWCGResourceTipType _tipType,
        EWCGResouceType _resType,
        int _value,
        float _x, float _y, float _z,
        long _timeline)
    {
        _m_eTipType = _tipType;
        _m_eResType = _resType;
        _m_iValue = _value;
        // Set writes the components into the field itself, which works because _m_vPos is a
        // mutable struct field rather than a copy.
        _m_vPos.Set(_x, _y, _z);
        _m_lTimeline = _timeline;
    }

    public void reset()
    {
        _m_eTipType = EWCGResourceTipType.ADD;
        _m_eResType = EWCGResouceType.GOLD;
        _m_iValue = 0;
        // Resetting to the defaults leaves an idle pooled task in the same state a new one has.
        _m_vPos = Vector3.zero;
        _m_lTimeline = 0;
    }

    protected override void _deal()
    {
        _AWCGGStageBattle.instance.onShowResourceInfo(_m_eTipType, _m_eResType, _m_iValue,
            _m_vPos.x, _m_vPos.y, _m_vPos.z, _m_lTimeline);
    }

    public override void discard()
    {
        WCGSingleton<WCGStageShowResourceInfoTaskCache>.instance.pushBackCacheItem(this);
    }
};

/// <summary>
/// 显示翻译后的文字的通知
/// </summary>
public class WCGStageTranslateTxtNoticeMonoTask: _AWCGBasicTickMonoTask
{
    /// <summary>
    /// Key to translate, stored untranslated; the lookup waits until the task runs.
    /// </summary>
    private string _m_sNotice;

    public WCGStageTranslateTxtNoticeMonoTask()
    {
        _m_sNotice = string.Empty;
    }

    /// <summary>
    /// Queues a notice whose text is translated on the tick, not at this call.
    /// </summary>
    public static void dealAction(string _notice)
    {
        WCGStageTranslateTxtNoticeMonoTask commonTask = WCGSingleton<WCGStageTranslateTxtNoticeTaskCache>.
            instance.popItem();
        if (commonTask == null)
        {
            Debug.LogError("WCGStageShowMiniMapNoticeMonoTask pop Error!");
            return;
        }
        commonTask.setInfo(_notice);
        _AWCGGStageBattle.instance.BattleMgr.addTickTask(commonTask);
    }

    public void setInfo(string _notice)
    {
        _m_sNotice = _notice;
    }

    public void reset()
    {
        _m_sNotice = string.Empty;
    }

    protected override void _deal()
    {
        // The lookup happens at run time through WCGTextTranslate, so it uses whatever state that
        // instance has when the tick runs, not when the notice was queued.
        _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage(_m_sNotice));
    }

    public override void discard()
    {
        WCGSingleton<WCGStageTranslateTxtNoticeTaskCache>.instance.pushBackCacheItem(this);
    }
};

/// <summary>
/// 显示文字的通知
/// </summary>
public class WCGStageTxtNoticeMonoTask : _AWCGBasicTickMonoTask
{
    /// <summary>
    /// Text shown as given; unlike the translate task, no lookup is done on it.
    /// </summary>
    private string _m_sNotice;

    public WCGStageTxtNoticeMonoTask()
    {
        _m_sNotice = string.Empty;
    }

    public static void dealAction(string _notice)
    {
        WCGStageTxtNoticeMonoTask commonTask = WCGSingleton<WCGStageTxtNoticeTaskCache>.
            instance.popItem();
        if (commonTask == null)
        {
            Debug.LogError("WCGStageTxtNoticeMonoTask pop Error!");
            return;
        }
        commonTask.setInfo(_notice);
        _AWCGGStageBattle.instance.BattleMgr.addTickTask(commonTask);
    }

    public void setInfo(string _notice)
    {
        _m_sNotice = _notice;
    }

    public void reset()
    {
        _m_sNotice = string.Empty;
    }

    protected override void _deal()
    {
        // The stored string goes straight to noticeTextInfo, an empty string included.
        _AWCGGStageBattle.instance.noticeTextInfo(_m_sNotice);
    }

    public override void discard()
    {
        WCGSingleton<WCGStageTxtNoticeTaskCache>.instance.pushBackCacheItem(this);
    }
}

/// <summary>
/// stage时刻处理的脚本任务
/// </summary>
public class WCGStageActorOperationCancelTaskCache : _AALUnsafeCacheController<WCGStageActorOperationCancelMonoTask, WCGStageActorOperationCancelMonoTask>
{
    /// <summary>
    /// Pool for cancel tasks; same structure as the timer-sfx cache, with a fresh instance per item
    /// and reset on both discard and reset.
    /// </summary>
    public WCGStageActorOperationCancelTaskCache() : base(2, 8)
    {
        init(new WCGStageActorOperationCancelMonoTask());
    }

    protected override WCGStageActorOperationCancelMonoTask _createItem(WCGStageActorOperationCancelMonoTask _template)
    {
        return new WCGStageActorOperationCancelMonoTask();
    }

    protected override string _warningTxt
    {
        get
        {
            return "WCGStageActorOperationCancelMonoTask";
        }
    }

    protected override void _discardItem(WCGStageActorOperationCancelMonoTask _item)
    {
        _item.reset();
    }

    protected override void _onInit(WCGStageActorOperationCancelMonoTask _template)
    {
    }

    protected override void _resetItem(WCGStageActorOperationCancelMonoTask _item)
    {
        _item.reset();
    }
};

/// <summary>
/// stage时刻处理的脚本任务
/// </summary>
public class WCGStageOperationCompleteTaskCache : _AALUnsafeCacheController<WCGStageOperationCompleteMonoTask, WCGStageOperationCompleteMonoTask>
{
    /// <summary>
    /// Pool for completion tasks; items are built fresh and cleared by reset, which also zeroes the
    /// timeline.
    /// </summary>
    public WCGStageOperationCompleteTaskCache() : base(2, 8)
    {
        init(new WCGStageOperationCompleteMonoTask());
    }

    protected override WCGStageOperationCompleteMonoTask _createItem(WCGStageOperationCompleteMonoTask _template)
    {
        return new WCGStageOperationCompleteMonoTask();
    }

    protected override string _warningTxt
    {
        get
        {
            return "WCGStageOperationCompleteMonoTask";
        }
    }

    protected override void _discardItem(WCGStageOperationCompleteMonoTask _item)
    {
        _item.reset();
    }

    protected override void _onInit(WCGStageOperationCompleteMonoTask _template)
    {
    }

    protected override void _resetItem(WCGStageOperationCompleteMonoTask _item)
    {
        _item.reset();
    }
};

/// <summary>
/// 显示小地图闪烁感叹号任务
/// </summary>
public class WCGStageShowMiniMapNoticeTaskCache : _AALUnsafeCacheController<WCGStageShowMiniMapNoticeMonoTask, WCGStageShowMiniMapNoticeMonoTask>
{
    /// <summary>
    /// Pool for minimap notice tasks; reset puts the position back to zero and the type back to
    /// BUILDINGDONE.
    /// </summary>
    public WCGStageShowMiniMapNoticeTaskCache() : base(2, 8)
    {
        init(new WCGStageShowMiniMapNoticeMonoTask());
    }

    protected override WCGStageShowMiniMapNoticeMonoTask _createItem(WCGStageShowMiniMapNoticeMonoTask _template)
    {
        return new WCGStageShowMiniMapNoticeMonoTask();
    }

    protected override string _warningTxt
    {
        get
        {
            return "WCGStageShowMiniMapNoticeMonoTask";
        }
    }

    protected override void _discardItem(WCGStageShowMiniMapNoticeMonoTask _item)
    {
        _item.reset();
    }

    protected override void _onInit(WCGStageShowMiniMapNoticeMonoTask _template)
    {
    }

    protected override void _resetItem(WCGStageShowMiniMapNoticeMonoTask _item)
    {
        _item.reset();
    }
};

/// <summary>
/// 场景金币气泡的脚本任务
/// </summary>
public class WCGStageShowResourceInfoTaskCache : _AALUnsafeCacheController<WCGStageShowResourceInfoMonoTask, WCGStageShowResourceInfoMonoTask>
{
    /// <summary>
    /// Pool for resource-info tasks, given 8 and 32 for the base constructor instead of the 2 and 8
    /// the other stage caches use.
    /// </summary>
    public WCGStageShowResourceInfoTaskCache() : base(8, 32)
    {
        init(new WCGStageShowResourceInfoMonoTask());
    }

    protected override WCGStageShowResourceInfoMonoTask _createItem(WCGStageShowResourceInfoMonoTask _template)
    {
        return new WCGStageShowResourceInfoMonoTask();
    }

    protected override string _warningTxt
    {
        get
        {
            return "WCGStageShowResourceInfoMonoTask";
        }
    }

    protected override void _discardItem(WCGStageShowResourceInfoMonoTask _item)
    {
        _item.reset();
    }

    protected override void _onInit(WCGStageShowResourceInfoMonoTask _template)
    {
    }

    protected override void _resetItem(WCGStageShowResourceInfoMonoTask _item)
    {
        _item.reset();
    }
};

/// <summary>
/// stage时刻处理的脚本任务
/// </summary>
public class WCGStageTranslateTxtNoticeTaskCache : _AALUnsafeCacheController<WCGStageTranslateTxtNoticeMonoTask, WCGStageTranslateTxtNoticeMonoTask>
{
    /// <summary>
    /// Pool for translated-notice tasks; reset sets the key back to an empty string.
    /// </summary>
    public WCGStageTranslateTxtNoticeTaskCache() : base(2, 8)
    {
        init(new WCGStageTranslateTxtNoticeMonoTask());
    }

    protected override WCGStageTranslateTxtNoticeMonoTask _createItem(WCGStageTranslateTxtNoticeMonoTask _template)
    {
        return new WCGStageTranslateTxtNoticeMonoTask();
    }

    protected override string _warningTxt
    {
        get
        {
            return "WCGStageTranslateTxtNoticeMonoTask";
        }
    }

    protected override void _discardItem(WCGStageTranslateTxtNoticeMonoTask _item)
    {
        _item.reset();
    }

    protected override void _onInit(WCGStageTranslateTxtNoticeMonoTask _template)
    {
    }

    protected override void _resetItem(WCGStageTranslateTxtNoticeMonoTask _item)
    {
        _item.reset();
    }
};

/// <summary>
/// stage时刻处理的脚本任务
/// </summary>
public class WCGStageTxtNoticeTaskCache : _AALUnsafeCacheController<WCGStageTxtNoticeMonoTask, WCGStageTxtNoticeMonoTask>
{
    /// <summary>
    /// Pool for plain text notice tasks, built the same way as the translate pool.
    /// </summary>
    public WCGStageTxtNoticeTaskCache() : base(2, 8)
    {
        init(new WCGStageTxtNoticeMonoTask());
    }

    protected override WCGStageTxtNoticeMonoTask _createItem(WCGStageTxtNoticeMonoTask _template)
    {
        return new WCGStageTxtNoticeMonoTask();
    }

    protected override string _warningTxt
    {
        get
        {
            return "WCGStageTxtNoticeMonoTask";
        }
    }

    protected override void _discardItem(WCGStageTxtNoticeMonoTask _item)
    {
        _item.reset();
    }

    protected override void _onInit(WCGStageTxtNoticeMonoTask _template)
    {
    }

    protected override void _resetItem(WCGStageTxtNoticeMonoTask _item)
    {
        _item.reset();
    }
}

/// <summary>
/// 角色勾选改变
/// </summary>
public class WCGActorChgMonoTask : _AWCGBasicTickMonoTask
{
    /// <summary>
    /// Team whose _excuteChgCall receives the actor and change type.
    /// </summary>
    private WCGBattleTeam _m_tTeam;
    private WCGActorLogic _m_aActor;
    private EWCGActorChgType _m_eActorChgType;

    public WCGActorChgMonoTask()
    {
        _m_tTeam = null;
        _m_aActor = null;
        // NONE is the idle value after construction and reset; setInfo always replaces it.
        _m_eActorChgType = EWCGActorChgType.NONE;
    }

    /// <summary>
    /// Arguments are queued without checks; _deal calls the stored team directly, so the team must
    /// be non-null by the time the task runs.
    /// </summary>
    public static void dealAction(WCGBattleTeam _team, WCGActorLogic _actor, EWCGActorChgType _chgType)
    {
        WCGActorChgMonoTask commonTask = WCGSingleton<WCGActorChgCache>.instance.popItem();
        if (commonTask == null)
        {
            Debug.LogError("WCGPlayAudioMonoTask pop Error!");
            return;
        }
        commonTask.setInfo(_team, _actor, _chgType);
        _AWCGGStageBattle.instance.BattleMgr.addTickTask(commonTask);
    }

    public void setInfo(WCGBattleTeam _team, WCGActorLogic _actor, EWCGActorChgType _chgType)
    {
        _m_tTeam = _team;
        _m_aActor = _actor;
        _m_eActorChgType = _chgType;
    }

    public void reset()
    {
        _m_tTeam = null;
        _m_aActor = null;
        _m_eActorChgType = EWCGActorChgType.NONE;
    }

    protected override void _deal()
    {
        // Forwards the actor and change type to the team's own change handler on the tick.
        _m_tTeam._excuteChgCall(_m_aActor, _m_eActorChgType);
    }

    public override void discard()
    {
        WCGSingleton<WCGActorChgCache>.instance.pushBackCacheItem(this);
    }
};

/// <summary>
/// 显示特殊伤害提示气泡的任务
/// </summary>
public class WCGActorLogicShowSpecialHurtInfoMonoTask : _AWCGBasicTickMonoTask
{
    private WCGActorLogic _m_aActor;
    private EWCGSpecialHurtTipType _m_eHurtTip;
    /// <summary>
    /// Optional extra text for the tip; null when the two-argument overload is used.
    /// </summary>
    private string _m_sInfoStr;

    public WCGActorLogicShowSpecialHurtInfoMonoTask()
    {
        _m_aActor = null;
        _m_eHurtTip = EWCGSpecialHurtTipType.DODGE;
        _m_sInfoStr = null;
    }
    #region func
    /// <summary>
    /// Null actors and actors that are not visable return before a task is popped, so hidden actors
    /// get no tip and use no pool item.
    /// </summary>
    public static void dealAction(WCGActorLogic _actor, EWCGSpecialHurtTipType _tipType)
    {
        if (_actor == null || !_actor.visable)
        {
            return;
        }
        WCGActorLogicShowSpecialHurtInfoMonoTask commonTask = WCGSingleton<WCGActorLogicShowSpecialHurtInfoTaskCache>.
            instance.popItem();
        if (commonTask == null)
        {
            Debug.LogError("WCGActorLogicShowSpecialHurtInfoMonoTask pop Error!");
            return;
        }
        commonTask.setInfo(_actor, _tipType);
        _AWCGGStageBattle.instance.BattleMgr.addTickTask(commonTask);
    }

    /// <summary>
    /// Same as the overload above but also carries an info string for the tip.
    /// </summary>
    public static void dealAction(WCGActorLogic _actor, EWCGSpecialHurtTipType _tipType, string _infoStr)
    {
        if (_actor == null || !_actor.visable)
        {
            return;
        }
        WCGActorLogicShowSpecialHurtInfoMonoTask commonTask = WCGSingleton<WCGActorLogicShowSpecialHurtInfoTaskCache>.
            instance.popItem();
        if (commonTask == null)
        {
            Debug.LogError("WCGActorLogicShowSpecialHurtInfoMonoTask pop Error!");
            return;
        }
        commonTask.setInfo(_actor, _tipType, _infoStr);
        _AWCGGStageBattle.instance.BattleMgr.addTickTask(commonTask);
    }
    #endregion

    public void setInfo(WCGActorLogic _actor, EWCGSpecialHurtTipType _tipType)
    {
        _m_aActor = _actor;
        _m_eHurtTip = _tipType;
        // Cleared explicitly so a reused task never shows text left from an earlier three-argument
        // call.
        _m_sInfoStr = null;
    }

    public void setInfo(WCGActorLogic _actor, EWCGSpecialHurtTipType _tipType, string _infoStr)
    {
        _m_aActor = _actor;
        _m_eHurtTip = _tipType;
        _m_sInfoStr = _infoStr;
    }

    /// <summary>
    /// Leaves _m_eHurtTip as it was; both setInfo overloads assign it, so the old value is not read
    /// before being replaced.
    /// </summary>
    public void reset()
    {
        _m_aActor = null;
        _m_sInfoStr = null;
    }

    protected override void _deal()
    {
        // The actor or its view may have changed by the time the tick runs, so both are rechecked
        // here; if either is null the tip is skipped without error.
        if (_m_aActor != null && _m_aActor.ActorView != null)
        {
            _m_aActor.ActorView.showSpeciHurtInfo(_m_eHurtTip, _m_sInfoStr);
        }
    }

    public override void discard()
    {
        WCGSingleton<WCGActorLogicShowSpecialHurtInfoTaskCache>.instance.pushBackCacheItem(this);
    }
};

/// <summary>
/// 战斗触发器任务
/// </summary>
public class WCGBattleTriggerMonoTask : _AWCGBasicTickMonoTask
{
    private WCGBattleTriggerMgr _m_tmTriggerMgr;
    /// <summary>
    /// Grid coordinates copied out of DLMapPos when the task is queued; only x and z are kept.
    /// </summary>
    private int _m_iX;
    private int _m_iZ;
    private long _m_lLogicTime;

    public WCGBattleTriggerMonoTask()
    {
        _m_tmTriggerMgr = null;
        _m_iX = 0;
        _m_iZ = 0;
        _m_lLogicTime = 0;
    }

    /// <summary>
    /// _logicTimeMs is stored as the logic time and passed to doTrigger unchanged.
    /// </summary>
    public static void dealAction(WCGBattleTriggerMgr _triggerMgr, DLMapPos _pos, long _logicTimeMs)
    {
        WCGBattleTriggerMonoTask commonTask = WCGSingleton<WCGBattleTriggerTaskCache>.
            instance.popItem();
        if (commonTask == null)
        {
            Debug.LogError("WCGBattleTriggerMonoTask pop Error!");
            return;
        }
        commonTask.setInfo(_triggerMgr, _pos.x, _pos.z, _logicTimeMs);
        _AWCGGStageBattle.instance.BattleMgr.addTickTask(commonTask);
    }

    public void setInfo(WCGBattleTriggerMgr _triggerMgr, int _x, int _z, long _logicTimeMs)
    {
        _m_tmTriggerMgr = _triggerMgr;
        _m_iX = _x;
        _m_iZ = _z;
        _m_lLogicTime = _logicTimeMs;
    }

    public void reset()
    {
        _m_tmTriggerMgr = null;
        _m_iX = 0;
        _m_iZ = 0;
        _m_lLogicTime = 0;
    }

    protected override void _deal()
    {
        // doTrigger is called on the stored manager with no null check, so the manager given to
        // dealAction must be non-null.
        _m_tmTriggerMgr.doTrigger(_m_iX, _m_iZ, _m_lLogicTime);
    }

    public override void discard()
    {
        WCGSingleton<WCGBattleTriggerTaskCache>.instance.pushBackCacheItem(this);
    }
};

/// <summary>
/// 公共脚本任务
/// </summary>
public class WCGCommonActionMonoTask : _AWCGBasicTickMonoTask
{
    /// <summary>
    /// Arbitrary callback run on the tick, letting callers defer any code without a dedicated task
    /// type.
    /// </summary>
    private System.Action _m_dAction;

    public WCGCommonActionMonoTask()
    {
        _m_dAction = null;
    }

    /// <summary>
    /// A null action is accepted and queued; _deal then does nothing but the task still goes back
    /// to the pool.
    /// </summary>
    public static void dealAction(System.Action _action)
    {
        WCGCommonActionMonoTask commonTask = WCGSingleton<WCGCommonActionTaskCache>.instance.popItem();
        if (commonTask == null)
        {
            Debug.LogError("WCGCommonActionTaskCache pop Error!");
            return;
        }
        commonTask.setAction(_action);
        _AWCGGStageBattle.instance.BattleMgr.addTickTask(commonTask);
    }

    public void setAction(System.Action _action)
    {
        _m_dAction = _action;
    }

    public void reset()
    {
        _m_dAction = null;
    }

    protected override void _deal()
    {
        if (_m_dAction != null)
        {
            _m_dAction.Invoke();
        }
        // Cleared right after invoking so the delegate and anything it captures are released
        // before the cache resets the task. If Invoke throws, this line and the discard in deal do
        // not run.
        _m_dAction = null;
    }

    public override void discard()
    {
        WCGSingleton<WCGCommonActionTaskCache>.instance.pushBackCacheItem(this);
    }
};

/// <summary>
/// 角色资源改变的回调的脚本任务
/// </summary>
public class WCGResourceCountChgMonoTask : _AWCGBasicTickMonoTask
{
    private WCGActorResourceMgr _m_rmResourceMgr;
    private EWCGResouceType _m_eType;
    private EWCGResourceTipType _m_eTipType;
    /// <summary>
    /// Current amount and the change applied, forwarded unchanged to onResourceCountChg, e.g. 150
    /// and 50 for a gain of 50.
    /// </summary>
    private float _m_fCurValue;
    private float _m_fChgValue;

    public WCGResourceCountChgMonoTask()
    {
        _m_rmResourceMgr = null;
        _m_eType = EWCGResouceType.GOLD;
        _m_eTipType = EWCGResourceTipType.ADD;
        _m_fCurValue = 0;
        _m_fChgValue = 0;
    }

    #region func
    public static void dealAction(WCGActorResourceMgr _resMgr, EWCGResouceType _type, EWCGResourceTipType _tipType, float _curValue, float _chgValue)
    {
        // A null manager returns before popping, so nothing is queued and no pool item is used.
        if (_resMgr == null)
        {
            return;
        }
        WCGResourceCountChgMonoTask commonTask = WCGSingleton<WCGResourceCountChgTaskCache>.
            instance.popItem();
        if (commonTask == null)
        {
            Debug.LogError("WCGShowBeDamageEffectsMonoTask pop Error!");
            return;
        }
        commonTask.setInfo(_resMgr, _type, _tipType, _curValue, _chgValue);
        _AWCGGStageBattle.instance.BattleMgr.addTickTask(commonTask);
    }
    #endregion

    public void setInfo(
        WCGActorResourceMgr _resMgr,
        EWCGResouceType _type,
        EWCGResourceTipType _tipType,
        float _curValue,
        float _chgValue)
    {
        _m_rmResourceMgr = _resMgr;
        _m_eType = _type;
        _m_eTipType = _tipType;
        _m_fCurValue = _curValue;
        _m_fChgValue = _chgValue;
    }

    public void reset()
    {
        _m_rmResourceMgr = null;
        _m_eType = EWCGResouceType.GOLD;
        _m_eTipType = EWCGResourceTipType.ADD;
        _m_fCurValue = 0;
        _m_fChgValue = 0;
    }

    protected override void _deal()
    {
        // Guards tasks whose manager was set to null through setInfo directly; dealAction itself
        // never queues a null manager.
        if (_m_rmResourceMgr != null)
        {
            _m_rmResourceMgr.onResourceCountChg(_m_eType, _m_eTipType, _m_fCurValue, _m_fChgValue);
        }
    }

    public override void discard()
    {
        WCGSingleton<WCGResourceCountChgTaskCache>.instance.pushBackCacheItem(this);
    }
}

/// <summary>
/// 显示特殊通知任务
/// </summary>
public class WCGShowAddNoticeMonoTask : _AWCGBasicTickMonoTask
{
    /// <summary>
    /// Notice data kept by reference and handed to the special-notice UI when the task runs.
    /// </summary>
    private WCGBattleSpecialNoticeInfo _m_nNoticeInfo;

    public WCGShowAddNoticeMonoTask()
    {
        _m_nNoticeInfo = null;
    }

    #region func
    public static void dealAction(WCGBattleSpecialNoticeInfo _info)
    {
        WCGShowAddNoticeMonoTask commonTask = WCGSingleton<WCGShowAddNoticeTaskCache>.
            instance.popItem();
        if (commonTask == null)
        {
            Debug.LogError("WCGShowAddNoticeMonoTask pop Error!");
            return;
        }
        commonTask.setInfo(_info);
        _AWCGGStageBattle.instance.BattleMgr.addTickTask(commonTask);
    }
    #endregion

    public void setInfo(WCGBattleSpecialNoticeInfo _info)
    {
        _m_nNoticeInfo = _info;
    }

    public void reset()
    {
        _m_nNoticeInfo = null;
    }

    protected override void _deal()
    {
        // Goes to showAddNotice on the shared WCGGGUIAddSceneBattleSpecialNotice instance; the
        // single-notice task calls showSingleNotice instead.
        WCGSingleton<WCGGGUIAddSceneBattleSpecialNotice>.instance.showAddNotice(_m_nNoticeInfo);
    }

    public override void discard()
    {
        WCGSingleton<WCGShowAddNoticeTaskCache>.instance.pushBackCacheItem(this);
    }
}

/// <summary>
/// 显示被伤害特效的脚本任务
/// </summary>
public class WCGShowBeDamageEffectsMonoTask : _AWCGBasicTickMonoTask
{
    private WCGActorLogic _m_aActor;
    /// <summary>
    /// Factor handed to the actor view's damage effect; 0 after construction or reset.
    /// </summary>
    private float _m_fDamageFactor;

    public WCGShowBeDamageEffectsMonoTask()
    {
        _m_aActor = null;
        _m_fDamageFactor = 0;
    }

    #region func
    public static void dealAction(WCGActorLogic _actor, float _damageFactor)
    {
        // Null actors return before a task is popped, so they cost no pool item.
        if (_actor == null)
        {
            return;
        }
        WCGShowBeDamageEffectsMonoTask commonTask = WCGSingleton<WCGShowBeDamageEffectTaskCache>.
            instance.popItem();
        if (commonTask == null)
        {
            Debug.LogError("WCGShowBeDamageEffectsMonoTask pop Error!");
            return;
        }
        commonTask.setInfo(_actor, _damageFactor);
        _AWCGGStageBattle.instance.BattleMgr.addTickTask(commonTask);
    }
    #endregion

    public void setInfo(WCGActorLogic _actor, float _damageFactor)
    {
        _m_aActor = _actor;
        _m_fDamageFactor = _damageFactor;
    }

    public void reset()
    {
        _m_aActor = null;
        _m_fDamageFactor = 0;
    }

    protected override void _deal()
    {
        // The view is rechecked at run time; a missing actor or view skips the effect without
        // error.
        if (_m_aActor != null && _m_aActor.ActorView != null)
        {
            _m_aActor.ActorView.showBeDamageEffects(_m_fDamageFactor);
        }
    }

    public override void discard()
    {
        WCGSingleton<WCGShowBeDamageEffectTaskCache>.instance.pushBackCacheItem(this);
    }
}

/// <summary>
/// 显示单个通知的任务
/// </summary>
public class WCGShowSingleNoticeMonoTask : _AWCGBasicTickMonoTask
{
    /// <summary>
    /// Notice data for the single-notice display, passed by reference.
    /// </summary>
    private WCGBattleSpecialNoticeInfo _m_nNoticeInfo;

    public WCGShowSingleNoticeMonoTask()
    {
        _m_nNoticeInfo = null;
    }

    #region func
    public static void dealAction(WCGBattleSpecialNoticeInfo _info)
    {
        WCGShowSingleNoticeMonoTask commonTask = WCGSingleton<WCGShowSingleNoticeTaskCache>.
            instance.popItem();
        if (commonTask == null)
        {
            Debug.LogError("WCGShowSingleNoticeMonoTask pop Error!");
            return;
        }
        commonTask.setInfo(_info);
        _AWCGGStageBattle.instance.BattleMgr.addTickTask(commonTask);
    }
    #endregion

    public void setInfo(WCGBattleSpecialNoticeInfo _info)
    {
        _m_nNoticeInfo = _info;
    }

    public void reset()
    {
        _m_nNoticeInfo = null;
    }

    protected override void _deal()
    {
        // Same target UI as the add-notice task, but calls showSingleNotice.
        WCGSingleton<WCGGGUIAddSceneBattleSpecialNotice>.instance.showSingleNotice(_m_nNoticeInfo);
    }

    public override void discard()
    {
        WCGSingleton<WCGShowSingleNoticeTaskCache>.instance.pushBackCacheItem(this);
    }
}

/// <summary>
/// 属性改变的回调的脚本任务
/// </summary>
public class WCGTeamPropertyChgMonoTask : _AWCGBasicTickMonoTask
{
    private WCGBattleTeam _m_tTeam;
    private EWCGTeamPropertyType _m_ePropertyType;
    /// <summary>
    /// Value taken from dealAction's _newValue argument and forwarded unchanged.
    /// </summary>
    private float _m_fValue;

    public WCGTeamPropertyChgMonoTask()
    {
        _m_tTeam = null;
        _m_ePropertyType = EWCGTeamPropertyType.NONE;
        _m_fValue = 0;
    }

    #region func
    /// <summary>
    /// Queued without a null check on the team; _deal calls it directly, so it must be non-null
    /// when the task runs.
    /// </summary>
    public static void dealAction(WCGBattleTeam _team, EWCGTeamPropertyType _type, float _newValue)
    {
        WCGTeamPropertyChgMonoTask commonTask = WCGSingleton<WCGTeamPropertyChgTaskCache>.
            instance.popItem();
        if (commonTask == null)
        {
            Debug.LogError("WCGTeamPropertyChgMonoTask pop Error!");
            return;
        }
        commonTask.setInfo(_team, _type, _newValue);
        _AWCGGStageBattle.instance.BattleMgr.addTickTask(commonTask);
    }
    #endregion

    public void setInfo(WCGBattleTeam _team, EWCGTeamPropertyType _type, float _newValue)
    {
        _m_tTeam = _team;
        _m_ePropertyType = _type;
        _m_fValue = _newValue;
    }

    public void reset()
    {
        _m_tTeam = null;
        _m_ePropertyType = EWCGTeamPropertyType.NONE;
        _m_fValue = 0;
    }

    protected override void _deal()
    {
        // Passes the property type and value to the team's dealPropertyChg on the tick.
        _m_tTeam.dealPropertyChg(_m_ePropertyType, _m_fValue);
    }

    public override void discard()
    {
        WCGSingleton<WCGTeamPropertyChgTaskCache>.instance.pushBackCacheItem(this);
    }
}

/// <summary>
/// 增加场景技能任务
/// </summary>
public class WCGTeamSkillAddMonoTask : _AWCGBasicTickMonoTask
{
    /// <summary>
    /// Skill manager whose AddTeamSkill callback receives the skill object.
    /// </summary>
    private WCGTeamSkillMgr _m_tmTriggerMgr;
    private TeamSkillObj _m_soSkillObj;

    public WCGTeamSkillAddMonoTask()
    {
        _m_tmTriggerMgr = null;
        _m_soSkillObj = null;
    }

    public static void dealAction(WCGTeamSkillMgr _teamSkillMgr, TeamSkillObj _skillObj)
    {
        WCGTeamSkillAddMonoTask commonTask = WCGSingleton<WCGTeamSkillAddTaskCache>.
            instance.popItem();
        if (commonTask == null)
        {
            Debug.LogError("WCGTeamSkillAddMonoTask pop Error!");
            return;
        }
        commonTask.setInfo(_teamSkillMgr, _skillObj);
        _AWCGGStageBattle.instance.BattleMgr.addTickTask(commonTask);
    }

    public void setInfo(WCGTeamSkillMgr _teamSkillMgr, TeamSkillObj _skillObj)
    {
        _m_tmTriggerMgr = _teamSkillMgr;
        _m_soSkillObj = _skillObj;
    }

    public void reset()
    {
        _m_tmTriggerMgr = null;
        _m_soSkillObj = null;
    }

    protected override void _deal()
    {
        // AddTeamSkill is checked for null before invoking, so with no handler attached the skill
        // object is dropped without error; the manager itself is not checked.
        if (_m_tmTriggerMgr.AddTeamSkill != null)
        {
            _m_tmTriggerMgr.AddTeamSkill(_m_soSkillObj);
        }
    }

    public override void discard()
    {
        WCGSingleton<WCGTeamSkillAddTaskCache>.instance.pushBackCacheItem(this);
    }
}
