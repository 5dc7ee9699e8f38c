/*
 * Addition node for the daily task replace-times check. It keeps a times-price value and two
 * button callbacks. Enter asks the daily-task addition scene to show the check panel and passes a
 * delegate that fills the panel with those three values. Quit hides the panel. It allows roll-back
 * and auto-removes; its parent is the root node.
 */
using System;

public class WCGGUIWndQueueTaskReplaceTimeCheckNode : WCGUIQueueBaseNode
{
    private WCGTimesPrice _m_tpTimesPrice;
    
    /// <summary>
    /// Stored unchanged and handed to the panel as its left-button handler; the node never calls it
    /// itself.
    /// </summary>
    private Action _m_dClickLeftBtnDelegate;
    
    /// <summary>
    /// Handed to the panel as the right-button handler; like the left one, it is only passed along.
    /// </summary>
    private Action _m_dClickRightBtnDelegate;
    
    public WCGGUIWndQueueTaskReplaceTimeCheckNode(WCGTimesPrice _timesPrice, Action _clickLeftBtnDelegate, Action _clickRightBtnDelegate) : base(EWCGUIQueueStageType.NONE,EWCGUIQueueNodeType.ADDITION)
    {
        this._m_tpTimesPrice = _timesPrice;
        this._m_dClickLeftBtnDelegate = _clickLeftBtnDelegate;
        this._m_dClickRightBtnDelegate = _clickRightBtnDelegate;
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
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneDailyTask>.instance.showTaskReplaceTimesCheck(delegate
        {
            // The fields are read when the scene runs this delegate, so the panel gets the values
            // given to the constructor.
            WCGGGUIWndTaskReplaceTimesCheck.instance.refreshWindow(this._m_tpTimesPrice, this._m_dClickLeftBtnDelegate, this._m_dClickRightBtnDelegate);
        });
    }
    
    public override void QuitNode()
    {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneDailyTask>.instance.hideTaskReplaceTimesCheck();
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
