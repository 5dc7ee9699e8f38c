/// <summary>
/// Sys is the default 0.
/// </summary>
public enum EWCGChatType
{
	Sys, // 系统
	ROOM, // 房间
	TEAM, // 队伍
	Server,
}
