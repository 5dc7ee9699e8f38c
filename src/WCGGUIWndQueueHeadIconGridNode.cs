/*
 * Addition queue node with no stage or view type for the change-head window in player details.
 * EnterNode shows that window and QuitNode hides it. The flags allow rollback quit and auto
 * removal without re-entering the previous node.
 */
using UnityEngine;

public class WCGGUIWndQueueHeadIconGridNode : WCGUIQueueBaseNode
{
	public WCGGUIWndQueueHeadIconGridNode()
		:	
		base(EWCGUIQueueStageType.NONE,
			 EWCGUIQueueNodeType.ADDITION)
    {
    }

    public override bool    IsCanRollBackQuit
    {
		get { return true;	}
    }

    public override bool    NeedAutoRemove
    {
		get { return true;	}
    }

	public override bool NeedEnterLastNode
	{
		get { return false; }
	}

	public override bool    isEnable
	{
		get { return true; }
	}

	public override void EnterNode()
	{
		WCGGGUIWndPlayerDetails.instance.showChangeHeadWnd();
	}

	public override void QuitNode()
	{
		WCGGGUIWndPlayerDetails.instance.hideChangeHeadWnd();
	}

	public override void onRollBackQuit()
	{}

	public override void onCloseQuit()
	{}

	public override WCGUIQueueBaseNode makeParentNode()
	{
		return WCGGUIWndQueueMainNode.instance;
	}
}
