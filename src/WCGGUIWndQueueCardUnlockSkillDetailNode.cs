/*
 * Addition queue node that shows a skill detail window in the card first-unlock addition scene.
 * EnterNode passes the card id, level, skill reference and position from the constructor to that
 * scene's showCardSkillDetail. QuitNode calls the same scene's hideCardSkillDetail.
 */
using UnityEngine;

/// <summary>
/// 卡片技能详情附加窗队列节点
/// </summary>
public class WCGGUIWndQueueCardUnlockSkillDetailNode : WCGUIQueueBaseNode
{
	/// <summary>
	/// These four fields are set only by the constructor and read only in EnterNode; nothing
	/// changes them afterwards.
	/// </summary>
	private long			_m_lCardId;
	private int				_m_iCardLevel;
	private WCGSkillRefObj	_m_srSkillRef;
	private Vector2			_m_vWndShowPos;

	public WCGGUIWndQueueCardUnlockSkillDetailNode( long _cardId, int _cardLevel, WCGSkillRefObj _skillRef, Vector2 _showPos )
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
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardFirstUnlock>.instance.showCardSkillDetail( _m_lCardId, _m_iCardLevel, _m_srSkillRef, _m_vWndShowPos );
	}

	public override void QuitNode()
	{
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardFirstUnlock>.instance.hideCardSkillDetail();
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
