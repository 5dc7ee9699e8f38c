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
	/// Builds the tutorial condition for a type. Used lazily by WCGTutorialConditionObj.condition.
	/// NONE and unlisted types give null.
	/// </summary>
	public static _AWCGBasicTutorialCondition readCondition(EWCGTutorialConditionType _conditionType, string _infoStr)
	{
		switch(_conditionType)
		{
		case EWCGTutorialConditionType.NONE :
			return null;
		case EWCGTutorialConditionType.TUTORIAL_PLAYER_LEVEL :
			return WCGTutorialConditionPlayerLevel.readCond( _infoStr );
		case EWCGTutorialConditionType.TUTORIAL_DONE_TUTORIAL_ID :
			return WCGTutorialConditionDoneTutorialID.readCond( _infoStr );
		case EWCGTutorialConditionType.TUTORIAL_STAGE_SCENE :
			return WCGTutorialConditionStageScene.readCond( _infoStr );
		}
		
		return null;
	}
}
