using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

/// <summary>
/// 主界面最上面的栏
/// </summary>
public class WCGGGUIWndMainTopBar : _AWCGGGUIBasicWnd<WCGGGUIMonoMainTopBar>
{
    private static WCGGGUIWndMainTopBar _g_instance = new WCGGGUIWndMainTopBar();

    //玩家资源列表
    private List<WCGGGUIWndCommonPlayerResItem> _m_wPlayerResList = null;

    //好友红点提示
    private WCGGGUIWndCommonRedTip _m_wFriendAppRedTipWnd = null;

    //需要解锁的功能列表
    private List<WCGGGUIWndBaseUnlockFunction> _m_lUnlockList = null;

    //战斗中的FPS和Ping
    private WCGGGUIWndMainFpsAndPing _m_wBattleFpsAndPingSubWnd = null;

    //战斗中的当前时间和电量
    private WCGGGUIWndBattleSystemPowerAndTime _m_wBattleSystemPowerAndTimeSubWnd = null;



    public static WCGGGUIWndMainTopBar instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndMainTopBar();
            }

            return _g_instance;
        }
    }

    public WCGGGUIWndMainTopBar() : base(GarvaFen.EALUIWndLayer.NORMAL) { }

    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoMainTopBar.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoMainTopBar.objName;
        }
    }

    protected override GarvaFen.ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }

    protected override void _onShowWnd()
    {
        //注册消息
        WinMsg.RegisterMsg(WinMsgType.ON_ADD_APP, _onAddFriendApp);
        WinMsg.RegisterMsg(WinMsgType.ON_REMOVE_APP, _onRemoveFriendApp);
        WinMsg.RegisterMsg(WinMsgType.ON_FRIEND_CHAT_NOTIFY, _onFriendChatNOtify);

        // The resource handler updates a single currency item, while _refreshWindow right after
        // fills all of them once.
        WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg += _onPlayerResCountChange;
        _refreshWindow();

        // Adds a new mono task with 1.0f on every show; nothing here removes it on hide.
        ALMonoTaskMgr.instance.addMonoTask(new WCGMainTopBarTaskMono(), 1.0f);
    }


    protected override void _onHideWnd()
    {
        WinMsg.UnregisterMsg(WinMsgType.ON_ADD_APP, _onAddFriendApp);
        WinMsg.UnregisterMsg(WinMsgType.ON_REMOVE_APP, _onRemoveFriendApp);
        WinMsg.UnregisterMsg(WinMsgType.ON_FRIEND_CHAT_NOTIFY, _onFriendChatNOtify);

        WCGSingleton<WCGPlayerResourceMgr>.instance.onResourceCountChg -= _onPlayerResCountChange;
    }

    protected override void _onReset()
    {

        if (_m_wFriendAppRedTipWnd != null)
        {
            _m_wFriendAppRedTipWnd.resetWnd();
        }

        if (_m_wPlayerResList != null)
        {
            for (int i = 0; i < _m_wPlayerResList.Count; ++i)
            {
                _m_wPlayerResList[i].resetWnd();
            }
        }

        if (_m_lUnlockList != null)
        {
            _m_lUnlockList.Clear();
        }

        if (_m_wBattleFpsAndPingSubWnd != null)
        {
            _m_wBattleFpsAndPingSubWnd.resetWnd();
        }

        if (_m_wBattleSystemPowerAndTimeSubWnd != null)
        {
            _m_wBattleSystemPowerAndTimeSubWnd.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wFriendAppRedTipWnd != null)
        {
            _m_wFriendAppRedTipWnd.discard();
        }

        _m_wFriendAppRedTipWnd = null;

        if (_m_wPlayerResList != null)
        {
            for (int i = 0; i < _m_wPlayerResList.Count; ++i)
            {
                _m_wPlayerResList[i].discard();
            }

            _m_wPlayerResList.Clear();
        }

        if (_m_lUnlockList != null)
        {
            _m_lUnlockList.Clear();
        }
        _m_lUnlockList = null;


        if (_m_wBattleFpsAndPingSubWnd != null)
        {
            _m_wBattleFpsAndPingSubWnd.discard();
        }
        _m_wBattleFpsAndPingSubWnd = null;

        if (_m_wBattleSystemPowerAndTimeSubWnd != null)
        {
            _m_wBattleSystemPowerAndTimeSubWnd.discard();
        }
        _m_wBattleSystemPowerAndTimeSubWnd = null;

        // The mail subscription is added in _onWndInitDone, not on show, so it is removed here on
        // discard rather than on hide.
        WCGSingleton<WCGEmailMgr>.instance.UnReadMailRemindAction -= _emailUpdate;
    }

    protected override void _onWndInitDone()
    {
        if (wnd == null)
        {
            return;
        }

        // Subscribed once per loaded prefab and kept while hidden; undone only in _onDiscard.
        WCGSingleton<WCGEmailMgr>.instance.UnReadMailRemindAction += _emailUpdate;

        wnd.btnFriend.combineBtnClick(_onClickFriendBtn);

        if (wnd.emailMonoInfo != null)
        {
            wnd.emailMonoInfo.mailSystemBtn.combineBtnClick(_onClickEmailBtnClick);
        }

        if (wnd.monoFriendRedTip != null)
        {
            _m_wFriendAppRedTipWnd = new WCGGGUIWndCommonRedTip(wnd.monoFriendRedTip);
        }

        // Always created, even empty, because _showPlayerRes and _onPlayerResCountChange index it
        // without a null check.
        _m_wPlayerResList = new List<WCGGGUIWndCommonPlayerResItem>();
        if (wnd.monoResList != null)
        {
            for (int i = 0; i < wnd.monoResList.Count; ++i)
            {
                _m_wPlayerResList.Add(new WCGGGUIWndCommonPlayerResItem(wnd.monoResList[i]));
            }
        }

        // Seeds the mail indicator with the current unread count, since the event only fires on
        // later changes.
        if (wnd.emailMonoInfo != null)
        {
            _emailUpdate(WCGSingleton<WCGEmailMgr>.instance.NotReadEmailNum);
        }

        _m_lUnlockList = new List<WCGGGUIWndBaseUnlockFunction>();
        if (wnd.unlockItemList != null)
        {
            for (int i = 0; i < wnd.unlockItemList.Count; ++i)
            {
                _m_lUnlockList.Add(new WCGGGUIWndBaseUnlockFunction(wnd.unlockItemList[i]));
            }
        }

        //fps和ping
        if (wnd.monoFpsAndPingSubWnd != null)
        {
            _m_wBattleFpsAndPingSubWnd = new WCGGGUIWndMainFpsAndPing(wnd.monoFpsAndPingSubWnd);
        }

        //当前时间和电量
        if (wnd.monoSystemPowerAndTimeSubWnd != null)
        {
            _m_wBattleSystemPowerAndTimeSubWnd = new WCGGGUIWndBattleSystemPowerAndTime(wnd.monoSystemPowerAndTimeSubWnd);
        }

        wnd.settingsBtn.combineBtnClick(_onSettingsBtnClick);
    }

    private void _refreshWindow()
    {
        //资源
        _showPlayerRes();

        //好友
        _showFriendRedTip();

        // Public so callers outside can refresh the time and battery readout on their own
        // schedule.
        this.ShowPowerAndTime();
    }

    //展示玩家资源
    private void _showPlayerRes()
    {
        WCGGGUIWndCommonPlayerResItem subWnd = null;
        for (int i = 0; i < _m_wPlayerResList.Count; ++i)
        {
            subWnd = _m_wPlayerResList[i];
            // Each item asks the resource manager for the currency its own resType names, so the
            // prefab order decides the display order.
            subWnd.setItem(WCGSingleton<WCGPlayerResourceMgr>.instance.getValue(subWnd.resType), null);
        }
    }

    //好友红点
    private void _showFriendRedTip()
    {
        if (_m_wFriendAppRedTipWnd != null)
        {
            _m_wFriendAppRedTipWnd.showRedTipNum(WCGSingleton<WCGFriendMgr>.instance.getFriendRedTipCount());
        }
    }


    private void _showFpsAndPing()
    {

    }

    public void ShowPowerAndTime()
    {
        if (_m_wBattleSystemPowerAndTimeSubWnd != null)
        {
            _m_wBattleSystemPowerAndTimeSubWnd.UpdateSystemTimeAndPower();
        }
    }

    private void _onAddFriendApp(params object[] objs)
    {
        _showFriendRedTip();
    }

    private void _onRemoveFriendApp(params object[] objs)
    {
        _showFriendRedTip();
    }

    private void _onFriendChatNOtify(params object[] _objs)
    {
        _showFriendRedTip();
    }

    /// <summary>
    /// Only _nowValue is used; _srcValue is ignored and the first item matching the currency is
    /// updated.
    /// </summary>
    private void _onPlayerResCountChange(EWCGCurrency _type, long _srcValue, long _nowValue)
    {
        WCGGGUIWndCommonPlayerResItem wnd = null;
        for (int i = 0; i < _m_wPlayerResList.Count; ++i)
        {
            wnd = _m_wPlayerResList[i];
            if (wnd == null)
            {
                continue;
            }

            if (wnd.resType == _type)
            {
                wnd.setItem(_nowValue, null);
                break;
            }
        }
    }

    /// <summary>
    /// Exactly one of the two groups is visible: the unread group for a count above 0, the read
    /// group for 0 or a negative count.
    /// </summary>
    private void _emailUpdate(int _unReadNum)
    {
        if (wnd == null || wnd.emailMonoInfo == null)
        {
            return;
        }

        wnd.emailMonoInfo.unReadNumText.setLabelTxt(_unReadNum);
        for (int i = 0; i < wnd.emailMonoInfo.unReadMailShowList.Count; ++i)
        {
            wnd.emailMonoInfo.unReadMailShowList[i].setGameObjEnable(_unReadNum > 0);
        }

        for (int i = 0; i < wnd.emailMonoInfo.ReadMailShowList.Count; ++i)
        {
            wnd.emailMonoInfo.ReadMailShowList[i].setGameObjEnable(_unReadNum <= 0);
        }
    }

    private void _onClickEmailBtnClick(GameObject go)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueMainReuseNode(EWCGUIViewType.EMAIL));
    }


    //好友按钮点击响应函数
    private void _onClickFriendBtn(GameObject _go)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueMainReuseNode(EWCGUIViewType.FRIEND));
    }


    //设置按钮
    public void _onSettingsBtnClick(GameObject _btn)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueSettingsNode());
    }
}
