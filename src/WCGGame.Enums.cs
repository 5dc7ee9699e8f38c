/*
 * Enumerations and two small interfaces for UI views and queues, tasks, player variables,
 * achievements, settings, rooms, locked functions, card grades and PVE progress, plus three enums
 * nested in the partial WCGGame class. The interfaces only declare contracts: goods supply display
 * data, and task statistics supply a type, step counts and a check against a timeline value. No
 * member carries behaviour.
 */
using UnityEngine;
using System.Security.Cryptography;
using LitJson;

public enum EWCGUIViewType
{
	/// <summary>
	/// Values are written out and run from 0 to 38 with no gaps.
	/// </summary>
	NONE = 0,
	DEFAULT = 1,
	CUSTON_BATTLE_VIEWTYPE_READY = 2,
	CUSTON_BATTLE_VIEWTYPE_SELECT = 3,
	CUSTON_BATTLE_VIEWTYPE_ROOM_LIST = 4,
	TEAM_MEMBER = 5,
	QUALIFYING = 6,
	PVE_BATTLE = 7,
	LIVE = 8,
	MATCH_CONFIRM = 9,
	REPLAY = 10,
	SDK = 11,
	SHOP_DAILY = 12,
	TEAM = 13,
	LOGIN = 14,
	TEST_BATTLE = 15,
	FRIEND = 16,
	EMPTY = 17,
	BATTLE = 18,
	CARD_ATLAS = 19,
	BATTLE_RECORD = 20,
	TASK = 21,
	EMAIL = 22,
	AUDIENCE = 23,
	SHOP_SUMMON = 24,
	EQUITABLE_ARENA = 25,
	ACTIVITY = 26,
	EDIT_QUICK_MESSAGE = 27,
	RANDOM_CARDS_TEAM = 28,
	ARENA_FIGHT = 29,
	ACHIEVEMENT = 30,
	BAG = 31,
	GROW_UP = 32,
	SHOP_GEM = 33,
	SHOP_GIFT = 34,
	SHOP_RECHARGE = 35,
	SETTINGS = 36,
    SHOP_GUIDE = 37,
    GUILD = 38,
}

public enum EWCGUIQueueUIViewType
{
	NONE = 0,
	MAIN = 1,
	GUILD_INFO = 2,
	GUILD_APP = 3,
	GUILD_SETTING = 4,
	GUILD_MEMBER_DETAIL = 5,
	GUILD_DONAT_LOG = 6,
	GUILD_DONTE_NOTICE = 7,
	GUILD_ICON_REPLACE = 8,
	GUILD_NATIONAL_REPLACE = 9,
	GUILD_CHANGE_NAME = 10,
	GUILD_CHANGE_ICON = 11,
	GUILD_CHANGE_NATIONAL = 12,
	GUILD_CHANGE_MANIFESTO = 13,
}

public enum EWCGUIQueueStageType
{
	NONE = 0,
	MAIN = 1,
	BATTLE = 2,
	PREPARE = 3,
}

public enum EWCGUIQueueNodeType
{
	NONE = 0,
	MAIN = 1,
	ADDITION = 2,
	SUB = 3,
	NOTICE = 4,
}

public enum WCGUICardDetailTabEnum
{
	NONE = 0,
	ACTOR = 1,
	BUILDING = 2,
}

public enum EWCGWonderfulTab
{
	BATTLE_RECORD = 0,
	LIVE = 1,
	/// <summary>
	/// BATTLERECORD is an alias for BATTLE_RECORD with the same value 0; both names compare equal,
	/// and converting 0 to text may give either name.
	/// </summary>
	BATTLERECORD = BATTLE_RECORD,
}

public enum EWCGUnlockType
{
	NONE,
	LOCK,
	SHOW_LOCK,
	FIRST_UNLOCK,
	UNLOCK,
	FIRST_UNLOCK_UNCLICK
}

public enum EWCGReplaceBuildingType
{
	ACTOR,
	HERO,
}

public enum EWCGFeedbackType
{
	TYPE_GENERAL = 0,

	TYPE_PALY = 1,
}

public enum EWCGTaskType
{
	NONE = 0,
	DAILY_TASK = 1,
}

public enum EWCGTaskState
{
	UNKNOWN = 0,
	UNREACH = 1,
	REACH = 2,
	RECIEVED = 3,
}

public enum EWCGTaskName
{
	NONE = 0,

	LOGIN,

	JOINLADDER1,

	JOINLADDER2,

	WINLADDER1,

	WINLADDER2,

	ADDFRIEND,

	BUYGOODS,

	WATCHELITE,
}

/// <summary>
/// Goods entries give a display name, a description and an icon as a texture index.
/// </summary>
public interface _IGoodsInfo
{
	string getGoodsName();

	string getGoodsDesc();

	WCGGTextureIndex getGoodsIcon();
}

public enum EWCGPlayerVariableType {
	NONE,
	NUM,
	VALUE,
	RND,
	PROPERTY,
	VAR_V,
	CARD,
}

public enum EWCGPlayerValueType {
	NONE, //空
	LVL, //mxdj
	RMB_NUM, //rmb
	GEM_NUM, //钻石
	GRADE, //card Grade
	MAXGRADES, //card 最大品阶
}

public enum EWCGPlayerPropertyType {
	NONE, //空
	EXP_BONUS_PER, //经验收益
	COIN_BONUS_PER, //游戏币收益
}

public enum EWCGPlayerVariableVarType {
	NONE,
	ACT_TYPE,//活动类型
	MATCH_TYPE, //匹配类型
	IS_WIN, //是否获胜
	TIME, //当前时间(秒)
	COUNT, //次数,
	UNIF_ID, //公会id
}

public enum EWCGAchievementType {
	NONE,
	ADD,
	GET,
	QUALIFYING_SCORE,
	GET_TOTAL_CARDS,
}

public enum EWCGSettingsType
{
	NONE = 0,
	BASIC,				// 基础设置
	PUSH,				// 推送设置
	QUICK_MSG,			// 快捷回复设置
	VIDEO,				// 视频设置
}

/// <summary>
/// Task statistics expose a task type and two step counts as long values; checkIsDone takes a long
/// timeline argument.
/// </summary>
public interface _ISimpleTaskStatis
{
	void checkIsDone(long _timeline);

	EWCGBattleTaskType TaskType { get ;}

	long AllStep { get; }
	long CurStep { get; }
}

public enum EWCGSkillRollingTimeType
{
	NONE,
	HERO,
	NORMAL
}

public enum EWCGMapCreeps
{
	CREEPS_1,
	CREEPS_2,
	CREEPS_3,
	CREEPS_4,
	CREEPS_5,
	CREEPS_6,
}

public enum EWCGRoomType {
	LADDER,
	CUSTOM_GAME,
	PVPLEVEL,
	TEST,
	TEST_FAKE,
	TEST_STRESS,
	EQUITABLE,
	CASUAL_1,
}

public enum EWCGLockFuncType{
	NONE,
	CARD,
	FRIEND,
	BATTLE_RECORD,
	VIDEO,
	SHOP,
	DAILY_TASK,
	PVE,
	CUSTOM_1V1,
	QUALIFYING_1V1,
	QUALIFYING_2V2,
	QUALIFYING_3V3,
	HERO,
	HOUSE,
	MINIMAP,
	WILD_MONSTER,
	STRONG_HOLD,
	TECHNOLOGY,
	POINT_TOWER,
	CARD_UP,
	BASE_LV2,
	BASE_LV3,
	MAGIC_SPY,
	WAR_FOG,
	MAGIC_HOME,
	CUSTOM_2V2,
	GUILD,
	CARD_CHEST,
	EQUITABLE_ARENA,
	ACTIVITY,
	CASUAL_1V1,
	CASUAL_2V2,
	CASUAL_3V3,
	ACHIEVEMENT,
	MAGIC_CONVERGE,
	MAGIC_GATHER,
	GROWTH,
	BAG
}

public enum EWCGCardStarLevel
{
	/// <summary>
	/// C is 0 and D is 1, so the numeric order is C, D, B, A, S, SS, SSS; comparisons by number
	/// follow this order, and MAX is 7.
	/// </summary>
	C = 0,
	D,
	B,
	A,
	S,
	SS,
	SSS,
	
	MAX,
}

public enum EWCGCardPhaseLevel
{
	IRON,
	COPPER,
	SILVER,
	GOLD,
	CRYSTAL,
	/// <summary>
	/// MAX is 5, one past CRYSTAL.
	/// </summary>
	MAX,
}

public enum EWCGPVEContinueState {
	/// <summary>
	/// Starts at 0, so the later states are 1, 2 and 3.
	/// </summary>
	CAN_ENTER_NEXT_LEVEL = 0, //可打下一关
	CAN_ENTER_NEXT_CHAPTER, //可进下一章
	NEXT_CHAPTER_LOCK, //下一章未解锁
	NO_NEXT, //没有下一关
}

public partial class WCGGame
{
    public enum WonderfulGameType
   {
       /// <summary>
       /// Members are unnumbered, so battleWonderfiulGame is 0 and the default.
       /// </summary>
       battleWonderfiulGame,
       createWonderfiulGame,
   }
    public enum DailyTaskItemType
    {
        speOneType_1,	//转战战场
        speOneType_2,   //观看精彩视频
        speTowType_1,	//分享失败战报
		speTowType_2,	//分享胜利战报
    }

   ///日常任务：任务ID
   public enum DailyTaskType
   {
       /// <summary>
       /// speOneType is 0 and speThrType_2 is 3.
       /// </summary>
       speOneType ,	
       speTowType,
       speThrType,
       speThrType_2,
   }
}
