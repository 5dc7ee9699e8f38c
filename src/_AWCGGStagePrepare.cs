//==============================================================================
//游戏阶段：开局准备
//==============================================================================

abstract public class _AWCGGStagePrepare : _ATWCGBasicGameStage
{
    //stage类型
    public override EWCGUIStageType stageType
    {
        // Every prepare stage reports the PREPARE type, whatever the subclass.
        get
        {
            return EWCGUIStageType.PREPARE;
        }
    }

    /// <summary>
    /// Tutorial checks are switched off for the whole prepare phase.
    /// </summary>
    public override bool needCheckTutorial
    {
        get { return false; }
    }

    /// <summary>
    /// Item-obtained notices are suppressed while preparing.
    /// </summary>
    public override bool canShowGetItemNotice { get { return false; } }

    //构造
    protected _AWCGGStagePrepare()
        : base()
    {

    }
    //--------------------------------------------------
    //stage管理函数
    //--------------------------------------------------

    abstract public void onTick();

    /// <summary>
    /// Subclasses must supply both onTick and onTimerCheck; the custom-team and qualifying stages
    /// leave both empty.
    /// </summary>
    abstract public void onTimerCheck();

}
