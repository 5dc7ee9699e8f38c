/*
 * Addition queue node for the guild application window, tagged with the GUILD_APP view type.
 * EnterNode switches the guild addition scene to APPLY, and QuitNode switches it back to NONE
 * through the same enterScene call, with no separate hide. The flags allow rollback quit and auto
 * removal but not re-entering the previous node.
 */
using UnityEngine;

public class WCGGUIWndQueueGuildApplyNode : WCGUIQueueBaseNode
{
	public WCGGUIWndQueueGuildApplyNode():
		base( EWCGUIQueueStageType.NONE,
			  EWCGUIQueueNodeType.ADDITION,
			  EWCGUIQueueUIViewType.GUILD_APP )
	{}

	public override bool IsCanRollBackQuit
	{
			get { return true; }
	}
	
	public override bool NeedAutoRemove
	{
			get { return true; }
	}
	
	public override bool NeedEnterLastNode
	{
		get { return false; }
	}
	
	public override bool    isEnable
	{
		get { return true; }
	}	
	
	public override void EnterNode ()
	{
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneGuildAddition>.instance.enterScene(EWCGGuildInfoAddWnd.APPLY);
	}

	public override void QuitNode ()
	{
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneGuildAddition>.instance.enterScene(EWCGGuildInfoAddWnd.NONE);
	}
	
	public override void onRollBackQuit ()
	{}
	
	public override void onCloseQuit ()
	{}
	
	public override WCGUIQueueBaseNode makeParentNode ()
	{
		return WCGGUIWndQueueMainNode.instance;
	}

}
