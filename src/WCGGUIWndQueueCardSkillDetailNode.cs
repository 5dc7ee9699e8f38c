/*
 * Addition queue node for the skill detail window in the card info addition scene. The constructor
 * stores the card id, card level, skill reference and screen position, and EnterNode passes all
 * four to showCardSkillDetail. QuitNode hides the window with a call that takes no arguments.
 */
using UnityEngine;

/// <summary>
/// 卡片技能详情附加窗队列节点
/// </summary>
public class WCGGUIWndQueueCardSkillDetailNode : WCGUIQueueBaseNode
{
	private long			_m_lCardId;
	private int				_m_iCardLevel;
	private WCGSkillRefObj	_m_srSkillRef;
	/// <summary>
	/// The screen position is handed to the scene when the skill window is shown; no other code in
	/// this node reads it.
	/// </summary>
	private Vector2			_m_vWndShowPos;

	public WCGGUIWndQueueCardSkillDetailNode( long _cardId, int _cardLevel, WCGSkillRefObj _skillRef, Vector2 _showPos )
		:	
		base(EWCGUIQueueStageType.NONE,
			 EWCGUIQueueNodeType.ADDITION)
	{
		_m_lCardId		= _cardId;
		_m_srSkillRef	= _skillRef;
		_m_iCardLevel	= _cardLevel;
		_m_vWndShowPos	= _showPos;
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
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardInfo>.instance.showCardSkillDetail( _m_lCardId, _m_iCardLevel, _m_srSkillRef, _m_vWndShowPos );
	}

	public override void QuitNode()
	{
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardInfo>.instance.hideCardSkillDetail();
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
