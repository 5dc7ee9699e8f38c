/// <summary>
/// RECHARGE is the default 0. The entries are numbered by position.
/// </summary>
public enum EWCGGameEvent
{
	RECHARGE,  // 充值
	COMBINECARD,  // 合成卡牌
  	BUY_CARD_CHIP,  // 买卡牌碎片
	GM_CMD,  // GM命令
	BUY_GOODS,  // 购买商品
  	MAIL_REWARD,  // 邮件领取
  	RENAME,  // 玩家重命名
	UPGRADE_CARD,     // 英雄升级
	BUY_CARD_UPQUEUE,     // 购买解锁队列
  	REDUCE_CARD_UPTIME,   // 缩短卡牌升级
    PLAYER_LEVELUP,   // 角色升级
    LADDER_ONE2ONE,   // 天梯1对1
    LADDER_TWO2TWO,   // 天梯2对2
    SEASON_GRADES,   // 赛季段位
    SEASON_RANKING,   // 赛季排位
    PVPLEVEL,   // pvp关卡挑战
    TUTORIAL,   // 新手引导
    BINGING_EMAIL,   // 绑定邮件成功
}
