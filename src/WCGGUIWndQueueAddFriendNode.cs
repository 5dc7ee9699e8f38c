/*
 * Queue node for the add-friend window, with no stage type and the addition node type, returned
 * under the main queue node. EnterNode and QuitNode call the friend addition scene's showAddFriend
 * and hideAddFriend as a pair. The flags allow rollback quit and auto removal but not re-entering
 * the previous node.
 */
using UnityEngine;

/// <summary>
/// 添加好友的附加窗口队列节点
/// </summary>
public class WCGGUIWndQueueAddFriendNode : WCGUIQueueBaseNode
{
	public WCGGUIWndQueueAddFriendNode()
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
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneFriend>.instance.showAddFriend();
	}

	public override void QuitNode()
	{
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneFriend>.instance.hideAddFriend();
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
