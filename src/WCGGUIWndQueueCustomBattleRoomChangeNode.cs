/*
 * Addition queue node for the custom battle room-change scene. EnterNode calls showScene, and
 * QuitNode calls hideScene with a null argument. The flags allow rollback quit and auto removal
 * but not re-entering the previous node.
 */
using UnityEngine;

/// <summary>
/// 自定义龙珠团队换队附加界面队列节点
/// </summary>
public class WCGGUIWndQueueCustomBattleRoomChangeNode : WCGUIQueueBaseNode
{
	public WCGGUIWndQueueCustomBattleRoomChangeNode()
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
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCustomBattleRoomChange>.instance.showScene();
	}

	public override void QuitNode()
	{
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCustomBattleRoomChange>.instance.hideScene( null );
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
