/*
 * Base type for tutorial conditions, and the factory that WCGTutorialConditionObj calls the first
 * time its condition is read. readCondition maps each EWCGTutorialConditionType to the readCond of
 * one concrete class, which builds the object from the info string alone. NONE, and any value
 * without a case, gives null.
 */
using UnityEngine;

public abstract class _AWCGBasicTutorialCondition
{
	public abstract EWCGTutorialConditionType conditionType
	{
		get;
	}
	
	protected _AWCGBasicTutorialCondition()
	{
	}

	/// <summary>
	/// _infoStr is the text after the first colon of the condition string, because
	/// WCGTutorialConditionObj.readCondition splits there. The reader never sees the type name.
	/// </summary>
	public static _AWCGBasicTutorialCondition readCondition(EWCGTutorialConditionType _conditionType, string _infoStr)
	{
		switch(_conditionType)
		{
		// WCGTutorialConditionObj.readCondition already rejects NONE, so this case is reached only
		// for objects whose conditionType was set some other way.
		case EWCGTutorialConditionType.NONE :
			return null;
		case EWCGTutorialConditionType.TUTORIAL_PLAYER_LEVEL :
			return WCGTutorialConditionPlayerLevel.readCond( _infoStr );
		case EWCGTutorialConditionType.TUTORIAL_DONE_TUTORIAL_ID :
			return WCGTutorialConditionDoneTutorialID.readCond( _infoStr );
		case EWCGTutorialConditionType.TUTORIAL_STAGE_SCENE :
			return WCGTutorialConditionStageScene.readCond( _infoStr );
		case EWCGTutorialConditionType.ACHIEVE_COUNTER :
			return WCGTutorialConditionAchieveCounter.readCond( _infoStr );
		case EWCGTutorialConditionType.ACTIVITY_COUNTER :
			return WCGTutorialConditionActivityCounter.readCond( _infoStr );
		case EWCGTutorialConditionType.ASSIGN_DAY_OF_WEEK :
			return WCGTutorialConditionAssignDayOfWeek.readCond( _infoStr );
		case EWCGTutorialConditionType.BUF_LAYER :
			return WCGTutorialConditionBufLayer.readCond( _infoStr );
		case EWCGTutorialConditionType.BUF_TIME :
			return WCGTutorialConditionBuffTime.readCond( _infoStr );
		case EWCGTutorialConditionType.CAN_USE_R_EFF :
			return WCGTutorialConditionCanUseRomoteEff.readCond( _infoStr );
		case EWCGTutorialConditionType.CARD_CAN_UPGRADE :
			return WCGTutorialConditionCardCanUpgrade.readCond( _infoStr );
		case EWCGTutorialConditionType.CARD_NEW_UNLOCK :
			return WCGTutorialConditionCardIsNewUnlock.readCond( _infoStr );
		case EWCGTutorialConditionType.CHANGE_NAME :
			return WCGTutorialConditionChangeName.readCond( _infoStr );
		case EWCGTutorialConditionType.COLLECT_CARD_COUNT :
			return WCGTutorialConditionCollectCardCount.readCond( _infoStr );
		case EWCGTutorialConditionType.C_CAN_GET_ACT_REW :
			return WCGTutorialConditionCanGetActRew.readCond( _infoStr );
		case EWCGTutorialConditionType.EQUITABLE_FREE :
			return WCGTutorialConditionEquitableArenaFree.readCond( _infoStr );
		case EWCGTutorialConditionType.GIFT_CAN_BUY :
			return WCGTutorialConditionCanBuyGift.readCond( _infoStr );
		case EWCGTutorialConditionType.PLAYER_PARAM :
			return WCGTutorialConditionPlayerParam.readCond( _infoStr );
		case EWCGTutorialConditionType.P_V_RNG :
			return WCGTutorialConditionPVRng.readCond( _infoStr );
		case EWCGTutorialConditionType.SPECIAL :
			return WCGTutorialConditionSpecialcs.readCond( _infoStr );
		case EWCGTutorialConditionType.UNLOCK_FUNC :
			return WCGTutorialConditionUnlockFunc.readCond( _infoStr );
		case EWCGTutorialConditionType.WIN_TIMES_REACH :
			return WCGTutorialConditionPlayerWinTimes.readCond( _infoStr );
		}
		
		// Values without a case, such as an integer cast to the enum, also return null, and no
		// error is logged.
		return null;
	}
}
