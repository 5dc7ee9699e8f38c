/// <summary>
/// Sub node that shows one summon stone's detail. Enter passes the stored state info to the summon
/// stone view singleton, and quit hides that detail again. It allows roll-back and auto-removes;
/// its parent is the root node.
/// </summary>
public class WCGGUIWndQueueSummonStoneDetailNode : WCGUIQueueBaseNode
{
    private SummonStoneStateInfo _m_ssSummonStoneStateInfo;
    
    public WCGGUIWndQueueSummonStoneDetailNode(SummonStoneStateInfo _summonStoneStateInfo) : base(EWCGUIQueueStageType.MAIN,EWCGUIQueueNodeType.SUB)
    {
        this._m_ssSummonStoneStateInfo = _summonStoneStateInfo;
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
        // The stored info is handed over unchecked, so whatever the constructor received reaches
        // ShowStoneDetail.
        WCGGGUIWndSummonStoneView.instance.ShowStoneDetail(this._m_ssSummonStoneStateInfo);
    }
    
    public override void QuitNode()
    {
        // Only the detail part is hidden; the summon stone view itself is left as it is.
        WCGGGUIWndSummonStoneView.instance.HideStoneDetail();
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
