/*
 * Addition node on the main stage that shows the equitable arena challenge confirmation for the
 * arena info given to the constructor. EnterNode and QuitNode act only while the equitable arena
 * addition scene reports itself entered. If that scene is not open, entering shows nothing and
 * quitting hides nothing.
 */
using UnityEngine;

/// <summary>
/// 公平竞技确认是否挑战好友附加界面队列节点
/// </summary>
public class WCGGUIWndQueueEquitableConfirmFightNode: WCGUIQueueBaseNode
{
	private WCGEquitableArenaInfo _m_dInfo;
	
	public WCGGUIWndQueueEquitableConfirmFightNode( WCGEquitableArenaInfo _info )
		:	
		base(EWCGUIQueueStageType.MAIN,
			 EWCGUIQueueNodeType.ADDITION)
    {
		_m_dInfo = _info;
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
		if ( _ATWCGBasicAdditionUIScene< WCGGGUIAddSceneEquitableArena >.instance.isEntered )
		{
			WCGGGUIWndEquitableArena.instance.showBeginChanllengeConfrim(_m_dInfo);
		}
	}
	
	public override void QuitNode()
	{
		if ( _ATWCGBasicAdditionUIScene< WCGGGUIAddSceneEquitableArena >.instance.isEntered )
		{
			WCGGGUIWndEquitableArena.instance.hideBeginChanllengeConfrim();
		}
	}

	public override void onRollBackQuit()
	{}

	public override void onCloseQuit()
	{}

	public override WCGUIQueueBaseNode makeParentNode()
	{
		return WCGGUIWndQueueMainNode.instance;
	}

	/// <summary>
	/// Empty override: refusing escape back triggers no extra action for this node.
	/// </summary>
	public override void onCannotEscBack ()
	{}

}
