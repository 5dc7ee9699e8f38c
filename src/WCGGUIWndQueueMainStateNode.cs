/// <summary>
/// A singleton main-stage node whose enter hands the choice of stage to enterStageByPlayerState. It
/// reports no roll-back, no auto-remove and no entering of the last node, which matches the root
/// node's flags, but it is not marked as root. Its parent is the root node.
/// </summary>
public class WCGGUIWndQueueMainStateNode : WCGUIQueueBaseNode
{
    /// <summary>
    /// The initializer calls the instance getter while the field is still null, so the getter
    /// builds the object.
    /// </summary>
    private static WCGGUIWndQueueMainStateNode _g_instance = WCGGUIWndQueueMainStateNode.instance;
    
    public WCGGUIWndQueueMainStateNode() : base(EWCGUIQueueStageType.MAIN,EWCGUIQueueNodeType.MAIN)
    {
    }
    
    public static WCGGUIWndQueueMainStateNode instance
    {
        get
        {
            if (WCGGUIWndQueueMainStateNode._g_instance == null)
            {
                WCGGUIWndQueueMainStateNode._g_instance = new WCGGUIWndQueueMainStateNode();
            }
            return WCGGUIWndQueueMainStateNode._g_instance;
        }
    }
    
    public override bool IsCanRollBackQuit
    {
        get
        {
            return false;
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
        WCGGStageMain.instance.enterStageByPlayerState();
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
        // Returns the root singleton, not this node, so the chain ends at the root.
        return WCGGUIWndQueueMainNode.instance;
    }
}
