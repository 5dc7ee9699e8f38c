/// <summary>
/// Manages the connection to the login server. The static login call replaces any live instance,
/// and the overridden callbacks react to each outcome. Incoming bytes go to WCGLSProtocolDispather.
/// On success the account is remembered, a login token is saved and a basic-info request is sent.
/// Init and connect failures retry after one second, sharing one static counter, and after the
/// limit they ask the player first. Every failure path clears the static instance first, so
/// instance stays null until the next login call.
/// </summary>
public class WCGLSClientListener : GarvaFen._AALBasicClient
{
    private static WCGLSClientListener _g_instance;

    /// <summary>
    /// Shared by InitFail and ConnectFail: failures 1 and 2 schedule an automatic retry, and
    /// failure 3 shows a message and resets the count to 0.
    /// </summary>
    private static int _m_iReconnectTime = 0;

    protected WCGLSClientListener(string _connectIp, int _port, int _clientType, string _userName, string _password, string _customMsg)
        : base(_connectIp, _port, _clientType, _userName, _password, _customMsg)
    {
    }

    public static WCGLSClientListener instance
    {
        get
        {
            return _g_instance;
        }
    }

    public static void login(string _connectIp, int _port, int _clientType, string _userName, string _password, string _customMsg)
    {
        // Logs out the old instance before replacing it, so this class holds only one login
        // connection at a time.
        if (_g_instance != null) {
            _g_instance.logout();
            _g_instance = null;
        }
        // Assigned before login() runs, so instance already refers to the new object during that
        // call.
        _g_instance = new WCGLSClientListener(_connectIp, _port, _clientType, _userName, _password, _customMsg);
        _g_instance.login();
    }

    public override void receiveMes(byte[] _mes)
    {
        // Passes this listener as the dealer, so sub dealers can reach the connection that
        // received the message.
        WCGSingleton<WCGLSProtocolDispather>.instance.DealProtocol(this, _mes);
    }

    public override void InitFail()
    {
        // Cleared before the retry so instance does not point at the failed object; the static
        // login in the retry creates a fresh one.
        _g_instance = null;
        _m_iReconnectTime++;
        if (_m_iReconnectTime < 3) {
            UnityEngine.Debug.LogError("初始化连接失败，1秒后重试登录！");
            // The delegate reads this failed object's IP, port, client type and credentials, so
            // the retry uses exactly the same settings.
            GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new GarvaFen.ALCommonActionMonoTask(delegate
            {
                login(getConnectIP(), getConnectPort(), getClientType(), getUserName(), getUserPassword(), getCustomMsg());
            }), 1f);
        }
        else {
            _m_iReconnectTime = 0;
            // After the limit, waits for the player's confirmation and then retries once more
            // after one second, with the counter back at zero.
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*initializefail_tip"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("$*confirm"), delegate
            {
                GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new GarvaFen.ALCommonActionMonoTask(delegate
                {
                    login(getConnectIP(), getConnectPort(), getClientType(), getUserName(), getUserPassword(), getCustomMsg());
                }), 1f);
            });
        }
    }

    public override void ConnectFail()
    {
        _g_instance = null;
        _m_iReconnectTime++;
        if (_m_iReconnectTime < 3) {
            UnityEngine.Debug.LogError("连接服务器失败，1秒后重试登录！, ip: " + getConnectIP() + "\tport: " + getConnectPort() + "\tuser: " + getUserName());
            GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new GarvaFen.ALCommonActionMonoTask(delegate
            {
                login(getConnectIP(), getConnectPort(), getClientType(), getUserName(), getUserPassword(), getCustomMsg());
            }), 1f);
        }
        else {
            _m_iReconnectTime = 0;
            // Connect failures past the limit send the player back to the login scene's account
            // input view instead of retrying.
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*connectfail_tip"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("$*confirm"), delegate
            {
                _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.enterScene();
                // Registered on the login scene so the loading overlay closes and the account
                // input view opens as part of that scene's init.
                _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.regInitDelegate(delegate
                {
                    endLoginWait();
                    _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.enterView(UEWCGUISceneLoginViewEnum.INPUT_ACCOUNT);
                });
            });
        }
    }

    public override void LoginFail()
    {
        // Drops the saved login token before asking the player to enter the account again; this
        // path never retries by itself.
        WCGLoginTokenSetting.instance.ClearSettinInfo();
        _g_instance = null;
        WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*wrongusername_tip"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("$*confirm"), delegate
        {
            _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.enterScene();
            _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.regInitDelegate(delegate
            {
                endLoginWait();
                _ATWCGBasicUIScene<WCGPUISceneLogin>.instance.enterView(UEWCGUISceneLoginViewEnum.INPUT_ACCOUNT);
            });
        });
    }

    public override void Disconnect(GarvaFen.DisconnectReason _reason)
    {
        _g_instance = null;
        // Whatever the reason, after confirmation it reconnects with the same credentials one
        // second later; the failure counter is not touched.
        WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*disconnect_tip"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("$*confirm"), delegate
        {
            GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new GarvaFen.ALCommonActionMonoTask(delegate
            {
                login(getConnectIP(), getConnectPort(), getClientType(), getUserName(), getUserPassword(), getCustomMsg());
            }), 1f);
        });
    }

    public override void LoginSuc(string _customRetMsg)
    {
        // Moves the loading bar to 0.8 with the success text.
        setLoginWaitText(0.8f, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*signin_success_tip"));
        UnityEngine.Debug.Log("LS Server Login Suc! code: " + _customRetMsg);
        // Saves the credentials, marks this user as current and stores the returned message as the
        // login token, then requests basic info; that reply is handled by
        // WCGLSSubDealer_001_001_RetBasicInfo.
        WCGSingleton<WCGAccountMgr>.instance.RecordUser(getUserName(), getUserPassword(), getCustomMsg());
        WCGSingleton<WCGAccountMgr>.instance.setCurUseUser(getUserName());
        WCGLoginTokenSetting.instance.SaveLoginToken(getUserName(), _customRetMsg);
        sendMesByLog(WCGLSWriter_001_LoginOp.make_001_001_ReqBasicInfo());
    }

    public void sendMesByLog(ALBasicProtocolPack._IALProtocolStructure _mes)
    {
        // When printProtocol is on, logs the message type name and its property dump before
        // sending.
        if (WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.printProtocol) {
            WCGCommon.NetSend(string.Format("<color=red>S -> C: {0} ; </color> {1}", _mes.GetType().Name, WCGCommon.GetInfoPropertys(_mes, null)));
        }
        sendMes(_mes);
    }

    protected override bool _onInitConnection()
    {
        // No extra setup is done here; it simply reports true.
        return true;
    }

    /// <summary>
    /// Static helpers for the loading overlay used during login; setLoginWaitText takes progress as
    /// a fraction, e.g. 0.8.
    /// </summary>
    public static void startLoginWait()
    {
        _ATWCGBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.enterScene();
    }

    public static void setLoginWaitText(float _process, string _showText)
    {
        _ATWCGBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.setProcess(_process, _showText);
    }

    public static void endLoginWait()
    {
        _ATWCGBasicAdditionUIScene<WCGPUIAddSceneLoading>.instance.quitScene();
    }
}
