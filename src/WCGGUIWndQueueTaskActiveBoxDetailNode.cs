/// <summary>
/// Addition node for a task activity box's detail. Enter shows the box detail singleton and fills
/// it with the stored box; quit hides that window. It allows roll-back and auto-removes; its parent
/// is the root node.
/// </summary>
public class WCGGUIWndQueueTaskActiveBoxDetailNode : WCGUIQueueBaseNode
{
    private WCGTaskBox _m_tbBox;
    
    public WCGGUIWndQueueTaskActiveBoxDetailNode(WCGTaskBox _box) : base(EWCGUIQueueStageType.NONE,EWCGUIQueueNodeType.ADDITION)
    {
        this._m_tbBox = _box;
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
        // The window is shown before setBoxDetail, so the box data is applied to a window that is
        // already visible.
        WCGGGUIWndBoxDetail.instance.showWnd();
        WCGGGUIWndBoxDetail.instance.setBoxDetail(this._m_tbBox);
    }
    
    public override void QuitNode()
    {
        WCGGGUIWndBoxDetail.instance.hideWnd();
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
