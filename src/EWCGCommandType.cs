/// <summary>
/// Values are by position and are the command identifiers: ACTIVE_SKILL 1 through
/// REPLACE_SEAT_ACTOR_DUP_PATH 31. CLIENT_OP records commands for replay, so inserting a line
/// would renumber every later command. Add new ones at the end. Each trailing comment lists that
/// command's arguments in order.
/// </summary>
public enum EWCGCommandType
{
    NONE = 0,
	ACTIVE_SKILL, // actorGUID skillID target 伤害或治疗
	EFFECT, // actorGUID skillID skillTarID target 效果
	CLIENT_OP, // IsEnableCmd 操作录像
	PUT_ACTOR, // actorGUID posX posY 放置  战场
    PUT_HERO, // 放置英雄
	PUT_PRE_BUILDING, // actorGUID posX posY 放置  建造
	PUT_HERO_BUILDING, // 放置英雄建筑
	PUT_BUILDING, // bUildingID actorGUID posX posY 放置  资源建筑
	ADD_PRODUCE, // houseID actorID 生产卡牌 
	DEL_PRODUCE, // 减卡牌
    ACTOR_OP, // actorID opID
    CANCEL_OP, // actorID  撤销操作
	TIMER_AI, // timerID 计时事件
    UNLOCK_HERO, // 英雄解锁
    CANCEL_UNLOCK, // 取消解锁
    RELIVE_HERO, // 英雄复活
    CANCEL_RELIVE, // 取消复活
    SKILL_TO_ACTOR, // actorGUID actorID skillID
    SKILL_TO_POS, // actorGUID x z skillID
    EXCHANGE_CARD, // oldActorID newActorID
    MINIMAP_REMARK, // PosX PosY sFlag type
    REPLACE_SEAT_ACTOR, // oldGuid newGuid
    USE_HERO_SKILL, // actorGUID skillID 使用英雄技能
    SURRENDER_OP, // 投降
    ACCEPTSURRENDER_OP, // 投降表决
    SHARE_ACTOR_OP, // ActorGUID,ActorID,TargetActorID
    CANCEL_SHARE_ACTOR_OP, // ActorGUID
	POS_EFFECT, // actorGUID skillID skillTarID posx posy 效果
    BATTLE_TEAM_ADD_CARD, // 战斗队伍添加卡牌
    RELIVE_HERO_NOW, // 英雄立即复活
    REPLACE_SEAT_ACTOR_DUP_PATH, // oldGuid pathGuid
}
