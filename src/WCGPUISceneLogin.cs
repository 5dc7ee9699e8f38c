/*
 * Login UI scene that shows one login window at a time according to _m_eViewType. On entry it
 * loads every login window through WCGPGUILoginWndMgr and marks the scene inited when that load
 * completes, and _onSceneInited then applies the stored view. enterScene and enterView redirect
 * every view except LOGINING to SDK_INIT or SDK_LOGIN while the SDK login is in use, depending on
 * whether platform init succeeded. Quitting discards the windows.
 */
using UnityEngine;

/// <summary>
/// 登录界面
/// </summary>
public class WCGPUISceneLogin : _ATWCGBasicUIScene<WCGPUISceneLogin>
{
    public WCGPUISceneLogin()
    {
        // The first view is SDK_INIT under SDK login and DEFAULT otherwise.
        if (WCGSingleton<WCGSDKDataMgr>.instance.isSDKLogin())
        {
            _m_eViewType = UEWCGUISceneLoginViewEnum.SDK_INIT;
        }
        else
        {
            _m_eViewType = UEWCGUISceneLoginViewEnum.DEFAULT;
        }
    }

    protected override void _onEnterScene()
    {
        // A counter with a single step: loadAllObj calls addDoneStepCount when it finishes, and
        // reaching the total of 1 runs setSceneInited.
        GarvaFen.ALStepCounter tStep = new GarvaFen.ALStepCounter();
        tStep.resetStepInfo();
        tStep.chgTotalStepCount(1);
        tStep.regAllDoneDelegate(setSceneInited);

        WCGPGUILoginWndMgr.instance.loadAllObj(tStep.addDoneStepCount);
    }

    protected override void _onQuitScene()
    {
        WCGPGUILoginWndMgr.instance.discardAllObj();
    }

    protected override void _onSceneInited()
    {
        _refreshView();
    }

    #region 界面相关

    private UEWCGUISceneLoginViewEnum _m_eViewType;

    /// <summary>
    /// 进入操作
    /// </summary>
    public void enterScene(UEWCGUISceneLoginViewEnum _viewEnum)
    {
        // Under SDK login with platform init done, a request for DEFAULT becomes SDK_LOGIN;
        // without platform init it becomes SDK_INIT.
        if (WCGSingleton<WCGSDKDataMgr>.instance.isSDKLogin() && _viewEnum != UEWCGUISceneLoginViewEnum.LOGINING)
        {
            if (WCGSingleton<WCGSDKDataMgr>.instance.getIsPlatformInitSuc())
            {
                _viewEnum = UEWCGUISceneLoginViewEnum.SDK_LOGIN;
            }
            else
            {
                _viewEnum = UEWCGUISceneLoginViewEnum.SDK_INIT;
            }
        }

        // Stored before entering, so this is the view applied once the scene is inited.
        _m_eViewType = _viewEnum;
        enterScene();
    }

    /// <summary>
    /// Overloads the base enterView(EWCGUIViewType) with the login view enum and does not change
    /// the base viewType. It applies the same redirect and refreshes at once unless the view is
    /// unchanged.
    /// </summary>
    public void enterView(UEWCGUISceneLoginViewEnum _viewEnum)
    {
        if (WCGSingleton<WCGSDKDataMgr>.instance.isSDKLogin() && _viewEnum != UEWCGUISceneLoginViewEnum.LOGINING)
        {
            if (WCGSingleton<WCGSDKDataMgr>.instance.getIsPlatformInitSuc())
            {
                _viewEnum = UEWCGUISceneLoginViewEnum.SDK_LOGIN;
            }
            else
            {
                _viewEnum = UEWCGUISceneLoginViewEnum.SDK_INIT;
            }
        }

        if (_viewEnum == _m_eViewType)
        {
            return;
        }

        _m_eViewType = _viewEnum;
        _refreshView();
    }

    /// <summary>
    /// Each handled view shows one of the six windows and hides the other five; a view value not
    /// listed here changes no window.
    /// </summary>
    protected void _refreshView()
    {
        if (_m_eViewType == UEWCGUISceneLoginViewEnum.DEFAULT)
        {
            WCGPGUIWndLogin.instance.hideWnd();
            WCGPGUIWndLoginedSelect.instance.hideWnd();
            WCGPGUIWndLoginWay.instance.showWnd();
            WCGPGUIWndSDKLogin.instance.hideWnd();
            WCGPGUIWndSDKInit.instance.hideWnd();
            WCGPGUIWndSDKLogining.instance.hideWnd();
        }
        else if (_m_eViewType == UEWCGUISceneLoginViewEnum.INPUT_ACCOUNT)
        {
            WCGPGUIWndLogin.instance.showWnd();
            WCGPGUIWndLoginedSelect.instance.hideWnd();
            WCGPGUIWndLoginWay.instance.hideWnd();
            WCGPGUIWndSDKLogin.instance.hideWnd();
            WCGPGUIWndSDKInit.instance.hideWnd();
            WCGPGUIWndSDKLogining.instance.hideWnd();
        }
        else if (_m_eViewType == UEWCGUISceneLoginViewEnum.ACCOUNT_SELECT)
        {
            WCGPGUIWndLogin.instance.hideWnd();
            WCGPGUIWndLoginedSelect.instance.showWnd();
            WCGPGUIWndLoginWay.instance.hideWnd();
            WCGPGUIWndSDKLogin.instance.hideWnd();
            WCGPGUIWndSDKInit.instance.hideWnd();
            WCGPGUIWndSDKLogining.instance.hideWnd();
        }
        else if(_m_eViewType == UEWCGUISceneLoginViewEnum.LOGINING)
        {
            WCGPGUIWndLogin.instance.hideWnd();
            WCGPGUIWndLoginedSelect.instance.hideWnd();
            WCGPGUIWndLoginWay.instance.hideWnd();
            WCGPGUIWndSDKLogin.instance.hideWnd();
            WCGPGUIWndSDKInit.instance.hideWnd();
            WCGPGUIWndSDKLogining.instance.showWnd();
        }
        else if (_m_eViewType == UEWCGUISceneLoginViewEnum.SDK_INIT)
        {
            WCGPGUIWndLogin.instance.hideWnd();
            WCGPGUIWndLoginedSelect.instance.hideWnd();
            WCGPGUIWndLoginWay.instance.hideWnd();
            WCGPGUIWndSDKLogin.instance.hideWnd();
            WCGPGUIWndSDKInit.instance.showWnd();
            WCGPGUIWndSDKLogining.instance.hideWnd();
        }
        else if (_m_eViewType == UEWCGUISceneLoginViewEnum.SDK_LOGIN)
        {
            WCGPGUIWndLogin.instance.hideWnd();
            WCGPGUIWndLoginedSelect.instance.hideWnd();
            WCGPGUIWndLoginWay.instance.hideWnd();
            WCGPGUIWndSDKLogin.instance.showWnd();
            WCGPGUIWndSDKInit.instance.hideWnd();
            WCGPGUIWndSDKLogining.instance.hideWnd();
        }
    }
    #endregion

    public override EWCGUISceneType sceneType
    {
        get { return EWCGUISceneType.LOGIN; }
    }

    /// <summary>
    /// False makes _onNoticeCheckDone skip sending the tutorial trigger.
    /// </summary>
    public override bool needCheckTutorial
    {
        get { return false; }
    }

    /// <summary>
    /// False makes setSceneInited go straight to _onNoticeCheckDone without showing the item
    /// notice.
    /// </summary>
    public override bool canShowGetItemNotice
    {
        get
        {
            return false;
        }
    }

    protected override void _onSceneCheckDone()
    {
        ;
    }

    private void _autoLoginCallBack(bool _isSuc)
    {
        // On failure it switches to SDK_LOGIN, which enterView turns into SDK_INIT if platform
        // init has not succeeded; on success it does nothing.
        if (!_isSuc)
        {
            enterView(UEWCGUISceneLoginViewEnum.SDK_LOGIN);
            return;
        }
    }
}
