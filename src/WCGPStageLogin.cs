/*
 * Runs the login stage as a single instance. On entering, it shows the loading scene, and that
 * scene's init callback starts three counted steps: the version scene's init, the login background
 * scene's entry, and a chained request callback. The chain goes from the PHP config download,
 * through the goods and SDK config, then ref data, init and update when logged in through the SDK,
 * and then the pre-game notice. The notice callback counts the third step. When the counter
 * reports all steps done, the loading scene closes and the stage is marked initialised. After the
 * notice, the stage either logs in automatically with a saved token or shows the login UI, where
 * loginLS sends the account login.
 */
using UnityEngine;

//adapt----GarvaFen---- 
using GarvaFen;
using ALBasicProtocolPack;


/**<b>[Game]</b> 
* stage:</br> 
*  Main entrance:
1.Version checking
2.check version
3.login
 */
public class WCGPStageLogin : _AALBasicGameStage
{
    /// 引导类实例化引用
    private static WCGPStageLogin _g_instance = new WCGPStageLogin();
    /** 引导类初始化计数器 

    @Note 在引导类 场景中默认添加的初始化步骤 
    以前是由进度条UI派发步骤完成，现在改为由场景自己手动派发 
    */
    private ALStepCounter _m_scStepCounter;


    /// 构造
    protected WCGPStageLogin()
    {
        // The counter is created once per instance. It is reset and given a new total every time
        // the loading scene runs its init callback.
        _m_scStepCounter = new ALStepCounter();
    }

    /// 唯一实例化引用接口
    public static WCGPStageLogin instance
    {
        get
        {
            // The static initializer already fills _g_instance, so this branch runs only if the
            // field is null.
            if (null == _g_instance)
            {
                _g_instance = new WCGPStageLogin();
            }
            return _g_instance;
        }
    }
    //------------------------------------------------------------------
    //------------------------------------------------------------------
    //------------------------------------------------------------------
    // 进入场景
    protected override void _onEnterStage()
    {
        //关闭雾效
        WCGSingleton<WCGGame>.instance.mainCamera.closeFog();
        //改为登录游戏的时候也加载大背景图
        _ATWCGBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.enterScene();
        // _onEnterLoadingScene runs as the loading scene's init delegate, so counting starts only
        // after that scene is up.
        _ATWCGBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.regInitDelegate(_onEnterLoadingScene);

     }
    //进入加载场景
    public void _onEnterLoadingScene()
    {
        _m_scStepCounter.resetStepInfo();
        // Three steps are counted: the version scene's init delegate, the enterScene callback of
        // the login background scene, and the notice callback in _onReqGameBeforeNoticeData.
        _m_scStepCounter.chgTotalStepCount(3);
        _m_scStepCounter.regAllDoneDelegate(_onStageInitStepDone);

        //1s 进入加载Version
        _ATWCGBasicAdditionUIScene<WCGPUIAddSceneVersion>.instance.enterScene();
        _ATWCGBasicAdditionUIScene<WCGPUIAddSceneVersion>.instance.regInitDelegate(_m_scStepCounter.addDoneStepCount);
        //1s 进入加载场景进度条UI以及登录背景场景 Loadingsence1/...
        _ATWCGBasicTDScene<WCGPTDSceneNormal>.instance.enterScene(WCGPLoginCommonInfo.instance.obj.loginSceneIndex, _m_scStepCounter.addDoneStepCount);


        //4.8 web-服登录
        WCGSingleton<WCGSDKMainId004ProtocalMgr>.instance.reqADMivitoPHP("", EWCGMivitoPHPEventIndex.DOWNLOAD_PHPCONFIG_BEGIN);
     
        //检测版本更新 分包 判断 强更
        WCGSingleton<WCGPHPConfigMgr>.instance.reqDownloadPHPUrlForLoginConfig(_onCheckClientVersionUpdateFinish);
       
    }
    //------------------------------------------------------------------
    /// 检测版本更新完成
    public void _onCheckClientVersionUpdateFinish()
    {
        // When SDK login is on and the PHP config failed to download, the chain ends here. The
        // notice step is then never counted, and _onStageInitStepDone does not run.
        if (WCGSingleton<WCGSDKDataMgr>.instance.isSDKLogin() && !WCGSingleton<WCGPHPConfigMgr>.instance.isDownloadSuc)
        { return; }

        // This success event is reported only after the check above passes.
        WCGSingleton<WCGSDKMainId004ProtocalMgr>.instance.reqADMivitoPHP("", EWCGMivitoPHPEventIndex.DOWNLOAD_PHPCONFIG_SUC);

        // The recharge goods come from the downloaded config's back end, once a run
        if (!WCGSingleton<WCGPHPGoodsConfigMgr>.instance.isDownloadSuc)
        { WCGSingleton<WCGPHPGoodsConfigMgr>.instance.reqGameGoodsInfo(null); }

        //获取渠道配置SDK信息 SDKConfig
        WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.reqSDKConfig(_onSDKConfigSuc);
    }
    void _onSDKConfigSuc()
    {
        // The SDK's pay settings
        WCGSingleton<WCGSDKAPIPayMgr>.instance.init();
        // Without SDK login, the init and update requests are skipped, and the chain goes straight
        // to the notice; the ref data (the pay platforms) is read only from a downloaded config.
        if (WCGSingleton<WCGSDKDataMgr>.instance.isSDKLogin())
        {
            //请求 LoadSDKRefData
            WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.reqLoadSDKRefdata(_onLoadSDKRefDataSuc);
        }
        else
        {
            // The null callback means the chain does not wait for the ref data and goes straight
            // on to the notice request.
            if (WCGSingleton<WCGPHPConfigMgr>.instance.isDownloadSuc)
            { WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.reqLoadSDKRefdata(null); }
            _onReqGameBeforeNoticeData();
        }
    }
    /// <summary>
    /// Each callback starts the next request: ref data, then init, then update, then the notice. A
    /// request that never calls back stops the chain at that point.
    /// </summary>
    void _onLoadSDKRefDataSuc()
    {
        //请求 Init
        WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.reqInitSDK(_onInitSDKSuc);
    }
    void _onInitSDKSuc()
    {
        WCGSingleton<WCGSDKMainId001ProtocolMgr>.instance.reqUpdateSDK(_OnUpdateSDKSuc);
    }
    void _OnUpdateSDKSuc()
    {
        _onReqGameBeforeNoticeData();
    }
    /// 请求游戏前置公告Notice数据获取
    void _onReqGameBeforeNoticeData()
    {
        // The step is counted before the version check, so stage init can finish while the check
        // is still running.
        WCGSingleton<WCGGameBeforeNoticeMgr>.instance.reqGameBeforeNotice(() =>
        {
            //进入版本更新检测步骤；
            _m_scStepCounter.addDoneStepCount();
            WCGSingleton<WCGClientVersionUpdateMgr>.instance.checkClientVersion(_judgeAndShowNotice);
        });
    }
    /// 判断并显示前置公告notice
    protected void _judgeAndShowNotice()
    {
        //进入notice阶段
        if (WCGSingleton<NoticeMgr>.instance.hasBeforeNotice)
        {
            // The notice is shown with NoticeMgr's beforeNotice data. Login continues only from
            // the quit delegate registered next.
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBefroeNotice>.instance.EnterScene(WCGSingleton<NoticeMgr>.instance.beforeNotice);
            //Notice完毕后 继续登陆
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBefroeNotice>.instance.regQuitDelegate(() =>
            {
                // The auto-login check is queued as a mono task with 0.2f, so it runs after a
                // short delay once the notice scene quits.
                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() =>
                {
                    _judgeAutoLogin();
                }), 0.2f);
            });
        }
        else
        {
            _judgeAutoLogin();
        }
    }
    /// 判断是否自动登录
    protected void _judgeAutoLogin()
    {
        // The token settings are initialised before the saved UID and token are read below.
        WCGLoginTokenSetting.instance.init();
        // Automatic login needs SDK login plus a saved UID and token that are both non-empty. If
        // any of these is missing, the manual login UI is shown.
        if (WCGSingleton<WCGSDKDataMgr>.instance.isSDKLogin() &&
            !string.IsNullOrEmpty(WCGLoginTokenSetting.instance.GetLoginUID()) &&
            !string.IsNullOrEmpty(WCGLoginTokenSetting.instance.GetLoginToken()))
        { //> 走自动登录流程
            // The saved UID and token go in as the account and password. The call passes 2 where
            // loginLS passes 1, and an empty custom message.
            WCGLSClientListener.login(WCGSingleton<WCGPHPConfigMgr>.instance.getConnectServerIp(),
                WCGSingleton<WCGPHPConfigMgr>.instance.getConnectServerPort(), 2,
                WCGLoginTokenSetting.instance.GetLoginUID(), WCGLoginTokenSetting.instance.GetLoginToken(), string.Empty);
        }
        else
        { //> 手动登陆
            _showLoginSceneInitState();
        }
    }
    /// 显示登陆场景 初始化状态
    protected void _showLoginSceneInitState()
    {
        //> 读取本地缓存
        WCGSingleton<WCGAccountMgr>.instance.LoadUsers();
        // The saved account is looked up only when a cached user name exists.
        bool _t_hasUser = !string.IsNullOrEmpty(WCGSingleton<WCGAccountMgr>.instance.User);
        WCGAccountInfo _t_account = null;
        if (_t_hasUser)
        {
            _t_account = WCGSingleton<WCGAccountMgr>.instance.getAccountInfo(WCGSingleton<WCGAccountMgr>.instance.User);
        }
        // ACCOUNT_SELECT needs both a cached user name and a stored account for it. Otherwise the
        // DEFAULT view is shown.
        if (_t_hasUser && _t_account != null)
        {
            Debug.Log("有登录信息缓存..user:  " + _t_account.userName);
            //此情况下最后登录的账户存在，则显示该账户登录、
            _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.enterScene(UEWCGUISceneLoginViewEnum.ACCOUNT_SELECT);
        }
        else
        {
            Debug.Log("首次登陆...显示 登陆方式选择界面....");
            _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.enterScene(UEWCGUISceneLoginViewEnum.DEFAULT);
        }
    }
    //------------------------------------------------------------------
    // 退出场景
    protected override void _onQuitStage()
    {
        // Only the version scene is closed here. The loading scene is closed in
        // _onStageInitStepDone.
        _ATWCGBasicAdditionUIScene<WCGPUIAddSceneVersion>.instance.quitScene();
    }
    //阶段初始化步骤全部完成时
    protected void _onStageInitStepDone()
    {
        // The loading scene is closed first, and then the stage is marked initialised.
        _ATWCGBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.quitScene();
        //该阶段初始化完成
        setStageInited();
    }
    //------------------------------------------------------------------
    //------------------------------------------------------------------
    //------------------------------------------------------------------
    /**
     * 登陆方法
     * @param _accountInfo
     */
    public void loginLS(WCGAccountInfo _accountInfo)
    {
        // A null account is ignored without any message.
        if (_accountInfo == null)
            return;
        loginLS(_accountInfo.userName, _accountInfo.password, _accountInfo.customMsg);
    }
    /**
     * 登陆操作
     * @param _account
     * @param _password
     * @param _customMsg
     */
    public void loginLS(string _account, string _password, string _customMsg)
    {
        WCGPlatLoginInfo _t_platInfo = WCGSingleton<WCGGame>.instance.mainCamera.platInfo;
        // The main camera must have platform info. Without it, a one-button message is shown and
        // no login request is sent.
        if (_t_platInfo == null)
        {
            WCGPMesMgr.instance.showOneBtnMes("Invalid Platform Data", "Confirm", null);
            return;
        }

        //显示登陆场景LOGINING控件组
        _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.enterView(UEWCGUISceneLoginViewEnum.LOGINING);
        // The LOGINING view and the wait text are shown before the login request, so the user sees
        // progress while waiting for the reply.
        WCGLSClientListener.startLoginWait();
        WCGLSClientListener.setLoginWaitText(0.5f, "Signing in...");
        WCGLSClientListener.login(WCGSingleton<WCGPHPConfigMgr>.instance.getConnectServerIp(),
            WCGSingleton<WCGPHPConfigMgr>.instance.getConnectServerPort(),
            1, _account, _password, _customMsg);
   
    }
}
