using UnityEngine;

namespace YouMe
{
/// 用户被踢通知原因
public enum YouMeKickReason
{
    /// <summary>
    /// Values start at 1. A zero or default value matches none of the named reasons.
    /// </summary>
    YOUME_KICK_ADMIN  = 1, // 系统管理员将本用户踢下线
	YOUME_KICK_RELOGIN  = 2, // 用户重登录导致前一用户被踢下线
};

/// 用户角色类型
public enum YouMeUserRole
{
    /// <summary>
    /// NONE is 0, which is also the value of an unset field of this type.
    /// </summary>
    YOUME_USER_NONE = 0, // 无特定角色
    YOUME_USER_TALKER_FREE =	1, // 自由讲话者
    YOUME_USER_TALKER_ON_DEMAND = 2, // 按需讲话者
    YOUME_USER_LISTENER	=	3, // 听者
    YOUME_USER_COMMANDER	=	4, // 指挥
    YOUME_USER_HOST	=	5, // 主持
    YOUME_USER_GUSET	=	6, // 嘉宾
};


/// 抢麦广播
public enum YouMeBroadcast
{
    YOUME_BROADCAST_NONE = 0, // 无广播消息
    YOUME_BROADCAST_GRABMIC_BROADCAST_GETMIC = 1, // 用户得到麦克风
    YOUME_BROADCAST_GRABMIC_BROADCAST_FREEMIC = 2, // 用户放弃麦克风
    YOUME_BROADCAST_INVITEMIC_BROADCAST_CONNECT = 3, // 主持抱user上麦
    YOUME_BROADCAST_INVITEMIC_BROADCAST_DISCONNECT = 4, // 主持请user下麦
};
}
