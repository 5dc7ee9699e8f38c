/*
 * Main-type queue node that opens the card detail view on the main stage for the card given to the
 * constructor. EnterNode enters the stage and then shows the card detail from the stage's init
 * delegate. Unlike the addition nodes, it is not auto removed and it asks to re-enter the last
 * node. QuitNode does nothing, so the view stays until another node replaces it.
 */
using UnityEngine;

/// <summary>
/// 卡片详情主窗口队列节点
/// </summary>
public class WCGGUIWndQueueCardInfoNode : WCGUIQueueBaseNode
{
	private	WCGCardInfo	_m_cardInfo;

	public WCGGUIWndQueueCardInfoNode( WCGCardInfo _cardInfo )
		:	
        base(EWCGUIQueueStageType.MAIN,
             EWCGUIQueueNodeType.MAIN,
             EWCGUIQueueUIViewType.MAIN)
	{
		_m_cardInfo	= _cardInfo;
	}

	public override bool    IsCanRollBackQuit
	{
		get { return true;	}
	}

	public override bool    NeedAutoRemove
	{
		get { return false;	}
	}

	public override bool NeedEnterLastNode
	{
		get { return true; }
	}

	public override bool    isEnable
	{
		get { return true; }
	}

	public override void EnterNode()
	{
		WCGGStageMain.instance.enterStage();
		WCGGStageMain.instance.regInitDelegate( delegate
								() {
									_ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterCardDetail( _m_cardInfo );
								  } );
	}

	public override void QuitNode()
	{}

	public override void onRollBackQuit()
	{}

	public override void onCloseQuit()
	{}

	public override WCGUIQueueBaseNode makeParentNode()
	{
		return WCGGUIWndQueueMainNode.instance;
	}

}
