/*
 * Queue node for the guild donation card-selection window, with no stage type and the addition
 * node type. Entering switches the guild addition scene to DONATE_SELECT_CARD, and quitting
 * switches it back to NONE. The flags allow rollback quit and auto removal but not re-entering the
 * previous node.
 */
using UnityEngine;

/// <summary>
/// 公会捐赠卡包选卡神界面节点
/// </summary>
public class WCGGUIQueueDonateSelectCardNode : WCGUIQueueBaseNode
{
	public WCGGUIQueueDonateSelectCardNode()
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
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneGuildAddition>.instance.enterScene( EWCGGuildInfoAddWnd.DONATE_SELECT_CARD );
	}

	public override void QuitNode()
	{
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneGuildAddition>.instance.enterScene( EWCGGuildInfoAddWnd.NONE );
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
