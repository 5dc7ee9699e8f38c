/*
 * Addition queue node for the national icon change window in guild settings, tagged with the
 * GUILD_CHANGE_NATIONAL view type. EnterNode and QuitNode call the guild setting window's
 * showGuildChangeNationalIconWnd and hideGuildChangeNationalIconWnd. The flags allow rollback quit
 * and auto removal but not re-entering the previous node.
 */
using UnityEngine;

/// <summary>
/// 公会设置更换国籍图片附加界面队列节点
/// </summary>
public class WCGGUIWndQueueGuildChangeNationalNode : WCGUIQueueBaseNode
{
	public WCGGUIWndQueueGuildChangeNationalNode()
		:	
		base(EWCGUIQueueStageType.NONE,
			 EWCGUIQueueNodeType.ADDITION,
			 EWCGUIQueueUIViewType.GUILD_CHANGE_NATIONAL)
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
		WCGGGUIWndGuildSetting.instance.showGuildChangeNationalIconWnd();
	}

	public override void QuitNode()
	{
		WCGGGUIWndGuildSetting.instance.hideGuildChangeNationalIconWnd();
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
