/// <summary>
/// A main-stage node that remembers a view type. On enter it enters the main stage and registers a
/// delegate that switches the main scene to that view. Unlike the root node, it allows roll-back
/// and asks for the last node to be entered; its parent is the root node.
/// </summary>
public class WCGGUIWndQueueMainReuseNode : WCGUIQueueBaseNode
{
    private EWCGUIViewType _m_ViewType;
    
    public WCGGUIWndQueueMainReuseNode(EWCGUIViewType _viewType) : base(EWCGUIQueueStageType.MAIN,EWCGUIQueueNodeType.MAIN,EWCGUIQueueUIViewType.MAIN)
    {
        this._m_ViewType = _viewType;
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
            return false;
        }
    }
    
    public override bool NeedEnterLastNode
    {
        get
        {
            return true;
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
        WCGGStageMain.instance.enterStage();
        WCGGStageMain.instance.regInitDelegate(delegate()
        {
            // The lambda captures this, so _m_ViewType is read when the stage runs the delegate.
            _ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterView(this._m_ViewType);
        });
    }
    
    public override void QuitNode()
    {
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
