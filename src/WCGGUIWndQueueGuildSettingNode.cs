/*
 * Addition queue node for the guild settings window, tagged with the GUILD_SETTING view type.
 * EnterNode switches the guild addition scene to SETTING, and QuitNode switches it to NONE through
 * the same enterScene method. The flags allow rollback quit and auto removal but not re-entering
 * the previous node.
 */
using UnityEngine;

/// <summary>
/// 公会设定界面节点
/// </summary>
public class WCGGUIWndQueueGuildSettingNode : WCGUIQueueBaseNode
{
	public WCGGUIWndQueueGuildSettingNode()
		:	
        base(EWCGUIQueueStageType.NONE,
             EWCGUIQueueNodeType.ADDITION,
             EWCGUIQueueUIViewType.GUILD_SETTING)
	{}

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
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneGuildAddition>.instance.enterScene(EWCGGuildInfoAddWnd.SETTING);
	}

	public override void QuitNode()
	{
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneGuildAddition>.instance.enterScene(EWCGGuildInfoAddWnd.NONE);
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
