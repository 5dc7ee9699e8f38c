/*
 * Addition queue node for the national image replace window used while creating a guild, tagged
 * with the GUILD_NATIONAL_REPLACE view type. EnterNode and QuitNode call the guild create window's
 * show and hide methods for it. The flags allow rollback quit and auto removal but not re-entering
 * the previous node.
 */
using UnityEngine;

/// <summary>
/// 创建公会选择国籍图片附加界面队列节点
/// </summary>
public class WCGGUIWndQueueGuildNationalSelectNode : WCGUIQueueBaseNode
{
    public WCGGUIWndQueueGuildNationalSelectNode()
		:	
		base(EWCGUIQueueStageType.NONE,
			 EWCGUIQueueNodeType.ADDITION,
			 EWCGUIQueueUIViewType.GUILD_NATIONAL_REPLACE)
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
		WCGGGUIWndGuildCreate.instance.showGuildNationalReplaceWnd();
	}

	public override void QuitNode()
	{
		WCGGGUIWndGuildCreate.instance.hideGuildNationalReplaceWnd();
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
