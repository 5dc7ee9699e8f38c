/*
 * A common empty stage that clears the main camera's fog on entry. It reports itself initialised
 * on the next frame through a queued task. One instance is created by the static field, and
 * because the constructor is protected, outside code reaches the stage only through instance.
 */
using GarvaFen;
/// <summary>
/// 公共阶段：空场景
/// </summary>

public class WCGPStageEmpty : _AALBasicGameStage
{
    //构造
    protected WCGPStageEmpty()
        : base()
    {

    }

    //--------------------------------------------------
    //stage管理函数
    //--------------------------------------------------
    //进入stage
    protected override void _onEnterStage()
    {
        WCGSingleton<WCGGame>.instance.mainCamera.closeFog();
        // Deferring setStageInited by a frame means initialisation never completes within the same
        // call that entered the stage.
        ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(setStageInited));
    }

    //退出stage
    protected override void _onQuitStage()
    {

    }


    //--------------------------------------------------
    //静态成员
    private static WCGPStageEmpty _g_instance = new WCGPStageEmpty();
    //--------------------------------------------------
    //静态变量
    //--------------------------------------------------
    //instance access...
    static public WCGPStageEmpty instance
    {
        get
        {
            // The instance is rebuilt only if the static field has been set to null.
            if (_g_instance == null)
                _g_instance = new WCGPStageEmpty();
            return _g_instance;
        }
    }
}
