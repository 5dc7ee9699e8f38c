public enum AttackTargetType
{
	/// <summary>
	/// GROUND is the value of an unset field.
	/// </summary>
	GROUND = 0,
	FLY,
	BUILDING
}

public enum BattleUIState
{
	NONE,
	TEST,			// 测试
	PUT_ACTOR,		// 放完兵
	PUT_BUILDING,	// 放建筑
	PUT_HERO,		// 放英雄
	USE_SKILL,		// 使用技能
	REPLAY,			// 回放中
	USE_HERO_SKILL,	// 英雄技能
}

// 数据分析类型
public enum DataAnalysisType
{
	RESOURCE,	// 资源信息
	HERO,		// 英雄信息
	ARM,		// 兵种信息
}

public enum DragCancelType
{
	TEAM_SKILL,		// 队伍技能
	DRAG_BUILDING,	// 拖拽建筑
	HERO_SKILL,		// 英雄技能
	/// <summary>
	/// NONE is last, so default(DragCancelType) is TEAM_SKILL, not NONE.
	/// </summary>
	NONE,			// 当前没有取消界面
}

// 玩家进入gs的方式
public enum EClientGSLoginType
{
	NORMAL,				// 普通登陆
	WITH_RELOGIN_KEY,	// 带reloginkey的登陆
}

// 玩家聊天界面类型
public enum ECustomBattleChatViewType
{
	CustomBattleChatViewType_EasyBar,	// 简易聊天梯柜
	CustomBattleChatViewType_ChatGrid,	// 十六个宫格
}

//ss客户端收到的状态信息枚举
public enum EErrWCGBattleErr
{
	NONE,
	SYS_ERR,
}
