/*
 * Main queue node on the prepare stage for the custom battle ready view. It is enabled only while
 * the player's current server state is CONFIRMING or BATTLE. It cannot be left by rollback and it
 * re-enters the last node. When escape back is refused, onCannotEscBack sends a leave-team message
 * for the player's own slot.
 */
using UnityEngine;

/// <summary>
/// 自定义龙珠战斗的续接界面节点
/// </summary>
public class WCGGUIWndQueueCustomBattleReadyNode : WCGUIQueueBaseNode
{
	public WCGGUIWndQueueCustomBattleReadyNode()
		:	
		base(EWCGUIQueueStageType.PREPARE,
			 EWCGUIQueueNodeType.MAIN)
	{
    }

    public override bool    IsCanRollBackQuit
    {
		get { return false;	}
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
		get { return WCGSingleton<WCGPlayerMgr>.instance.playerInfo.playerStateMachine.curState.serverState == EWCGUserState.CONFIRMING ||
                     WCGSingleton<WCGPlayerMgr>.instance.playerInfo.playerStateMachine.curState.serverState == EWCGUserState.BATTLE;
		}
	}

	public override void EnterNode()
	{
		WCGGStageMain.instance.enterStage();
		WCGGStageMain.instance.regInitDelegate( delegate
								() {
									_ATWCGBasicUIScene<WCGGUISceneMain>.instance.enterView( EWCGUIViewType.CUSTON_BATTLE_VIEWTYPE_READY );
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

	public override void onCannotEscBack()
	{
		// With no slot for the player there is no team to leave, so no message is sent.
		if( WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.SelfSlotInfo != null )
		{
			WCGSingleton<WCGCustomBattleProtocolMgr>.instance.sendLeaveCustomBattleTeamMsg( WCGSingleton<WCGCustomBattleTeamMemberMgr>.instance.SelfSlotInfo.SlotId );
		}
	}

}
