/// <summary>
/// An addition node tied to a PVE level detail window. Entering it does nothing; quitting it hides
/// that window. It allows roll-back and reports NeedAutoRemove as true; its parent is the root
/// node.
/// </summary>
public class WCGGUIWndQueuePVEFightLevelDetailNode : WCGUIQueueBaseNode
{
    
    private WCGGGUIWndPVEFightLevelDetail _m_wWnd;
    
    public WCGGUIWndQueuePVEFightLevelDetailNode(WCGGGUIWndPVEFightLevelDetail _Wnd) : base(EWCGUIQueueStageType.NONE,EWCGUIQueueNodeType.ADDITION)
    {
        // QuitNode dereferences this without a check, so the window passed in must not be null.
        this._m_wWnd = _Wnd;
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
    }
    
    public override void QuitNode()
    {
        // Hiding is the node's only effect, so the window's visibility follows the node's removal.
        this._m_wWnd.hideWnd();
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
