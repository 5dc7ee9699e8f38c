/*
 * Addition queue node for the guild donation log, tagged with the GUILD_DONAT_LOG view type.
 * EnterNode switches the guild addition scene to DONATE_LOG and registers an init delegate that
 * refreshes the log window. QuitNode switches the scene back to NONE.
 */
using UnityEngine;

/// <summary>
/// 公会捐赠日志界面节点
/// </summary>
public class WCGGUIWndQueueGuildDonateLogNode : WCGUIQueueBaseNode
{
	public WCGGUIWndQueueGuildDonateLogNode()
		:	
		base(EWCGUIQueueStageType.NONE,
			 EWCGUIQueueNodeType.ADDITION,
			 EWCGUIQueueUIViewType.GUILD_DONAT_LOG)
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
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneGuildAddition>.instance.enterScene(EWCGGuildInfoAddWnd.DONATE_LOG);
		// The refresh is registered after the scene switch instead of being called directly, so
		// the log window is refreshed through the scene's init callback rather than immediately.
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneGuildAddition>.instance.regInitDelegate(delegate {
			WCGGGUIWndGuildDonateLog.instance.refreshWindow();
		});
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
