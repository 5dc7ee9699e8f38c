/// <summary>
/// Friend invite view states Close 0, Open 1, Show 2.
/// </summary>
public enum EWcgFriendInviteViewType
{
    FriendInviteView_Close,
    FriendInviteView_Open,
    FriendInviteView_Show
}
