/*
 * Keeps one live connection to the gate server in _g_instance: login replaces any listener with a
 * fresh normal login, and reLogin builds one that uses the relogin key in place of the token. Each
 * failure or disconnect callback clears _g_instance and stops receiving, then either queues a
 * delayed login or reLogin, or shows a message whose confirm button calls the game's relogin.
 * Incoming bytes go to the game dispatcher first and to the unsafe one second, and outgoing
 * messages are kept in WCGGSMsgDealer for resending. After a relogin, loginStepCounter starts
 * reqBeforeGetPlayerInfo, whose 8-step counter in turn starts the player info request.
 */
using System;
using UnityEngine;
using Common;
using GarvaFen;
using ALBasicProtocolPack;
using System.Diagnostics;
using OBLANOR;

public class WCGGSClientListener : _AALBasicClient
{
    /// <summary>
    /// Null from any failure or disconnect callback until the next login or reLogin builds a new
    /// listener, so the static send methods see null while the link is down.
    /// </summary>
    private static WCGGSClientListener _g_instance;

    private static string _g_reloginKey;
    /// <summary>
    /// ConnectFail reads this to retry the same way: NORMAL retries login, any other type retries
    /// reLogin.
    /// </summary>
    private static EClientGSLoginType _g_eLoginType;
    /// <summary>
    /// Set by LoginSuc; Disconnect enters the reconnecting scene only when it is set.
    /// </summary>
    private bool _g_bLogined;
    
    /// <summary>
    /// Consecutive connect failures, reset by LoginSuc; ConnectFail retries only while it is below
    /// 10.
    /// </summary>
    private static int _g_tryLoginCount = 0;

    //是否本地文件正确的加载完毕
    private static bool _g_bLocalResLoadOver = false;

    /// <summary>
    /// Static, so it outlives the listener that reLogin replaces; reLogin registers the new
    /// listener's reqBeforeGetPlayerInfo on it.
    /// </summary>
    private static ALStepCounter _g_scLoginStepCounter = new ALStepCounter();

    /// <summary>
    /// Backs reqBeforePlayerInfoStepCounter, which reqBeforeGetPlayerInfo sets to 8 steps.
    /// </summary>
    private ALStepCounter _m_scReqPlayerInfoStepCounter = new ALStepCounter();
    /// <summary>
    /// Backs reqPlayerInfoStepCounter.
    /// </summary>
    private ALStepCounter _m_scPlayerInfoStepCounter = new ALStepCounter();

    private long uid;
    private string token;
    /// <summary>
    /// When false, receiveMes drops every message; every failure and disconnect callback clears it,
    /// and LoginSuc sets it.
    /// </summary>
    private bool _m_bIsEnable;

    /// <summary>
    /// The base gets the login type as an int and the uid as a string; the last argument is an
    /// empty string.
    /// </summary>
    protected WCGGSClientListener(string _connectIp, int _port,EClientGSLoginType _clientType, long _uid, string _token) : base(_connectIp,_port, (int)_clientType,_uid.ToString(),_token,string.Empty)
    {
        this.uid = _uid;
        this.token = _token;
        _m_bIsEnable = true;
    }

    public static WCGGSClientListener instance
    {
        get
        {
            return _g_instance;
        }
    }

    internal static void setReloginKey(string _key)
    {
        _g_reloginKey = _key;
    }
    

    /// <summary>
    /// 登录gate server
    /// </summary>
    /// <param name="_uid"></param>
    /// <param name="_token"></param>
    public static void login(string _connectIp, int _port,long _uid, string _token)
    {
        // Logging out and dropping the old listener first keeps at most one listener in
        // _g_instance.
        if (_g_instance!=null)
        {
            _g_instance.logout();
            _g_instance = null;
        }
        _g_eLoginType = EClientGSLoginType.NORMAL;
        // A normal login starts the server's count of received messages anew, so the messages kept
        // for a resend start anew too
        WCGGSMsgDealer.resetMsgDealer();
        _g_instance = new WCGGSClientListener(_connectIp, _port, _g_eLoginType, _uid,_token);
        _g_instance.login();
    }

    /// <summary>
    /// 重新登录gate server
    /// </summary>
    public void reLogin()
    {
        // Called on the old listener, so the new one reuses its IP, port and UID; after a
        // disconnect _g_instance is already null and the logout is skipped.
        if (_g_instance != null)
        {
            _g_instance.logout();
            _g_instance = null;
        }
        _g_eLoginType = EClientGSLoginType.WITH_RELOGIN_KEY;
        _g_instance = new WCGGSClientListener(getConnectIP(), getConnectPort(), _g_eLoginType, this.UID, WCGGSClientListener.ReloginKey);
        _g_instance.login();

        //重新开始计数
        loginStepCounter.resetAll();
        loginStepCounter.chgTotalStepCount(1);
        loginStepCounter.regAllDoneDelegate(_g_instance.reqBeforeGetPlayerInfo);

    }

    /// <summary>
    /// 预加载计数器
    /// </summary>
    public static ALStepCounter loginStepCounter
    {
        get
        {
            return _g_scLoginStepCounter;
        }
    }

    /// <summary>
    /// Counts the replies that complete the player info (user state, tasks, guild...).
    /// </summary>
    public ALStepCounter reqPlayerInfoStepCounter
    {
        get
        {
            return _m_scPlayerInfoStepCounter;
        }
    }

    public ALStepCounter reqBeforePlayerInfoStepCounter
    {
        get
        {
            return _m_scReqPlayerInfoStepCounter; 
        }
    }

    /// <summary>
    /// UID
    /// </summary>
    public long UID
    {
        get
        {
            return uid;
        }
    }

    /// <summary>
    /// Token
    /// </summary>
    public string Token
    {
        get
        {
            return token;
        }
    }

    /// <summary>
    /// Relogin Key
    /// </summary>
    public static string ReloginKey
    {
        get
        {
            return _g_reloginKey;
        }
    }

    public override void receiveMes(byte[] _msg)
    {
        // Messages that arrive after a failure callback has disabled this listener are ignored.
        if (!_m_bIsEnable)
        {
            return;
        }
        // What the game's dispatcher has no dealer for (the reconnect info and the received count)
        // goes to the unsafe one
        if (!WCGSingleton<WCGGSProtocolDispather>.instance.DealProtocol(this, _msg, false))
        {
            WCGSingleton<WCGGSUnsafeProtocolDispather>.instance.DealProtocol(this, _msg);
        }
    }

    public override void InitFail()
    {
        UnityEngine.Debug.LogError("初始化 gate server失败！");

        _g_instance = null;
        _m_bIsEnable = false;

        // Unlike ConnectFail, there is no retry limit here: each init failure queues another
        // normal login with the same address, uid and token.
        ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(()=> { login(getConnectIP(), getConnectPort(), this.UID, this.Token);}),3);
    }

    public override void ConnectFail()
    {
        UnityEngine.Debug.LogError("链接 gate server失败！");

        _g_instance = null;
        _m_bIsEnable = false;
        
        // Example: failures 1 to 10 each raise the count and queue a retry; the 11th finds the
        // count at 10 and asks the player instead.
        if (_g_tryLoginCount < 10)
        {
            ++_g_tryLoginCount;
            UnityEngine.Debug.LogError(string.Format("第 {0} 次尝试登录 gate server", _g_tryLoginCount));
            if (_g_eLoginType == EClientGSLoginType.NORMAL)
            {
                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() => { login(getConnectIP(), getConnectPort(), this.UID, this.Token); }), 3);
            }
            else
            {
                ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() => { reLogin(); }), 3);
            }

        }
        else
        {
            // Closes the reconnecting scene first; confirming the message calls the game's
            // relogin.
            if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneReconnecting>.instance.isEntered)
            {
                _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneReconnecting>.instance.quitScene();
            }

            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*reconnect_tip"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("$*confirm"), () => { WCGSingleton<WCGGame>.instance.relogin(); });
        }
    }

    public override void LoginFail()
    {
        UnityEngine.Debug.LogError("登录   gate server 失败！");

        // A refused login is not retried; the player gets a message whose confirm calls the game's
        // relogin.
        _g_instance = null;
        _m_bIsEnable = false;
   
        if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneReconnecting>.instance.isEntered)
        {
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneReconnecting>.instance.quitScene();
        }
        WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*reloginfail_tip"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("$*confirm"), () => { WCGSingleton<WCGGame>.instance.relogin(); });
    }

    public override void Disconnect(DisconnectReason _reason)
    {
        UnityEngine.Debug.LogError("断开 gate server ！");

        _g_instance = null;
        _m_bIsEnable = false;
        // The net state delegate is optional and runs only when set.
        if (WCGFpsAndPingMgr.instance.NetStateChgDelegate != null)
        {
            WCGFpsAndPingMgr.instance.NetStateChgDelegate();
        }
        //自动请求重连
        UnityEngine.Debug.LogError("尝试断线重连...");
        if (_g_bLogined)
        {
            if (!_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneReconnecting>.instance.isEntered)
            {
                _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneReconnecting>.instance.enterScene();
            }
        }
        // Queued whether or not the player had logged in, and without touching _g_tryLoginCount.
        ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() => { reLogin(); }), 3);
    }

    public override void LoginSuc(string _customRetMsg)
    {
        UnityEngine.Debug.Log("登录 gate server 成功！");

        _m_bIsEnable = true;

        // A success ends a retry run, so the next connect failure starts counting from 0 again.
        _g_tryLoginCount = 0;
        if (!_g_bLogined)
        {
            _g_bLogined = true;

           
        }
        if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneReconnecting>.instance.isEntered)
        {
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneReconnecting>.instance.quitScene();
        }

    }


    public void sendMesByLog(_IALProtocolStructure _mes)
    {
        // Protocol printing is a game setting and affects only the log output.
        if (WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.printProtocol)
        {
            // 心跳包不打印
            if (((_mes.getMainOrder() == 1) && (_mes.getSubOrder() == 2)) ||
                    ((_mes.getMainOrder() == 10) && (_mes.getSubOrder() == 6)))
            { }
            else
            {
                WCGCommon.NetSend(string.Format("<color=red>C -> S: {0} ; </color> {1}", _mes.GetType().Name, WCGCommon.GetInfoPropertys(_mes, null)));
            }
        }
        // Kept until the server confirms it, so a reconnect can send it again.
        WCGGSMsgDealer.instance.addSendBackMsg(_mes);
        sendMes(_mes);
    }

    public static void sendMsgByLog(_IALProtocolStructure _mes)
    {
        // Goes through sendMesByLog, so the message is both kept and sent.
        if (null != instance)
        {
            instance.sendMesByLog(_mes);
        }
        else
        {
            // While the connection is down it is kept, so that the relogin sends it
            WCGGSMsgDealer.instance.addSendBackMsg(_mes);
        }
    }

    /// <summary>
    /// Sends a message that is already kept for resending, without keeping it twice.
    /// </summary>
    public static void directSendMsg(_IALProtocolStructure _mes)
    {
        // With no listener nothing happens, and unlike sendMsgByLog the message is not kept again.
        if (null != instance)
        {
            instance.sendMes(_mes);
        }
    }

    protected override bool _onInitConnection()
    {
        // No extra setup before the connection; this always reports success.
        return true;
    }

    internal static void onLocalResLoadOver()
    {
        // Set here and never cleared in this class; read through IsLocalResLoadOver.
        _g_bLocalResLoadOver = true;
    }
    public static bool IsLocalResLoadOver
    {
        get { return _g_bLocalResLoadOver; }
    }

    /// <summary>
    /// 登陆开始前申请获取数据
    /// </summary>
    public void reqBeforeGetPlayerInfo()
    {
        UnityEngine.Debug.Log("开始申请获取数据，完成后再请求玩家信息！");
        // Resetting first drops counts from an earlier login; when all 8 steps are done, the
        // counter calls WCGPlayerMgr.reqPlayerInfo.
        reqBeforePlayerInfoStepCounter.resetAll();
        reqBeforePlayerInfoStepCounter.chgTotalStepCount(8);
        reqBeforePlayerInfoStepCounter.regAllDoneDelegate(WCGSingleton<WCGPlayerMgr>.instance.reqPlayerInfo);

        // Eight counted requests for the 8 steps; only the remark init below is handed
        // addDoneStepCount directly.
        WCGSingleton<WCGCardInfoMgr>.instance.reqCardInfoList();
        WCGSingleton<WCGFriendMgr>.instance.reqFriendList();
        WCGSingleton<WCGFriendMgr>.instance.reqAppList();
        WCGSingleton<WCGFriendMgr>.instance.reqRecommandList();
        WCGSingleton<WCGEmailMgr>.instance.getAllMail();
        WCGSingleton<LANRARIABattleTeamSetting>.instance.reqQueryLineups();
        WCGSingleton<WCGPVEInfoMgr>.instance.reqPVELevelList();
        // Reports its step on the static instance's counter, which is this listener's counter only
        // while this listener is _g_instance.
        WCGSingleton<WCGRemarkSysMgr>.instance.init(EWCGClientDataType.OUT_COMBAT_TUTORIAL, instance.reqBeforePlayerInfoStepCounter.addDoneStepCount);
        // Not one of the counted steps: the player's battle quick messages.
        WCGSingleton<WCGBattleCommunicationMgr>.instance.reqBattleQuickMessageList();
    }


  private static System.Action _g_onOpenStateSuc;
  private static System.Action _g_onOpenStateFail;
}
