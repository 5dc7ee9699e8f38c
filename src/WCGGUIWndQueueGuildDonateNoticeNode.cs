/*
 * Addition queue node that shows one guild donation notice. The notice given to the constructor is
 * kept until EnterNode, which switches the guild addition scene to DONATE_NOTICE. EnterNode then
 * registers an init delegate that hands the notice to the notice window. QuitNode switches the
 * scene back to NONE.
 */
using UnityEngine;

/// <summary>
/// 公会捐赠消息界面节点
/// </summary>
public class WCGGUIWndQueueGuildDonateNoticeNode : WCGUIQueueBaseNode
{
	/// <summary>
	/// The delegate in EnterNode captures this field, so the notice window receives whatever object
	/// it holds when the scene's init callback runs.
	/// </summary>
	private WCGGuildDonateLogNotice	_m_donateLogNotice;

	public WCGGUIWndQueueGuildDonateNoticeNode( WCGGuildDonateLogNotice _notice )
		:	
		base(EWCGUIQueueStageType.NONE,
			 EWCGUIQueueNodeType.ADDITION,
			 EWCGUIQueueUIViewType.GUILD_DONTE_NOTICE)
	{
		_m_donateLogNotice	= _notice;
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
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneGuildAddition>.instance.enterScene(EWCGGuildInfoAddWnd.DONATE_NOTICE);
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneGuildAddition>.instance.regInitDelegate(delegate {
			WCGGGUIWndGuildDonateNotice.instance.setNewsDonateNotice(_m_donateLogNotice);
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
