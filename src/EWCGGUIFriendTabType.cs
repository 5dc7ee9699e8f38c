/// <summary>
/// NONE is 0.
/// </summary>
public enum EWCGGUIFriendTabType
{
    NONE,
    FRIEND,         // 好友
    APP,            // 申请
}
