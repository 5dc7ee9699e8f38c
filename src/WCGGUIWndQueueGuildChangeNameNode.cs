/*
 * Addition queue node for the name change window in guild settings, tagged with the
 * GUILD_CHANGE_NAME view type. EnterNode and QuitNode call the guild setting window's show and
 * hide methods for that sub-window. The flags allow rollback quit and auto removal but not
 * re-entering the previous node.
 */
using UnityEngine;

/// <summary>
/// 公会设置更换名字附加界面队列节点
/// </summary>
public class WCGGUIWndQueueGuildChangeNameNode : WCGUIQueueBaseNode
{
	public WCGGUIWndQueueGuildChangeNameNode()
		:	
		base(EWCGUIQueueStageType.NONE,
			 EWCGUIQueueNodeType.ADDITION,
			 EWCGUIQueueUIViewType.GUILD_CHANGE_NAME)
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
		WCGGGUIWndGuildSetting.instance.showGuildChangeNameWnd();
	}

	public override void QuitNode()
	{
		WCGGGUIWndGuildSetting.instance.hideGuildChangeNameWnd();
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
