//==============================================================================
//游戏阶段：开局准备
//==============================================================================

public class WCGGStagePrepareQualifying : _AWCGGStagePrepare
{
    /// <summary>
    /// 确认状态
    /// </summary>
    private EWCGComfirmingStateType _m_eState;
    
    /// <summary>
    /// The instance is rebuilt only if the static field is null, since the field initializer
    /// normally creates it first. The constructor is public, so other instances can exist apart
    /// from this one.
    /// </summary>
    public static WCGGStagePrepareQualifying instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGStagePrepareQualifying();
            }
            return _g_instance;
        }
    }
    private static WCGGStagePrepareQualifying _g_instance = new WCGGStagePrepareQualifying();

    //构造
    public WCGGStagePrepareQualifying()
        : base()
    {
        _m_eState = EWCGComfirmingStateType.NONE;
    }
    /// <summary>
    /// The state is stored before entering because _onEnterStage reads it to reset the
    /// match-confirmed scene.
    /// </summary>
    public void enterStage(EWCGComfirmingStateType _state)
    {
        _m_eState = _state;
        enterStage();
    }
    //--------------------------------------------------
    //stage管理函数
    //--------------------------------------------------
    //进入stage
    protected override void _onEnterStage()
    {
        //重置组队状态
        _ATWCGBasicUIScene<WCGGUISceneMatchConfirmed>.instance.reSetComfirmingState(_m_eState);
        //添加队列
        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUISceneQueueMatchConfirmedNode());

        // The stage is marked initialised only when the match-confirmed scene runs this delegate,
        // not at the moment of entry.
        _ATWCGBasicUIScene<WCGGUISceneMatchConfirmed>.instance.regInitDelegate(setStageInited);
    }
    //退出stage
    protected override void _onQuitStage()
    {

    }


    /// <summary>
    /// Nothing runs per tick or on timer checks in this stage.
    /// </summary>
    public override void onTick()
    {

    }

    public override void onTimerCheck()
    {

    }

}
