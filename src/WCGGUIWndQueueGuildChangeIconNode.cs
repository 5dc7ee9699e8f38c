/*
 * Addition queue node for the icon change window in guild settings, tagged with the
 * GUILD_CHANGE_ICON view type. EnterNode and QuitNode call the guild setting window's show and
 * hide methods for that sub-window. The flags allow rollback quit and auto removal but not
 * re-entering the previous node.
 */
using UnityEngine;

/// <summary>
/// 公会设置更换icon附加界面队列节点
/// </summary>
public class WCGGUIWndQueueGuildChangeIconNode : WCGUIQueueBaseNode
{
	public WCGGUIWndQueueGuildChangeIconNode()
		:	
		base(EWCGUIQueueStageType.NONE,
			 EWCGUIQueueNodeType.ADDITION,
			 EWCGUIQueueUIViewType.GUILD_CHANGE_ICON)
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
		WCGGGUIWndGuildSetting.instance.showGuildChangeIconWnd();
	}

	public override void QuitNode()
	{
		WCGGGUIWndGuildSetting.instance.hideGuildChangeIconWnd();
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
