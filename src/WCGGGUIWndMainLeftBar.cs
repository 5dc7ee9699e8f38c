using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

/// <summary>
/// Left bar of the main screen: owns the red badges for card atlas, shop, guild, bag, epigraph and
/// growth, and routes button clicks to the GUI queue.
/// </summary>
public class WCGGGUIWndMainLeftBar : _AWCGGGUIBasicWnd<WCGGGUIMonoMainLeftBar>
{
    private static WCGGGUIWndMainLeftBar _g_instance = new WCGGGUIWndMainLeftBar();



    //卡册可升级的红点提示
    private WCGGGUIWndCommonRedTip _m_wCardCanUpgradeRedTipWnd = null;

    //卡册有新卡解锁的红点提示
    private WCGGGUIWndCommonRedTip _m_wCardNewUnlockRedTipWnd = null;

    //商城
    private WCGGGUIWndCommonRedTip _m_wShopTipWnd = null;


    //公会按钮
    private WCGGGUIWndCommonRedTip _m_wGuildRedTipWnd = null;

    //背包按钮
    private WCGGGUIWndCommonRedTip _m_wBackpackRedTipWnd = null;

    //铭文按钮
    private WCGGGUIWndCommonRedTip _m_wEpigraphRedTipWnd = null;


    /// <summary>
    /// 成长按钮
    /// </summary>
    private WCGGGUIWndCommonRedTip _m_wAchievementTipWnd = null;

    /// <summary>
    /// 需要解锁的功能列表
    /// </summary>
    private List<WCGGGUIWndBaseUnlockFunction> _m_lUnlockList = null;

    /// <summary>
    /// Lazily recreates the instance if the static was cleared, so callers always get a non-null
    /// window.
    /// </summary>
    public static WCGGGUIWndMainLeftBar instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndMainLeftBar();
            }

            return _g_instance;
        }
    }

    public WCGGGUIWndMainLeftBar() : base(GarvaFen.EALUIWndLayer.NORMAL) { }

    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoMainLeftBar.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoMainLeftBar.objName;
        }
    }

    protected override GarvaFen.ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }

    /// <summary>
    /// Subscribes only while shown; every registration here must have a matching unregister in
    /// _onHideWnd or hidden windows keep receiving callbacks.
    /// </summary>
    protected override void _onShowWnd()
    {
        //注册消息
        WinMsg.RegisterMsg(WinMsgType.CARD_ATLAS_CHIP_CHG, _onCardChipChanged);
        // Refresh after registering so no change arriving between the two is missed.
        _refreshWindow();
    }

    protected override void _onHideWnd()
    {
        //反注册消息
        WinMsg.UnregisterMsg(WinMsgType.CARD_ATLAS_CHIP_CHG, _onCardChipChanged);
    }

    /// <summary>
    /// Reset only clears badge state and the unlock list; the badge wrappers themselves survive
    /// until _onDiscard.
    /// </summary>
    protected override void _onReset()
    {
        if (_m_wCardCanUpgradeRedTipWnd != null)
        {
            _m_wCardCanUpgradeRedTipWnd.resetWnd();
        }

        if (_m_wCardNewUnlockRedTipWnd != null)
        {
            _m_wCardNewUnlockRedTipWnd.resetWnd();
        }

        if (_m_wShopTipWnd != null)
        {
            _m_wShopTipWnd.resetWnd();
        }

        if (_m_wGuildRedTipWnd != null)
        {
            _m_wGuildRedTipWnd.resetWnd();
        }

        if (_m_wBackpackRedTipWnd != null)
        {
            _m_wBackpackRedTipWnd.resetWnd();
        }

        if (_m_wEpigraphRedTipWnd != null)
        {
            _m_wEpigraphRedTipWnd.resetWnd();
        }

        if (_m_wAchievementTipWnd != null)
        {
            _m_wAchievementTipWnd.resetWnd();
        }

        if (_m_lUnlockList != null)
        {
            _m_lUnlockList.Clear();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wCardCanUpgradeRedTipWnd != null)
        {
            _m_wCardCanUpgradeRedTipWnd.discard();
        }

        _m_wCardCanUpgradeRedTipWnd = null;

        if (_m_wCardNewUnlockRedTipWnd != null)
        {
            _m_wCardNewUnlockRedTipWnd.discard();
        }

        _m_wCardNewUnlockRedTipWnd = null;

        if (_m_wShopTipWnd != null)
        {
            _m_wShopTipWnd.discard();
        }

        _m_wShopTipWnd = null;

        if (_m_wGuildRedTipWnd != null)
        {
            _m_wGuildRedTipWnd.discard();
        }

        _m_wGuildRedTipWnd = null;

        if (_m_wBackpackRedTipWnd != null)
        {
            _m_wBackpackRedTipWnd.discard();
        }

        _m_wBackpackRedTipWnd = null;

        if (_m_wEpigraphRedTipWnd != null)
        {
            _m_wEpigraphRedTipWnd.discard();
        }

        _m_wEpigraphRedTipWnd = null;

        if (_m_wAchievementTipWnd != null)
        {
            _m_wAchievementTipWnd.discard();
        }

        _m_wAchievementTipWnd = null;

        if (_m_lUnlockList != null)
        {
            _m_lUnlockList.Clear();
        }
        _m_lUnlockList = null;
    }

    /// <summary>
    /// Runs once the prefab is loaded; wnd is null if loading failed, so nothing is bound.
    /// </summary>
    protected override void _onWndInitDone()
    {
        if (wnd == null)
        {
            return;
        }

        wnd.btnCardAtlas.combineBtnClick(_onClickCardAtlas);

        wnd.shopBtn.combineBtnClick(_onClickShopBtn);

        //直播观战
        wnd.wonderfulVideoBtn.combineBtnClick(_onLiveBtnClick);

        //公会按钮
        wnd.btnGuild.combineBtnClick(_onGuildBtnClick);


        //宝箱商店
        wnd.btnBoxShop.combineBtnClick(_onClickBoxShopBtn);


        //成长按钮
        wnd.btnAchievement.combineBtnClick(_onClickAchievement);


        //背包入口
        wnd.btnBackpack.combineBtnClick(_onBagBtnClick);


        // A badge wrapper is created only when its mono exists in the prefab, so every later use
        // must null-check the field.
        if (wnd.monoAtlasCanUpgradeRedTip != null)
        {
            _m_wCardCanUpgradeRedTipWnd = new WCGGGUIWndCommonRedTip(wnd.monoAtlasCanUpgradeRedTip);
        }

        if (wnd.monoAtlasNewUnlockRedTip != null)
        {
            _m_wCardNewUnlockRedTipWnd = new WCGGGUIWndCommonRedTip(wnd.monoAtlasNewUnlockRedTip);
        }

        if (wnd.monoShopRedTip != null)
        {
            _m_wShopTipWnd = new WCGGGUIWndCommonRedTip(wnd.monoShopRedTip);
        }

        if (wnd.monoGuildRedTip != null)
        {
            _m_wGuildRedTipWnd = new WCGGGUIWndCommonRedTip(wnd.monoGuildRedTip);
        }

        if (wnd.monoBackpackRedTip != null)
        {
            _m_wBackpackRedTipWnd = new WCGGGUIWndCommonRedTip(wnd.monoBackpackRedTip);
        }

        if (wnd.monoEpigraphRedTip != null)
        {
            _m_wEpigraphRedTipWnd = new WCGGGUIWndCommonRedTip(wnd.monoEpigraphRedTip);
        }

        if (wnd.monoAchievementRedTip != null)
        {
            _m_wAchievementTipWnd = new WCGGGUIWndCommonRedTip(wnd.monoAchievementRedTip);
        }

        // The list is always created, even empty, so reset and discard can clear it without a null
        // prefab list.
        _m_lUnlockList = new List<WCGGGUIWndBaseUnlockFunction>();
        if (wnd.unlockItemList != null)
        {
            for (int i = 0; i < wnd.unlockItemList.Count; ++i)
            {
                _m_lUnlockList.Add(new WCGGGUIWndBaseUnlockFunction(wnd.unlockItemList[i]));
            }
        }
    }

    private void _refreshWindow()
    {
        //卡册红点
        _showAtlasRedTip();

        //商城
        _showShopRedTip();

        //背包
        _showBackpackRedTip();

        //公会
        _showGuildRedTip();

        //铭文
        _showEpigraphRedTip();

        //宝箱
        _showBoxShopRedTip();

        //成长按钮
        _showAchievementRedTip();
    }

    //卡册红点展示
    private void _showAtlasRedTip()
    {
        // The two atlas badges are mutually exclusive: new-unlock wins, and the upgrade badge is
        // shown only when no new card is unlocked.
        _showCardNewUnlockRedTip((bool show) =>
        {
            _showCardCanUpgradeRedTip(show);
        });
    }

    //卡册新卡显示
    private void _showCardNewUnlockRedTip(System.Action<bool> _action)
    {
        // Without a new-unlock badge in the prefab, the upgrade badge falls back to the plain
        // upgrade check.
        if (_m_wCardNewUnlockRedTipWnd == null)
        {
            if (_action != null)
            {
                _action.Invoke(WCGSingleton<WCGCardInfoMgr>.instance.checkHasCardCanUpdate());
            }
            return;
        }

        bool b = WCGSingleton<WCGCardInfoMgr>.instance.checkHasNewCardUnlock();

        _m_wCardNewUnlockRedTipWnd.showRedTipNum(b ? 1 : 0);

        if (_action != null)
        {
            // Passing false when b is true hides the upgrade badge, so at most one atlas badge is
            // lit at a time.
            _action.Invoke(b ? false : WCGSingleton<WCGCardInfoMgr>.instance.checkHasCardCanUpdate());
        }
    }

    //卡册可升级显示
    private void _showCardCanUpgradeRedTip(bool _show)
    {
        if (_m_wCardCanUpgradeRedTipWnd == null)
        {
            return;
        }
        _m_wCardCanUpgradeRedTipWnd.showRedTipNum(_show ? 1 : 0);
    }

    private void _showShopRedTip()
    {
        if (_m_wShopTipWnd == null)
        {
            return;
        }

        // Counts one per shop with a flashing icon, so the badge shows 0, 1 or 2; for example both
        // daily and gem shops flashing gives 2.
        int iTipNum = 0;
        if (WCGSingleton<WCGDailyShopMgr>.instance.IsHaveFlashIcon)
        {
            ++iTipNum;
        }
        if (WCGSingleton<WCGGemShopMgr>.instance.IsHaveFlashIcon)
        {
            ++iTipNum;
        }

        _m_wShopTipWnd.showRedTipNum(iTipNum);
    }

    private void _showBackpackRedTip()
    {
        if (_m_wBackpackRedTipWnd != null)
        {
            _m_wBackpackRedTipWnd.showRedTipNum(WCGSingleton<WCGBagRedTipMgr>.instance.getBagRedTipNum());
        }
    }

    private void _showGuildRedTip()
    {
        if (_m_wGuildRedTipWnd != null)
        {
            _m_wGuildRedTipWnd.showRedTipNum(WCGSingleton<WCGGuildMgr>.instance.getRedTipNum());
        }
    }

    //铭文红点显示
    private void _showEpigraphRedTip()
    {
    }

    //宝箱显示
    private void _showBoxShopRedTip()
    {
    }

    //显示成长红点
    private void _showAchievementRedTip()
    {
        if (_m_wAchievementTipWnd != null)
        {
            // The growth badge sums two sources, for example 2 growth-progress tips plus 3
            // achievement tips shows 5.
            _m_wAchievementTipWnd.showRedTipNum(WCGSingleton<WCGGrowUpProgressMgr>.instance.GetRedTipNum() + WCGSingleton<WCGAchieveMgr>.instance.getAchievementRedTipNum());
        }
    }

    //卡片图鉴按钮点击响应函数
    private void _onClickCardAtlas(GameObject _go)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueMainReuseNode(EWCGUIViewType.CARD_ATLAS));
    }

    //商店按钮点击响应函数
    private void _onClickShopBtn(GameObject _go)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueMainReuseNode(EWCGUIViewType.SHOP_DAILY));
    }


    //直播的响应
    private void _onLiveBtnClick(GameObject _go)
    {
        // Battle record is the only left-bar entry gated by the main stage; the other buttons
        // queue their view unconditionally.
        if (!_checkClickEnable(EWCGUIViewType.BATTLE_RECORD))
        {
            return;
        }

        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueMainReuseNode(EWCGUIViewType.BATTLE_RECORD));
    }


    //公会按钮响应
    private void _onGuildBtnClick(GameObject _go)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueMainReuseNode(EWCGUIViewType.GUILD));
    }

    //宝箱商店
    private void _onClickBoxShopBtn(GameObject _go)
    {
    }

    //成长按钮
    private void _onClickAchievement(GameObject _go)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueMainReuseNode(EWCGUIViewType.GROW_UP));
    }


    private void _onBagBtnClick(GameObject _go)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueMainReuseNode(EWCGUIViewType.BAG));
    }

    private bool _checkClickEnable(EWCGUIViewType _wndType)
    {
        return WCGGStageMain.instance.judgeViewEnterEnable(_wndType);
    }

    //卡片碎片数量改变
    private void _onCardChipChanged(params object[] objs)
    {
        _showAtlasRedTip();
    }

    /// <summary>
    /// The screen rect of the entry of _lockFuncType, for the tutorial to highlight; false with no such entry.
    /// </summary>
    public bool getUIRectWithLockFuncType(EWCGLockFuncType _lockFuncType, out Rect _rect)
    {
        WCGGGUIWndBaseUnlockFunction item = null == _m_lUnlockList ? null : _m_lUnlockList.Find(x => null != x && x.UnlockFuncType == _lockFuncType);
        return _AWCGTutorialNoticeRectDealer.getUIRect(null == item ? null : item.getGameObj(), out _rect);
    }
}
