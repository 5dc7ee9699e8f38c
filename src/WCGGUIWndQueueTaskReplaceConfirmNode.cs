/// <summary>
/// Addition node for confirming a daily task replacement. Enter asks the daily-task addition scene
/// to show the confirm panel and passes a delegate that fills the panel with the source task and
/// its toReplaceTaskId. Quit hides the panel. It allows roll-back and auto-removes; its parent is
/// the root node.
/// </summary>
public class WCGGUIWndQueueTaskReplaceConfirmNode : WCGUIQueueBaseNode
{
    private WCGTaskInfo _m_tiSrcTask;
    
    public WCGGUIWndQueueTaskReplaceConfirmNode(WCGTaskInfo _task) : base(EWCGUIQueueStageType.NONE,EWCGUIQueueNodeType.ADDITION)
    {
        this._m_tiSrcTask = _task;
    }
    
    public override bool IsCanRollBackQuit
    {
        get
        {
            return true;
        }
    }
    
    public override bool NeedAutoRemove
    {
        get
        {
            return true;
        }
    }
    
    public override bool NeedEnterLastNode
    {
        get
        {
            return false;
        }
    }
    
    public override bool isEnable
    {
        get
        {
            return true;
        }
    }
    
    public override void EnterNode()
    {
        // Filling happens inside the delegate given to showTaskReplaceConfirm, not right after the
        // call.
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneDailyTask>.instance.showTaskReplaceConfirm(delegate
        {
            // Both values come from the same task and are read when the delegate runs, so they
            // reflect the task at that moment.
            WCGGGUIWndTaskReplaceConfirm.instance.refreshWindow(this._m_tiSrcTask, this._m_tiSrcTask.toReplaceTaskId);
        });
    }
    
    public override void QuitNode()
    {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneDailyTask>.instance.hideTaskReplaceConfirm();
    }
    
    public override void onRollBackQuit()
    {
    }
    
    public override void onCloseQuit()
    {
    }
    
    public override WCGUIQueueBaseNode makeParentNode()
    {
        return WCGGUIWndQueueMainNode.instance;
    }
}
