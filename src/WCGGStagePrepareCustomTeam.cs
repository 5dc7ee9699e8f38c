//==============================================================================
//游戏阶段：开局准备
//==============================================================================

public class WCGGStagePrepareCustomTeam : _AWCGGStagePrepare
{
    //构造
    public WCGGStagePrepareCustomTeam() : base()
    {

    }

    //--------------------------------------------------
    //stage管理函数
    //--------------------------------------------------
    //进入stage
    protected override void _onEnterStage()
    {
        //设置stage初始化完毕
        setStageInited();
    }
    //退出stage
    protected override void _onQuitStage()
    {

    }

    /// <summary>
    /// The stage marks itself initialised as soon as it is entered, so nothing is left to do per
    /// tick.
    /// </summary>
    public override void onTick()
    {

    }
    /// <summary>
    /// No timer checks are needed either. These bodies only satisfy the abstract base.
    /// </summary>
    public override void onTimerCheck()
    {
    }


}
