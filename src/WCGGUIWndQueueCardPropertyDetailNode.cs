/*
 * Addition queue node that shows a property detail window for one actor and one panel property.
 * When entered, it chooses between the SP detail window and the general property detail window.
 * QuitNode hides both windows, so the node does not need to remember which one it showed.
 */
using UnityEngine;

/// <summary>
/// 卡片属性详情附加窗队列节点
/// </summary>
public class WCGGUIWndQueueCardPropertyDetailNode : WCGUIQueueBaseNode
{
	private WCGActorRefObj		_m_lActorRef;
	private ActorPanelProperty	_m_appPanelProperty;

	public WCGGUIWndQueueCardPropertyDetailNode( WCGActorRefObj _actorRef, ActorPanelProperty _panelProperty, Vector2 _showPos )
		:	
		base(EWCGUIQueueStageType.NONE,
			 EWCGUIQueueNodeType.ADDITION)
	{
		_m_lActorRef		= _actorRef;
		_m_appPanelProperty	= _panelProperty;
	}

	public override bool    IsCanRollBackQuit
	{
		get { return true;	}
	}

	public override bool    NeedAutoRemove
	{
		get { return true;	}
	}

	public override bool    NeedEnterLastNode
	{
		get { return false; }
	}

	public override bool    isEnable
	{
		get { return true; }
	}

	public override void EnterNode()
	{
		// The panel property's actor property is mapped to a panel property type. SP and SP_PER go
		// to the SP detail window, and every other type goes to the general property detail window
		// in the card info scene.
		EWCGActorPanelPropertyType  panelPropertyType   = WCGGUICommon.transformPropertyType( _m_appPanelProperty.actorProperty );
		if( panelPropertyType == EWCGActorPanelPropertyType.SP || panelPropertyType == EWCGActorPanelPropertyType.SP_PER )
		{
			_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardInfo>.instance.showCardSPDetail( _m_lActorRef, _m_appPanelProperty );
		}
		else
		{
			_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardInfo>.instance.showCardPropertyDetail( _m_lActorRef, _m_appPanelProperty );
		}
	}

	public override void QuitNode()
	{
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardInfo>.instance.hideCardPropertyDetail();
        WCGGGUIWndCardSPDetail.instance.hideWnd();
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
