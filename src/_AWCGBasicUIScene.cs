using System;

/// <summary>
/// 场景类
/// </summary>
public abstract class _AWCGBasicUIScene : GarvaFen._AALBasicScene
{
    public abstract EWCGUISceneType sceneType { get; }

    /// <summary>
    /// 是否需要检查教程
    /// </summary>
    public abstract bool needCheckTutorial { get; }

    /// <summary>
    /// 是否需要扫描一次道具信息
    /// </summary>
    public abstract bool canShowGetItemNotice { get; }

    protected _AWCGBasicUIScene()
        : base(EWCGSceneType.UI_SCENE)
    {
        ;
    }

    public static void quitCurUIScene()
    {
        GarvaFen.ALSceneCore.instance.quitCurScene(EWCGSceneType.UI_SCENE);
    }



    /// <summary>
    /// 当前用户界面场景
    /// </summary>
    public static _AWCGBasicUIScene curWCGUIScene
    {
        // Returns null when the current UI scene is not one of these scenes, including when there
        // is none.
        get
        {
            if (!(GarvaFen.ALSceneCore.instance.getCurScene(EWCGSceneType.UI_SCENE) is _AWCGBasicUIScene))
            {
                return null;
            }

            return GarvaFen.ALSceneCore.instance.getCurScene(EWCGSceneType.UI_SCENE) as _AWCGBasicUIScene;
        }
    }

    /// <summary>
    /// 当前用户界面类型
    /// </summary>
    public static EWCGUISceneType curWCGUISceneType
    {
        // Gives NONE rather than throwing when no scene of this kind is current.
        get
        {
            if (!(GarvaFen.ALSceneCore.instance.getCurScene(EWCGSceneType.UI_SCENE) is _AWCGBasicUIScene))
            {
                return EWCGUISceneType.NONE;
            }

            return (GarvaFen.ALSceneCore.instance.getCurScene(EWCGSceneType.UI_SCENE) as _AWCGBasicUIScene).sceneType;
        }
    }

    /// <summary>
    /// 当前用户界面的显示层次类型: the view of the current UI scene; NONE when none is current.
    /// </summary>
    public static EWCGUIViewType curWCGUIViewType
    {
        get { return null == curWCGUIScene ? EWCGUIViewType.NONE : curWCGUIScene.viewType; }
    }

    /// <summary>
    /// UI场景上的摄像机显示层次类型: the view the scene shows now, set by enterView.
    /// </summary>
    public virtual EWCGUIViewType viewType
    {
        get { return _m_eViewType; }
    }

    /// <summary>
    /// Switches the scene to one of its views; the scene shows that view in _onEnterView.
    /// </summary>
    public void enterView(EWCGUIViewType _viewType)
    {
        _m_eViewType = _viewType;
        _onEnterView(_viewType);
    }

    //! 摄像机层级切换之后的处理。
    protected virtual void _onEnterView(EWCGUIViewType _viewType)
    {
    }

    private EWCGUIViewType _m_eViewType = EWCGUIViewType.DEFAULT;

    protected abstract void _onSceneCheckDone();

    /// <summary>
    /// The item notice is shown only when both the scene and the current game stage allow it.
    /// Either way, _onNoticeCheckDone runs, either after the notice or at once.
    /// </summary>
    public override void setSceneInited()
    {
        base.setSceneInited();

        //只有场景与当前的GameStage都允许显示获得道具提示时才显示
        if (canShowGetItemNotice && GarvaFen.ALGameStageCore.instance.curGameStage is _ATWCGBasicGameStage && (GarvaFen.ALGameStageCore.instance.curGameStage as _ATWCGBasicGameStage).canShowGetItemNotice)
        {
            WCGSingleton<WCGPlayerMgr>.instance.getItemNoticeMgr.showNotice(_onNoticeCheckDone);
        }
        else
        {
            _onNoticeCheckDone();
        }

    }

    protected void _onNoticeCheckDone()
    {
        _onSceneCheckDone();
        // The tutorial message needs both the scene and the current game stage to allow it.
        if (needCheckTutorial && GarvaFen.ALGameStageCore.instance.curGameStage is _ATWCGBasicGameStage && (GarvaFen.ALGameStageCore.instance.curGameStage as _ATWCGBasicGameStage).needCheckTutorial)
        {
            WinMsg.SendMsg(WinMsgType.TRIGGER_TUTORIAL);
        }
    }

    private System.Action _m_dOnBackAction;

    public System.Action onBackDelegate
    {
        get
        {
            return _m_dOnBackAction;
        }
    }

    /// <summary>
    /// A registered back action takes priority; without one, back goes to the main scene's default
    /// view.
    /// </summary>
    public void executeBackAction()
    {
        if (_m_dOnBackAction != null)
        {
            _m_dOnBackAction();
            return;
        }

        _backToMainDefaultView();
    }

    /// <summary>
    /// The default back: the main scene's default view hides the view shown over it (e.g. the left
    /// bar's shop), and the view's queue node goes with it (none is left when the main window
    /// opened it).
    /// </summary>
    protected static void _backToMainDefaultView()
    {
        WCGGUISceneMain.instance.enterScene();
        WCGGUISceneMain.instance.regEnterDelegate(() => WCGGUISceneMain.instance.enterView(EWCGUIViewType.DEFAULT));
        WCGSingleton<WCGGUIQueueMgr>.instance.forceCloseLastNodeByType(typeof(WCGGUIWndQueueMainReuseNode));
    }

    public void regBackAction(System.Action _action)
    {
        if (null == _action)
        {
            return;
        }
        // Registered actions are chained with +=, so registering twice runs both; only
        // unRegBackAction clears them.
        _m_dOnBackAction += _action;
    }

    public void unRegBackAction()
    {
        _m_dOnBackAction = null;
    }
}
