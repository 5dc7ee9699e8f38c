/*
 * Main UI scene. Entering loads all main window objects, and init shows the main window, its three
 * bars and the center tips. Other screens such as shop, team, friends, arenas and bag are
 * additional scenes shown in the main window's place. _onEnterView remembers the requested view,
 * enters the scene if needed, and once inited hides the previous view's scene before showing the
 * new one. _showView and _hideView must map each view type to the same scene. The scene also gates
 * item notices, and after its checks it asks a player whose name starts with '@' to set a name.
 */
using UnityEngine;
using GarvaFen;

public class WCGGUISceneMain
    : _ATWCGBasicUIScene<WCGGUISceneMain>
{
    private EWCGMainSceneViewType _m_eViewType;
    // override
    public WCGGUISceneMain()
    {

    }

    protected override void _onEnterScene()
    {
        // setSceneInited is passed directly as the load callback, so init runs when the main
        // windows are loaded.
        WCGGGUIMainWndMgr.instance.loadAllObj(setSceneInited);
    }
    protected override void _onSceneInited()
    {
        WCGGGUIWndMain.instance.showWnd();
        _showMainBars(true);
        WCGGGUIWndCenterTips.instance.showWnd();
    }
    protected override void _onQuitScene()
    {
        // The main window, its bars and the view shown in the main window's place are hidden here.
        WCGGGUIWndMain.instance.hideWnd();
        _showMainBars(false);
        // An empty callback is passed because _hideView invokes it directly for views without a
        // scene (DEFAULT, EMPTY), where a null delegate would throw.
        _hideView(_m_eShowingView, delegate () { });
    }

    /// <summary>
    /// Opens the card detail (card info state) over the main scene.
    /// </summary>
    public void enterCardDetail(WCGCardInfo _cardInfo)
    {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardInfo>.instance.enterNewState(new WCGGGUIAddSceneCardInfo.CardInfoState(_cardInfo));
    }

    /// <summary>
    /// Returns to the default layout: main window and bars shown, email window hidden. It does not
    /// hide any view scene itself; _onEnterView does that before calling here.
    /// </summary>
    public void enterDefaultView()
    { 
        _m_eViewType = EWCGMainSceneViewType.DEFAULT;
        _refreshView();
    }
    protected void _refreshView()
    {
        WCGGGUIWndMain.instance.showWnd();
        _showMainBars(true);
        WCGGGUIWndEmail.instance.hideWnd();
    }

    /// <summary>
    /// Shows one view of the main scene once the scene is inited: the scene of the view shown
    /// before hides first, then the new view's scene shows. DEFAULT shows the main window, EMPTY
    /// shows nothing, and any other view hides the main window under its own scene.
    /// </summary>
    protected override void _onEnterView(EWCGUIViewType _viewType)
    {
        // The previous view is kept in a local because the field is overwritten next and the init
        // delegate may run later. Each call therefore hides exactly the view that was showing when
        // it was made.
        EWCGUIViewType lastView = _m_eShowingView;
        _m_eShowingView = _viewType;
        if (!isEntered)
        {
            // Entering starts here only when needed; the hide and show wait for init either way.
            enterScene();
        }
        regInitDelegate(delegate ()
        {
            // Chained so the new view shows only once the old view's hide callback fires. From
            // SHOP_GEM to TEAM, the shop scene hides, then the main window and bars are hidden and
            // the team editor shows. From TEAM to DEFAULT, the team editor hides, then
            // enterDefaultView restores the main window.
            _hideView(lastView, delegate () { _showView(_viewType); });
        });
    }

    /// <summary>
    /// Starts at DEFAULT, which _hideView treats as having no scene, so the first view change calls
    /// straight through to _showView.
    /// </summary>
    private EWCGUIViewType _m_eShowingView = EWCGUIViewType.DEFAULT;

    private void _showView(EWCGUIViewType _viewType)
    {
        if (_viewType == EWCGUIViewType.DEFAULT)
        {
            // DEFAULT is handled apart from the switch because it restores the main window instead
            // of covering it.
            enterDefaultView();
            return;
        }
        // Every other type, including EMPTY and types with no case below, leaves the main window
        // and bars hidden.
        WCGGGUIWndMain.instance.hideWnd();
        _showMainBars(false);
        switch (_viewType)
        {
            // Several types share one scene and differ only in the tab passed. LIVE and
            // BATTLE_RECORD use the live scene, the four shop types use the shop scene, and
            // ACHIEVEMENT and GROW_UP use the achievement scene, which then picks its panel.
            case EWCGUIViewType.TEAM_MEMBER: WCGGGUIAddSceneTeamMember.instance.showScene(); break;
            case EWCGUIViewType.CUSTON_BATTLE_VIEWTYPE_READY: WCGGGUIAddSceneCustomBattleReady.instance.showScene(); break;
            case EWCGUIViewType.CUSTON_BATTLE_VIEWTYPE_ROOM_LIST: WCGGGUIAddSceneCustomBattleRoom.instance.showScene(EWCGCustomBattleRoomTab.JOIN); break;
            case EWCGUIViewType.QUALIFYING: WCGGGUIAddSceneQualifying.instance.showScene(); break;
            case EWCGUIViewType.PVE_BATTLE: WCGGGUIAddScenePVEFight.instance.showScene(); break;
            case EWCGUIViewType.LIVE: WCGGGUIAddSceneLive.instance.showScene(EWCGWonderfulTab.LIVE); break;
            case EWCGUIViewType.BATTLE_RECORD: WCGGGUIAddSceneLive.instance.showScene(EWCGWonderfulTab.BATTLE_RECORD); break;
            case EWCGUIViewType.SHOP_DAILY: WCGGGUIAddSceneShop.instance.showScene(EWCGShopType.DAILY); break;
            case EWCGUIViewType.SHOP_GEM: WCGGGUIAddSceneShop.instance.showScene(EWCGShopType.GEM); break;
            case EWCGUIViewType.SHOP_SUMMON: WCGGGUIAddSceneShop.instance.showScene(EWCGShopType.SUMMON); break;
            case EWCGUIViewType.SHOP_RECHARGE: WCGGGUIAddSceneShop.instance.showScene(EWCGShopType.RECHARGE); break;
            case EWCGUIViewType.SHOP_GIFT: WCGGGUIAddSceneBoxShop.instance.showScene(); break;
            case EWCGUIViewType.SHOP_GUIDE: WCGGGUIAddSceneDummyShop.instance.showScene(EWCGShopType.GUIDE); break;
            case EWCGUIViewType.TEAM: WCGGGUIAddSceneTeamEditor.instance.showScene(); break;
            case EWCGUIViewType.FRIEND: WCGGGUIAddSceneFriend.instance.showScene(); break;
            case EWCGUIViewType.CARD_ATLAS: WCGGGUIAddSceneCardAtlas.instance.showScene(); break;
            case EWCGUIViewType.TASK: WCGGGUIAddSceneDailyTask.instance.showScene(); break;
            case EWCGUIViewType.EMAIL: WCGGGUIAddSceneEmail.instance.showScene(); break;
            case EWCGUIViewType.EQUITABLE_ARENA: WCGGGUIAddSceneEquitableArena.instance.showScene(); break;
            case EWCGUIViewType.ACTIVITY: WCGGGUIAddSceneActivity.instance.showScene(); break;
            case EWCGUIViewType.ARENA_FIGHT: WCGGGUIAddSceneArenaFight.instance.showScene(); break;
            case EWCGUIViewType.ACHIEVEMENT: WCGGGUIAddSceneAchieveAndGrowUp.instance.showScene(); WCGGGUIAddSceneAchieveAndGrowUp.instance.showAchieve(); break;
            case EWCGUIViewType.GROW_UP: WCGGGUIAddSceneAchieveAndGrowUp.instance.showScene(); WCGGGUIAddSceneAchieveAndGrowUp.instance.showGrowUp(); break;
            case EWCGUIViewType.BAG: WCGGGUIAddSceneBag.instance.showScene(); break;
            case EWCGUIViewType.SETTINGS: WCGGGUIAddSceneSettings.instance.showScene(); break;
            case EWCGUIViewType.GUILD: WCGGGUIAddSceneGuild.instance.showScene(); break;
        }
    }

    /// <summary>
    /// The top, left and right bars of the main view (resources, menus, tasks) go with the main
    /// window.
    /// </summary>
    private void _showMainBars(bool _isShow)
    {
        if (_isShow)
        {
            WCGGGUIWndMainTopBar.instance.showWnd();
            WCGGGUIWndMainLeftBar.instance.showWnd();
            WCGGGUIWndMainRightBar.instance.showWnd();
        }
        else
        {
            WCGGGUIWndMainTopBar.instance.hideWnd();
            WCGGGUIWndMainLeftBar.instance.hideWnd();
            WCGGGUIWndMainRightBar.instance.hideWnd();
        }
    }

    /// <summary>
    /// Counterpart of _showView. Types sharing a scene fall through to one hideScene call, which
    /// receives the callback, and types with no scene invoke the callback at once.
    /// </summary>
    private void _hideView(EWCGUIViewType _viewType, System.Action _delegate)
    {
        switch (_viewType)
        {
            case EWCGUIViewType.TEAM_MEMBER: WCGGGUIAddSceneTeamMember.instance.hideScene(_delegate); break;
            case EWCGUIViewType.CUSTON_BATTLE_VIEWTYPE_READY: WCGGGUIAddSceneCustomBattleReady.instance.hideScene(_delegate); break;
            case EWCGUIViewType.CUSTON_BATTLE_VIEWTYPE_ROOM_LIST: WCGGGUIAddSceneCustomBattleRoom.instance.hideScene(_delegate); break;
            case EWCGUIViewType.QUALIFYING: WCGGGUIAddSceneQualifying.instance.hideScene(_delegate); break;
            case EWCGUIViewType.PVE_BATTLE: WCGGGUIAddScenePVEFight.instance.hideScene(_delegate); break;
            case EWCGUIViewType.LIVE:
            case EWCGUIViewType.BATTLE_RECORD: WCGGGUIAddSceneLive.instance.hideScene(_delegate); break;
            case EWCGUIViewType.SHOP_DAILY:
            case EWCGUIViewType.SHOP_GEM:
            case EWCGUIViewType.SHOP_SUMMON:
            case EWCGUIViewType.SHOP_RECHARGE: WCGGGUIAddSceneShop.instance.hideScene(_delegate); break;
            case EWCGUIViewType.SHOP_GIFT: WCGGGUIAddSceneBoxShop.instance.hideScene(_delegate); break;
            case EWCGUIViewType.SHOP_GUIDE: WCGGGUIAddSceneDummyShop.instance.hideScene(_delegate); break;
            case EWCGUIViewType.TEAM: WCGGGUIAddSceneTeamEditor.instance.hideScene(_delegate); break;
            case EWCGUIViewType.FRIEND: WCGGGUIAddSceneFriend.instance.hideScene(_delegate); break;
            case EWCGUIViewType.CARD_ATLAS: WCGGGUIAddSceneCardAtlas.instance.hideScene(_delegate); break;
            case EWCGUIViewType.TASK: WCGGGUIAddSceneDailyTask.instance.hideScene(_delegate); break;
            case EWCGUIViewType.EMAIL: WCGGGUIAddSceneEmail.instance.hideScene(_delegate); break;
            case EWCGUIViewType.EQUITABLE_ARENA: WCGGGUIAddSceneEquitableArena.instance.hideScene(_delegate); break;
            case EWCGUIViewType.ACTIVITY: WCGGGUIAddSceneActivity.instance.hideScene(_delegate); break;
            case EWCGUIViewType.ARENA_FIGHT: WCGGGUIAddSceneArenaFight.instance.hideScene(_delegate); break;
            case EWCGUIViewType.ACHIEVEMENT:
            case EWCGUIViewType.GROW_UP: WCGGGUIAddSceneAchieveAndGrowUp.instance.hideScene(_delegate); break;
            case EWCGUIViewType.BAG: WCGGGUIAddSceneBag.instance.hideScene(_delegate); break;
            case EWCGUIViewType.SETTINGS: WCGGGUIAddSceneSettings.instance.hideScene(_delegate); break;
            case EWCGUIViewType.GUILD: WCGGGUIAddSceneGuild.instance.hideScene(_delegate); break;
            default: _delegate(); break;
        }
    }

    public override EWCGUISceneType sceneType
    {
        get
        {
            return EWCGUISceneType.MAIN;
        }
    }

    public override bool needCheckTutorial
    {
        get 
        {
            return true;
        }
    }
    /// <summary>
    /// False while an animation holds item notices back; the held notices show when it is set again.
    /// </summary>
    private bool _m_bCanShowGetItemNotice = true;

    public override bool canShowGetItemNotice
    {
        get
        {
            return _m_bCanShowGetItemNotice;
        }
    }

    public void setCanNotShowItemNotice()
    {
        _m_bCanShowGetItemNotice = false;
    }

    /// <summary>
    /// Reopens item notices. Only if the scene is already inited does it ask the notice manager to
    /// show what is waiting; before init, nothing is shown here.
    /// </summary>
    public void setNeedShowItemNotice()
    {
        _m_bCanShowGetItemNotice = true;
        if (isInited)
        {
            WCGSingleton<WCGPlayerMgr>.instance.getItemNoticeMgr.showNotice(null);
        }
    }

    protected override void _onSceneCheckDone()
    {
        // Checks that the name starts with '@'. "@p1" gives index 0 and opens the set-name
        // additional scene. "p@1" gives 1, and an empty name or one without '@' gives -1; neither
        // opens anything.
        if (WCGSingleton<WCGPlayerMgr>.instance.playerInfo.PlayerName.IndexOf('@') == 0)
        {
            _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneSetPlayerName>.instance.enterScene();
        }
    }
}
