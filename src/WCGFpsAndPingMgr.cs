/*
 * Tracks frame rate and two separate round-trip measurements, one for the main game-server
 * connection and one for the battle room. Creating the instance queues a heartbeat-sending task
 * and a per-frame FPS task with ALMonoTaskMgr, so both loops start then. Heartbeat replies come in
 * through dealHeartPackMesg and dealRoomHeartPackMesg. Each one derives one-way latency, keeps a
 * window of the last five samples for average and maximum, classifies the average into a state,
 * notifies its callback and queues the next heartbeat. The server stamp from each reply lets
 * serverTimeTag and roomServerTimeTag extrapolate the current server time.
 */
using GarvaFen;
using System.Collections.Generic;
using UnityEngine;

public class WCGFpsAndPingMgr
{
    #region 类全局变量相关
    /// <summary>
    /// Created eagerly when the class is first used, so the constructor's task registration runs
    /// then; the null check in instance only matters if this field is cleared.
    /// </summary>
    private static WCGFpsAndPingMgr _g_instance = new WCGFpsAndPingMgr();
    #endregion //类全局变量相关

    #region 类成员变量相关
    // fps值
    private float _m_fFps;
    /// <summary>
    /// Running sum of the deltas held in _m_lFrameTimeList, kept in step with the list so the
    /// average needs no re-summing each frame.
    /// </summary>
    private float _m_fTotalFrameTime;
    private List<float> _m_lFrameTimeList;

    // ping 相关参数
    private long _m_lTotalPing;
    /// <summary>
    /// Holds at most the five latest main ping samples; _m_lTotalPing is kept equal to their sum.
    /// </summary>
    private List<long> _m_lPingList;
    private long _m_lPingMS;
    private long _m_lAvgPingMS;
    private long _m_lMaxPingMS;
    /// <summary>
    /// Time.unscaledTime at which the last reply arrived; 0 means no reply yet, which makes
    /// serverTimeTag report 0.
    /// </summary>
    private float _m_fServer2ClientTime;
    private long _m_lServerTimeTag;
    private EWCGPingState _m_ePingType;
    // 最近一次发送且尚未收到回执的心跳包时间戳，0 表示没有等待中的心跳包
    private long _m_lHeartSendTag;
    private System.Action<float> _m_dFpsChgDelegate;
    private System.Action<EWCGPingState, long, long> _m_dPingChgDelegate;

    // 房间 ping 相关参数
    private long _m_lTotalRoomPing;
    private List<long> _m_lRoomPingList;
    private long _m_lRoomPingMS;
    private long _m_lAvgRoomPingMS;
    private long _m_lMaxRoomPingMS;
    private float _m_fRoomServer2ClientTime;
    private long _m_lRoomServerTimeTag;
    private EWCGPingState _m_eRoomPingType;
    private System.Action<EWCGPingState, long, long> _m_dRoomPingChgDelegate;
    #endregion //类成员变量相关

    #region 类属性
    /** 总控入口 */
    public static WCGFpsAndPingMgr instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGFpsAndPingMgr();
            }
            return _g_instance;
        }
    }

    /** 主线网络状态 */
    public EWCGPingState pingType
    {
        get { return _m_ePingType; }
    }

    /** 房间网络状态 */
    public EWCGPingState roomPingType
    {
        get { return _m_eRoomPingType; }
    }

    /** fps 值 */
    public float fpsValue
    {
        get { return _m_fFps; }
    }

    /** 主线 ping 值 */
    public long pingMS
    {
        get { return _m_lPingMS; }
    }

    /** 主线 平均 ping 值 */
    public long avgPingMS
    {
        get { return _m_lAvgPingMS; }
    }

    /** 主线 最大 ping 值 */
    public long maxPingMS
    {
        get { return _m_lMaxPingMS; }
    }

    /** 房间 ping 值 */
    public long roomPingMS
    {
        get { return _m_lRoomPingMS; }
    }

    /** 房间 平均 ping 值 */
    public long avgRoomPingMS
    {
        get { return _m_lAvgRoomPingMS; }
    }

    /** 房间 最大 ping 值 */
    public long maxRoomPingMS
    {
        get { return _m_lMaxRoomPingMS; }
    }

    /** 当前服务器时间戳 */
    public long serverTimeTag
    {
        get
        {
            if (_m_fServer2ClientTime == 0f)
            {
                return 0;
            }
            // Example: a server stamp of 10000 received at unscaledTime 3.0 and read at 4.5 gives
            // 10000 + 1500 = 11500. Unscaled time keeps timeScale changes from skewing the
            // estimate.
            return _m_lServerTimeTag + (long)((Time.unscaledTime - _m_fServer2ClientTime) * 1000);
        }
    }

    /** 当前房间服务器时间戳 */
    public long roomServerTimeTag
    {
        get
        {
            if (_m_fRoomServer2ClientTime == 0f)
            {
                return 0;
            }
            return _m_lRoomServerTimeTag + (long)((Time.unscaledTime - _m_fRoomServer2ClientTime) * 1000);
        }
    }

    /** Fps变化回调 */
    public System.Action<float> fpsChgDelegate
    {
        get { return _m_dFpsChgDelegate; }
        set { _m_dFpsChgDelegate = value; }
    }

    /** ping变化回调 */
    public System.Action<EWCGPingState, long, long> pingChgDelegate
    {
        get { return _m_dPingChgDelegate; }
        set { _m_dPingChgDelegate = value; }
    }

    /** 网络断开回调 (the game server connection was lost) */
    public System.Action NetStateChgDelegate;

    /** 房间ping变化回调 */
    public System.Action<EWCGPingState, long, long> roomPingChgDelegate
    {
        get { return _m_dRoomPingChgDelegate; }
        set { _m_dRoomPingChgDelegate = value; }
    }
    #endregion //类属性

    #region 类构造函数和初始化
    /// <summary>
    /// Protected so callers go through instance; because the two tasks are added here, every
    /// construction starts another heartbeat loop and FPS loop.
    /// </summary>
    protected WCGFpsAndPingMgr()
    {
        _m_fFps = 0;
        _m_fTotalFrameTime = 0f;
        _m_lFrameTimeList = new List<float>();

        _m_lTotalPing = 0;
        _m_lPingList = new List<long>();

        _m_lTotalRoomPing = 0;
        _m_lRoomPingList = new List<long>();

        _m_lPingMS = 0;
        _m_lAvgPingMS = 0;
        _m_fServer2ClientTime = 0;
        _m_lServerTimeTag = 0;

        _m_lRoomPingMS = 0;
        _m_lAvgRoomPingMS = 0;
        _m_fRoomServer2ClientTime = 0;
        _m_lRoomServerTimeTag = 0;

        _m_dFpsChgDelegate = null;
        _m_dPingChgDelegate = null;
        _m_dRoomPingChgDelegate = null;

        // 初始化 网络Ping 协议发送
        ALMonoTaskMgr.instance.addMonoTask(new WCGMonoTaskSendHeartPack());
        // 初始化 帧率 计数任务
        ALMonoTaskMgr.instance.addMonoTask(new WCGMonoTaskCalFps());
    }
    #endregion //类构造函数和初始化

    #region ping数据
    /** 处理 服务器回执的心跳包 */
    public void dealHeartPackMesg(long _clientTimeTag, long _serverTimeTag)
    {
        _m_lServerTimeTag = _serverTimeTag;
        _m_fServer2ClientTime = Time.unscaledTime;

        // Half the round trip: a heartbeat stamped 1000 ms whose reply is handled at 1080 ms gives
        // 40 ms.
        _m_lPingMS = (ALCommon.getNowTimeMill() - _clientTimeTag) / 2;
        _m_lTotalPing += _m_lPingMS;
        _m_lPingList.Add(_m_lPingMS);
        // Trims the window to five samples, subtracting each evicted value so the running sum
        // still matches the list.
        while (_m_lPingList.Count > 5)
        {
            _m_lTotalPing -= _m_lPingList[0];
            _m_lPingList.RemoveAt(0);
        }
        // A new sample above the old maximum becomes the maximum directly; otherwise the old
        // maximum may have just been evicted, so the remaining samples are rescanned.
        if (_m_lPingMS > _m_lMaxPingMS)
        {
            _m_lMaxPingMS = _m_lPingMS;
        }
        else // 需要重新要排行
        {
            _m_lMaxPingMS = 0;
            for (int i = 0; i < _m_lPingList.Count; i++)
            {
                if (_m_lPingList[i] > _m_lMaxPingMS)
                {
                    _m_lMaxPingMS = _m_lPingList[i];
                }
            }
        }
        // Count is at least one because a sample was just added; integer division, so samples 40,
        // 60 and 81 average 60.
        _m_lAvgPingMS = _m_lTotalPing / _m_lPingList.Count;

        // 设置网络状态
        if (_m_lAvgPingMS < 200)
        {
            _m_ePingType = EWCGPingState.Low;
        }
        else if (_m_lAvgPingMS > 500)
        {
            _m_ePingType = EWCGPingState.Hight;
        }
        else
        {
            _m_ePingType = EWCGPingState.Mid;
        }

        // 回调处理
        if (_m_dPingChgDelegate != null)
        {
            _m_dPingChgDelegate(_m_ePingType, _m_lPingMS, _m_lAvgPingMS);
        }

        // 继续队列
        if (_clientTimeTag == _m_lHeartSendTag)
        {
            _m_lHeartSendTag = 0;
            ALMonoTaskMgr.instance.addMonoTask(new WCGMonoTaskSendHeartPack(), 5f);
        }
    }

    /** 启动 房间的心跳包 */
    public void startRoomHeartPack(WCGBattleMgr _mgr)
    {
        // Queues the first room heartbeat 5 seconds out; later ones are queued from
        // dealRoomHeartPackMesg, so the room loop advances only as replies come back.
        ALMonoTaskMgr.instance.addMonoTask(new WCGMonoTaskSendRoomHeartPack(_mgr), 5f);
    }

    /** 处理 服务器回执的心跳包 */
    public void dealRoomHeartPackMesg(WCGBattleMgr _mgr, long _clientTimeTag, long _serverTimeTag)
    {
        // Mirrors dealHeartPackMesg for the room connection, with its own five-sample window,
        // thresholds and callback. Unlike the main handler, every reply queues the next room
        // heartbeat, with no stamp check.
        _m_lRoomServerTimeTag = _serverTimeTag;
        _m_fRoomServer2ClientTime = Time.unscaledTime;

        _m_lRoomPingMS = (ALCommon.getNowTimeMill() - _clientTimeTag) / 2;
        _m_lTotalRoomPing += _m_lRoomPingMS;
        _m_lRoomPingList.Add(_m_lRoomPingMS);
        while (_m_lRoomPingList.Count > 5)
        {
            _m_lTotalRoomPing -= _m_lRoomPingList[0];
            _m_lRoomPingList.RemoveAt(0);
        }
        if (_m_lRoomPingMS > _m_lMaxRoomPingMS)
        {
            _m_lMaxRoomPingMS = _m_lRoomPingMS;
        }
        else // 需要重新要排行
        {
            _m_lMaxRoomPingMS = 0;
            for (int i = 0; i < _m_lRoomPingList.Count; i++)
            {
                if (_m_lRoomPingList[i] > _m_lMaxRoomPingMS)
                {
                    _m_lMaxRoomPingMS = _m_lRoomPingList[i];
                }
            }
        }
        _m_lAvgRoomPingMS = _m_lTotalRoomPing / _m_lRoomPingList.Count;

        // 设置网络状态
        if (_m_lAvgRoomPingMS < 200)
        {
            _m_eRoomPingType = EWCGPingState.Low;
        }
        else if (_m_lAvgRoomPingMS > 500)
        {
            _m_eRoomPingType = EWCGPingState.Hight;
        }
        else
        {
            _m_eRoomPingType = EWCGPingState.Mid;
        }

        // 回调处理
        if (_m_dRoomPingChgDelegate != null)
        {
            _m_dRoomPingChgDelegate(_m_eRoomPingType, _m_lRoomPingMS, _m_lAvgRoomPingMS);
        }

        // 继续队列
        ALMonoTaskMgr.instance.addMonoTask(new WCGMonoTaskSendRoomHeartPack(_mgr), 5f);
    }

    #region ping 相关内部数据
    /** 发送心跳包 */
    protected class WCGMonoTaskSendHeartPack : _IALBaseMonoTask
    {
        // 等待回执的心跳包时间戳，0 表示本次为正常发送
        private long _m_lWaitTag;

        /** 初始化 */
        public WCGMonoTaskSendHeartPack()
        {
        }

        /** 任务处理 */
        public void deal()
        {
            // A non-zero wait tag means this run is the 5-second check for the heartbeat sent
            // last. The tag is cleared first so a later run counts as a normal send. If the
            // manager's outstanding tag no longer matches, a reply has cleared it or a newer send
            // replaced it, and the task ends without re-queuing.
            if (_m_lWaitTag != 0)
            {
                long waitTag = _m_lWaitTag;
                _m_lWaitTag = 0;
                // 已收到回执或已有更新的发送，则不再重发
                if (WCGFpsAndPingMgr.instance._m_lHeartSendTag != waitTag)
                {
                    return;
                }
            }

            if (WCGGSClientListener.instance != null && !WCGGSClientListener.instance.isExit)
            {
                // The send time doubles as the heartbeat's identity: it is stored as the manager's
                // outstanding tag and kept as the wait tag, so the re-queued run can tell whether
                // a reply arrived.
                long sendTag = ALCommon.getNowTimeMill();
                WCGFpsAndPingMgr.instance._m_lHeartSendTag = sendTag;
                WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_001_BasicOp.make_002_HeartPack(sendTag, WCGFpsAndPingMgr.instance.serverTimeTag));
                // 未收到回执时重新发送
                _m_lWaitTag = sendTag;
                ALMonoTaskMgr.instance.addMonoTask(this, 5f);
            }
            else // 没有心跳包就设置延时
            {
                // With no listener or an exiting one, nothing is sent and the task retries in 5
                // seconds.
                ALMonoTaskMgr.instance.addMonoTask(this, 5f);
            }
        }
    }
    #endregion //ping 相关内部数据

    #region 房间 ping 相关内部数据
    /** 发送心跳包 */
    protected class WCGMonoTaskSendRoomHeartPack : _IALBaseMonoTask
    {
        private WCGBattleMgr _m_sBattleMgr;
        private long _m_lRoomSerialize;

        /** 房间心跳包发送时，应该绑定房间的序列号，否则可能在房间内切换而导致服务器发的信息是错误的 */
        /** 初始化 */
        public WCGMonoTaskSendRoomHeartPack(WCGBattleMgr _mgr)
        {
            _m_sBattleMgr = _mgr;
            // Snapshot of the battle serial at creation; deal compares it with the current one so
            // a task queued for an earlier battle stops instead of sending.
            _m_lRoomSerialize = _m_sBattleMgr.battleSerialize;
        }

        /** 任务处理 */
        public void deal()
        {
            // Stale task from a previous battle: returns without re-queuing, ending that chain.
            if (_m_sBattleMgr.battleSerialize != _m_lRoomSerialize)
            {
                return;
            }

            if (WCGGSClientListener.instance != null && !WCGGSClientListener.instance.isExit)
            {
                // A successful send does not re-queue this task; the next one is queued by
                // dealRoomHeartPackMesg when the reply is handled.
                WCGGSClientListener.instance.sendMesByLog(WCGGSWriter_010_BattleOp.make_006_BattleHeartPack(ALCommon.getNowTimeMill(), WCGFpsAndPingMgr.instance.roomServerTimeTag));
            }
            else // 没有心跳包就设置延时
            {
                ALMonoTaskMgr.instance.addMonoTask(this, 5f);
            }
        }
    }
    #endregion //房间 ping 相关内部数据
    #endregion //ping数据

    #region fps数据
    /** Update心跳 */
    public void tick()
    {
        // Rolling window over the last 100 frame deltas.
        _m_fTotalFrameTime += Time.deltaTime;
        _m_lFrameTimeList.Add(Time.deltaTime);
        while (_m_lFrameTimeList.Count > 100)
        {
            _m_fTotalFrameTime -= _m_lFrameTimeList[0];
            _m_lFrameTimeList.RemoveAt(0);
        }
        // FPS is the reciprocal of the mean delta: 100 frames of 0.02 s sum to 2.0, giving a mean
        // of 0.02 and an FPS of 50.
        _m_fFps = 1f / (_m_fTotalFrameTime / _m_lFrameTimeList.Count);

        // 回调处理
        if (_m_dFpsChgDelegate != null)
        {
            // Invoked on every tick, not only when the value changes.
            _m_dFpsChgDelegate(_m_fFps);
        }
    }

    #region fps相关内部数据
    /** 帧率计算器 */
    protected class WCGMonoTaskCalFps : _IALBaseMonoTask
    {
        /** 初始化 */
        public WCGMonoTaskCalFps()
        {
        }

        /** 任务处理 */
        public void deal()
        {
            // Runs tick, then re-queues itself for the next frame, so the FPS sample repeats once
            // per frame.
            WCGFpsAndPingMgr.instance.tick();
            ALMonoTaskMgr.instance.addNextFrameTask(this);
        }
    }
    #endregion //fps相关内部数据
    #endregion //fps数据
}
