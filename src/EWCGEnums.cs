/*
 * Enumerations for gameplay analysis, summon-stone and client states, team, chat, matching,
 * server, replay, storage, team-skill, recharge, tutorial-condition and card-opening states; none
 * has behaviour, and members without written values number from zero in declaration order.
 */
using UnityEngine;
using LitJson;

public enum EWCGOperationDataAnalysisType
{
	OPERATION_GOLD_COST,//点击地砖花费的金币
	OPERATION_ROUGH_COST,//建造错误导致的资源浪费
	TIME,//玩家当局内操作时长
}

public enum EWCGSummonStoneState
{
	/// <summary>
	/// None takes 0, so EMPTY is 1 and LOCK is 6, and an unset field of this type reads None.
	/// </summary>
	None = 0,
	EMPTY,
	WAIT_UNLOCK,
	UNLOCKING,
	WAIT_OPEN,
	PAUSE,
	LOCK,
}

public enum EWCGUserClientState
{
	NONE,
	IDLE,
	BATTLE_LOADING,
	BATTLE_LOAD_DONE,
	BATTLE,
	BATTLE_END,
	TEAMING,
	SEARCHING,
	CONFIRMING,
	OB_STATE,
	CHECK_READY,
	PVE,
}

public enum EWCGUserTeamState
{
	IDLE = 0,
	MATCHING_TEAM = 1,
	CUSTOM_TEAMING = 2,
}

public enum EWCGRoomChatType
{
	NONE,

	CUSTOM_GAME_1V1,
	CUSTOM_GAME_NVN_PLAYER,
	CUSTOM_GAME_NVN_OB,

	QUALIFYING_NVN,
	QUALIFYING_1V1,
	ALL_USER,
	ROOM_MEMBER_ONLY,
}

public enum EWCGMatchingType
{
	NONE,
	LABER_1VS1,
	LABER_2VS2,
	LABER_3VS3,
	EQUITABALE_1VS1,
}

public enum EWCGServerState
{
	/// <summary>
	/// Explicit values fix each number regardless of position, for example BUSY stays 4.
	/// </summary>
	HIDE = 0,

	MAINTAIN = 1,

	FULL = 2,

	NEW = 3,

	BUSY = 4,
}

public enum EWCGPHPGameFunctionId
{
	NONE = 0,

	GF_BATTLE_VOICE = 1,

	GF_GIFTCODE = 2,

	GF_ACTIVITY = 3,

	GF_VERSIONCHECK = 4,

	GF_RECHARGESHOP = 5,
}

public enum EWCGReplayType
{
	NONE = 0,

	RECORD = 1,

	TV_LIVE = 2,
}

public enum EWCGQuickMessageType{
	/// <summary>
	/// With no written values ATTACK is 0, so it is also the default for an unset field.
	/// </summary>
	ATTACK,
	DEFENSE,
	COMMUNICATION,
}

public enum EWCGStorageSizeType
{
	NONE,
	STORAGE_SIZE_INTERNAL_TOTAL,
	STORAGE_SIZE_INTERNAL_AVAILABLE,
	STORAGE_SIZE_EXTERNAL_TOTAL,
	STORAGE_SIZE_EXTERNAL_AVAILABLE,
}

public enum EWCGTeamSkillEffectType {
	DEFAULT,
	INCREASE,
	REDUCE,
}

public enum EWCGTeamSkillClass {
	ATK,
	DEF,
	SUPPORT,
	CONTROL,
}

public enum EWCGRechargeGoodsChannelType{
	NONE = 0,
	RECHARGE = 1,
	GITF = 2,
}

public enum EWCGTutorialConPVRngType {
	DAILY_T_C,
	DAILY_T_RESET_T,
	SUMMON_C,
	ACHIEVE_P,
	TASK_C,
}

public enum EWCGTutorialConSpecialType {
	SUMMON_EMPTY,
	NO_SUMMON_OPEN,
	SUMMON_FULL,
	CAN_STORY,
	CAN_GET_VIC,
	HAS_GET_VIC,
	HAS_GET_GRADE_D,
	HAS_ACTIVITY,
	DAILY_TASK_NEW,
	DAILY_TASK_REACH,
	DAILY_TASK_ACTIVE_BOX_REACH,
	CARD_CAN_UPGRADE,
	CARD_NEW_UNLOCK,
	HAS_GUILD_CHECK,
	EQUITABLE_ARENA_FIGHTING,
	EQUITABLE_REWARD,
	NO_SUMMON,
}

public enum EWCGSummonOpenCardState{
	/// <summary>
	/// None comes last and is 5, so the default value 0 is Flying, not None.
	/// </summary>
	Flying,
	Idle,
	Pressing,
	Turned,
	WaitTurn,
	None
}
