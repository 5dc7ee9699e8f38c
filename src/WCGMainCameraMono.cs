/*
 * Boots the client and drives per-frame work from the main camera. _onStart sets up SDK access,
 * camera control, the shadow render texture and the game, then asks the SDK for permissions;
 * _launch then starts the two resource cores on the next frame, counted by stepCounter. When both
 * finish, the language database and login common info load, and a second counter waits for the
 * reference cores and for the unpacking of bundled resources, whose progress feeds the loading
 * scene, before the login stage is entered. Each frame it syncs follow cameras, runs input and
 * camera checks and handles Ctrl key shortcuts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WCGMainCameraMono : GarvaFen._AALMonoMain
{
    public WCGClientInfo ClientVersionInfo;
    public EWCGPlatType platType;
    public bool isUseSDKLogin = false;
    public List<WCGPlatLoginInfo> platInfoList;
    public WCGGameSettingInfo wcgGameSetting;
    public List<Camera> followCamera;
    public Camera uiCamera;
    public Camera shadowRenderCamera;
    public Camera fogBkGroundRenderCamera;
    public Camera fogBkSceneRenderTexture;   // 云层雾气烘焙Texture  

    public WCGMainCameraFogMono _m_fmFogMono;  // fog烘焙主camera
    public GameObject audioListenerGo;

    /// <summary>
    /// Made by _initShadowRenderTexture and shared with shadowRenderCamera and WCGShadowRenderMgr.
    /// </summary>
    private RenderTexture _m_tShadowRenderTexture;

    private Camera _m_cMainCamera;
    /// <summary>
    /// Last values copied to the follow cameras; both start at 0, so the first nonzero value is
    /// pushed on the first frame.
    /// </summary>
    private float _m_fPreCameraOrSize;
    private float _m_fPreCameraView;
    /// <summary>
    /// Unpacking dealer, set in _onPlatInitDone and cleared in _onExpandDone; it is discarded on
    /// quit only if still set.
    /// </summary>
    private GarvaFen.ALAutoExpandPack _m_aepAutoExpandDealer;
    /// <summary>
    /// True only after the loading scene's init delegate fires; progress updates and quitScene are
    /// skipped until then.
    /// </summary>
    private bool _m_bIsLoadingSceneInited;
    private string _m_sShowNotice;
    /// <summary>
    /// Counts the two resource core inits started in _launch.
    /// </summary>
    private GarvaFen.ALStepCounter stepCounter = new GarvaFen.ALStepCounter();
    /// <summary>
    /// Counts reference core init and unpacking completion; _onPlatInitDone replaces it with a
    /// fresh counter.
    /// </summary>
    private GarvaFen.ALStepCounter expandStepCounter = new GarvaFen.ALStepCounter();

    public WCGMainCameraFogMono fogMono
    {
        get
        {
            return _m_fmFogMono;
        }
    }

    public RenderTexture shadowRenderTexture
    {
        get
        {
            return _m_tShadowRenderTexture;
        }
    }

    public override void onClientScreenOnSize(int _newWidth, int _newHeight)
    {
    }

    protected override void _onALGUICatchMouse()
    {
    }

    protected override void _dealMouseActionWhenALGUIDidNotCatchMouse()
    {
    }

    protected override void _onStart()
    {
        // The SDK bridge component is added before any SDK request in this method.
        gameObject.AddComponent<WCGUnitySDKAccess>();
     
        _m_fmFogMono = GetComponent<WCGMainCameraFogMono>();
        _m_cMainCamera = GetComponent<Camera>();
        WCGCameraController.instance.setControlCamera(_m_cMainCamera);
        // Keeps the UI camera's GameObject alive across scene loads.
        GameObject.DontDestroyOnLoad(uiCamera);
        // The texture must exist before it is given to the shadow camera and the shadow manager
        // below.
        _initShadowRenderTexture();
        if (null != shadowRenderCamera)
        {
            shadowRenderCamera.targetTexture = _m_tShadowRenderTexture;
        }
        WCGShadowRenderMgr.instance.initRenderTexture(_m_tShadowRenderTexture);

        WCGSingleton<WCGGame>.instance.Init();

        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // 统计-广告机制-拉起游戏
        WCGSingleton<WCGSDKMainId004ProtocalMgr>.instance.reqADMivitoPHP(string.Empty,EWCGMivitoPHPEventIndex.LAUNCH);

        Debug.Log("start: game initialised, asking the SDK for permissions");
        // _launch continues startup once the SDK answers the permission request.
        WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.reqPermessions(_launch);
    }

    void _launch()
    {
        Debug.Log("launch: permissions answered, resource cores init next frame");
        // 统计-广告机制-Android权限通过
        WCGSingleton<WCGSDKMainId004ProtocalMgr>.instance.reqADMivitoPHP(string.Empty, EWCGMivitoPHPEventIndex.PERMESSIONS_SUC);

        // The counter is reset and set to 2 before either init starts, so each core's done
        // callback adds one and _onPlatResInited fires after both.
        GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(new GarvaFen.ALCommonActionMonoTask(() =>
        {
            stepCounter.resetStepInfo();
            stepCounter.chgTotalStepCount(2);
            stepCounter.regAllDoneDelegate(_onPlatResInited);
            WCGPlatResCore.instance.init(stepCounter.addDoneStepCount);
            WCGGameResCore.instance.init(stepCounter.addDoneStepCount);
        }));

        // The debug prefab is spawned only when the flag is set and a prefab is assigned.
        if (wcgGameSetting.showDebug && null != wcgGameSetting.debug)
        {
            GameObject.Instantiate(wcgGameSetting.debug);
        }
        if (wcgGameSetting.showFps)
        {
            gameObject.AddComponent<WCGShowFpsMono>();
        }

        // Each task re-adds itself in deal, so both keep running every frame for the app's life.
        GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(new WCGMonoTaskFrameCall());
        GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(new WCGMonoTaskTimerInSecondCall());
    }

    protected override void _onPreGuiUpdate()
    {
    }

    protected override void _onUpdate()
    {
        // Runs first each frame, so follow cameras pick up field-of-view or size changes made
        // since the last sync.
        _syncFollowCamera();
        WCGSingleton<WCGInputListener>.instance.Update();
        WCGCameraController.instance.frameCheck();

        // 卡片系统
        WCGSingleton<WCGCardInfoMgr>.instance.onUpdate();

        // Ctrl+K toggles the cheat panel: enters it when not entered, quits it otherwise.
        if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl))
        {
            if (Input.GetKeyDown(KeyCode.K))
            {
                // 开作弊面板
                if (!_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCheat>.instance.isEntered)
                {
                    _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCheat>.instance.enterScene();
                }
                else
                {
                    _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCheat>.instance.quitScene();
                }
            }
        }

        // 开测试副本面板（由于VG只有编辑器可用，因此暂时需要在客户端添加效果）
        if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl))
        {
            // Ctrl+L toggles the test dungeon panel the same way.
            if (Input.GetKeyDown(KeyCode.L))
            {
                if (!_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTestDungeon>.instance.isEntered)
                {
                    _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTestDungeon>.instance.enterScene();
                }
                else
                {
                    _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneTestDungeon>.instance.quitScene();
                }
            }
        }

        // 模拟按下回车键
        if (Input.GetKeyDown(KeyCode.Return))
        {
            WinMsg.SendMsg(WinMsgType.GET_KEY_DOWN_ENTER);
        }

        // ctrl + m 完成所有引导
        if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl))
        {
            if (Input.GetKeyDown(KeyCode.M))
            {
                WinMsg.SendMsg(WinMsgType.COMPLETE_ALL_TUTORIAL);
            }
        }

        // ctrl + n 置空所有引导
        if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl))
        {
            if (Input.GetKeyDown(KeyCode.N))
            {
                WinMsg.SendMsg(WinMsgType.RESET_ALL_TUTORIAL);
            }
        }

        // ctrl + j 修改玩家参数
        if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl))
        {
            if (Input.GetKeyDown(KeyCode.J))
            {
                WCGSingleton<WCGCheatMgr>.instance.reqGmCommand("player setParam 100 10");
            }
        }

        // ctrl + e 快速更新卡
        if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl))
        {
            if (Input.GetKeyDown(KeyCode.E))
            {
                WCGGGUIWndCanUpCardList.instance.showWnd();
            }
        }
    }

    public void OnApplicationQuit()
    {
        // Quit cleanup: clears battle data, logs out both listeners, discards an unfinished
        // unpacking and clears both language databases.
        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.BattleMgr.Clear();
        }
        if (WCGLSClientListener.instance != null)
        {
            WCGLSClientListener.instance.logout();
        }
        if (WCGGSClientListener.instance != null)
        {
            WCGGSClientListener.instance.logout();
        }
        if (_m_aepAutoExpandDealer != null)
        {
            _m_aepAutoExpandDealer.discard();
        }

        WCGLanguageSqlite.instance.clear();
        WCGPGUILanguageSqlite.instance.clear();
    }

    /// <summary>
    /// Linear search for the first non-null entry whose platType equals the platType field; returns
    /// null when none matches.
    /// </summary>
    public WCGPlatLoginInfo platInfo
    {
        get
        {
            for (int i = 0; i < platInfoList.Count; ++i)
            {
                WCGPlatLoginInfo info = platInfoList[i];
                if (info == null)
                {
                    continue;
                }
                if (info.platType == platType)
                {
                    return info;
                }
            }
            return null;
        }
    }

    #region - 界面控制 -

    public void openFog()
    {
        if (null == _m_fmFogMono)
        {
            return;
        }
        // Both fog methods do nothing when no fog component was found on start.
        _m_fmFogMono.enabled = true;
    }

    public void closeFog()
    {
        if (null == _m_fmFogMono)
        {
            return;
        }
        _m_fmFogMono.enabled = false;
    }

    #endregion

    #region - audio listener control -

    public void setAudioListenerPos(Vector3 _pos)
    {
        if (null == audioListenerGo || null == audioListenerGo.transform)
        {
            return;
        }
        // Sets a world position: the camera's position plus the offset, unlike the overload below,
        // which sets a local one.
        audioListenerGo.transform.position = transform.position + _pos;
    }

    public void setAudioListenerPos(float _zDis)
    {
        if (null == audioListenerGo || null == audioListenerGo.transform)
        {
            return;
        }
        // For example _zDis 5 puts the listener at (0, 0, 5) in its parent's space.
        audioListenerGo.transform.localPosition = Vector3.forward * _zDis;
    }

    public void resetAudioListenerPos()
    {
        if (null == audioListenerGo || null == audioListenerGo.transform)
        {
            return;
        }
        audioListenerGo.transform.localPosition = Vector3.zero;
    }

    #endregion

    #region - shadow -

    protected void _initShadowRenderTexture()
    {
        // Memory tiers: up to 512 MB gives 128, 1024 gives 256, 2048 gives 512, 4096 gives 1024,
        // above that 2048.
        int sysMemSize = SystemInfo.systemMemorySize; // MB：512 1024 2048
        float maxShadowTextureSize = 512;
        if (sysMemSize <= 512)
        {
            maxShadowTextureSize = 128;
        }
        else if (sysMemSize <= 1024)
        {
            maxShadowTextureSize = 256;
        }
        else if (sysMemSize <= 2048)
        {
            maxShadowTextureSize = 512;
        }
        else if (sysMemSize <= 4096)
        {
            maxShadowTextureSize = 1024;
        }
        else
        {
            maxShadowTextureSize = 2048;
        }
        // Scales so both sides fit the cap without enlarging: a cap of 1024 on 1920x1080 gives
        // min(0.533, 0.948) = 0.533, so 1024x576.
        float rateFac = Math.Min(maxShadowTextureSize/Screen.width, maxShadowTextureSize/Screen.height);
        if (rateFac > 1.0f)
        {
            rateFac = 1.0f;
        }

        // No depth buffer, and 2 antialiasing samples.
        _m_tShadowRenderTexture = RenderTexture.GetTemporary((int)(Screen.width * rateFac),
                                            (int)(Screen.height * rateFac),
                                            0, 
                                            RenderTextureFormat.Default,
                                            RenderTextureReadWrite.Default,
                                            2);                           // 设置抗锯齿等级
        _m_tShadowRenderTexture.name = "_m_tShadowRenderTexture";
    }

    #endregion

    protected void _syncFollowCamera()
    {
        if (null != followCamera && null != _m_cMainCamera)
        {
            // Each property is copied only when it changes, and field of view and orthographic
            // size are tracked apart; every follow camera entry must be non-null.
            if (!Mathf.Approximately(_m_fPreCameraView, _m_cMainCamera.fieldOfView))
            {
                _m_fPreCameraView = _m_cMainCamera.fieldOfView;
                for (int i = 0; i < followCamera.Count; ++i)
                {
                    followCamera[i].fieldOfView = _m_fPreCameraView;
                }
            }
            if (!Mathf.Approximately(_m_fPreCameraOrSize, _m_cMainCamera.orthographicSize))
            {
                _m_fPreCameraOrSize = _m_cMainCamera.orthographicSize;
                for (int i = 0; i < followCamera.Count; ++i)
                {
                    followCamera[i].orthographicSize = _m_fPreCameraOrSize;
                }
            }
        }
    }

    protected void _onPlatResInited()
    {
        Debug.Log("plat resources inited: language database, login common info");
        // Login common info starts only inside the database callback, so it always sees a loaded
        // language database.
        WCGPGUILanguageSqlite.instance.initDB(() =>
        {
            WCGPLoginCommonInfo.instance.init(_onPlatInitDone, _onPlatInitFail);
        });
    }

    protected void _onPlatInitDone()
    {
        Debug.Log("plat init done: reference cores, AI export setting, auto expand");
        // A fresh counter so nothing registered on an earlier one carries over.
        expandStepCounter = new GarvaFen.ALStepCounter();
        expandStepCounter.chgTotalStepCount(2);
        expandStepCounter.regAllDoneDelegate(_onAllInited);

        WCGSingleton<WCGPRefCoreMgr>.instance.InitAllRefCore(expandStepCounter.addDoneStepCount);

        // --- 自动开启关 与 自动加载资源
        // - 自动开启关
        WCGAIExportSetting.instance.init();
        // - 自动加载资源
        _m_aepAutoExpandDealer = new GarvaFen.ALAutoExpandPack(WCGAIExportSetting.instance.autoExpandResNum,
            "wcg_auto_expand",
            "wcg_game",
            WCGGameResCore.instance._patchInfo);
        // Cleared before the dealer starts, so progress waits for this run's loading scene.
        _m_bIsLoadingSceneInited = false;
        _m_aepAutoExpandDealer.init(_onStartExpand, 0.1f, _onExpandGameRes, _onExpandDone);
    }

    protected void _onStartExpand()
    {
        Debug.Log("auto expand: unpacking with the loading scene");
        // 进入场景
        _ATWCGBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.enterScene();
        // Registered right after enterScene; until it fires, progress is ignored.
        _ATWCGBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.regInitDelegate(() =>
        {
            _m_bIsLoadingSceneInited = true;
        });
        _m_sShowNotice = WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*gameres_unziping");
        // 统计-广告机制-开始解压包
        WCGSingleton<WCGSDKMainId004ProtocalMgr>.instance.reqADMivitoPHP(string.Empty, EWCGMivitoPHPEventIndex.DECOMPRESSION_GAMERES_BEGIN);
    }

    protected void _onExpandGameRes(long _unzipSize, long _totalSize)
    {
        if (!_m_bIsLoadingSceneInited)
        {
            return;
        }
        // For example 30 of 120 gives 0.25, shown as "25.00%"; a zero total yields NaN or
        // infinity, not an exception, since the division is in double.
        double rate = (double)_unzipSize / _totalSize;
        _ATWCGBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.setProcess((float)rate, (rate * 100.0f).ToString("f2") + "%");
        _ATWCGBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.setLoadingTxt(_m_sShowNotice);
    }

    protected void _onExpandDone(long _expandVersionNum)
    {
        if (_m_bIsLoadingSceneInited)
        {
            _ATWCGBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.quitScene();
        }

        WCGAIExportSetting.instance.setAutoExpandAssetVersion(_expandVersionNum);
        // One of the two steps expandStepCounter waits for; the other is reference core init.
        expandStepCounter.addDoneStepCount();

        // Dropped so that quit does not discard a finished dealer.
        _m_aepAutoExpandDealer = null;
        // 统计-广告机制-解压成功
        WCGSingleton<WCGSDKMainId004ProtocalMgr>.instance.reqADMivitoPHP(string.Empty, EWCGMivitoPHPEventIndex.DECOMPRESSION_GAMERES_SUC);
    }

    protected void _onAllInited()
    {
        Debug.Log("all inited: entering the login stage");
        // 进入登陆
        WCGPStageLogin.instance.enterStage();
    }

    /// <summary>
    /// Only logs; startup goes no further on this path.
    /// </summary>
    protected void _onPlatInitFail()
    {
        Debug.LogError("Plat Init Fail!");
    }

    // 发送更新逻辑消息
    public class WCGMonoTaskFrameCall : GarvaFen._IALBaseMonoTask
    {
        public WCGMonoTaskFrameCall()
        {

        }

        /// <summary>
        /// Re-adds itself so UPDATE is sent once per frame.
        /// </summary>
        public void deal()
        {
            WinMsg.SendMsg(WinMsgType.UPDATE);

            GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(this);
        }
    }

    public class WCGMonoTaskTimerInSecondCall : GarvaFen._IALBaseMonoTask
    {
        private float startTime; // 用来计时

        public WCGMonoTaskTimerInSecondCall()
        {
            startTime = Time.realtimeSinceStartup;
        }

        public void deal()
        {
            // Sends only when more than one real second has passed, unaffected by time scale;
            // start 10.0 and a frame at 11.02 sends and restarts from 11.02.
            if (Time.realtimeSinceStartup - startTime > 1)
            {
                startTime = Time.realtimeSinceStartup;
                WinMsg.SendMsg(WinMsgType.TimerInSecond);
            }
            GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(this);
        }
    }
}
