/*
 * Builds friend-system requests: the friend, application and recommendation lists; accepting or
 * rejecting an application; applying; removing a recommendation; deleting a friend; and searching
 * by text. The three list queries carry no fields, the per-player operations each set one uid, and
 * the search sets a text string. Every method returns a fresh object and keeps no state.
 */
using UnityEngine;
using Common;

public static class WCGGSWriter_007_FriendOp
{
    public static OBLANOR.p007_FriendOp.OBLANOR_007_001_ReqFriendList make_001_ReqFriendList()
    {
        OBLANOR.p007_FriendOp.OBLANOR_007_001_ReqFriendList _protocar = new OBLANOR.p007_FriendOp.OBLANOR_007_001_ReqFriendList();

        return _protocar;
    }

    public static OBLANOR.p007_FriendOp.OBLANOR_007_002_ReqFriendAppList make_002_ReqFriendAppList()
    {
        OBLANOR.p007_FriendOp.OBLANOR_007_002_ReqFriendAppList _protocar = new OBLANOR.p007_FriendOp.OBLANOR_007_002_ReqFriendAppList();

        return _protocar;
    }

    /// <summary>
    /// The uid identifies the other player whose application is accepted.
    /// </summary>
    public static OBLANOR.p007_FriendOp.OBLANOR_007_003_ReqAcceptFriendApp make_003_ReqAcceptFriendApp(long _uid)
    {
        OBLANOR.p007_FriendOp.OBLANOR_007_003_ReqAcceptFriendApp _protocar = new OBLANOR.p007_FriendOp.OBLANOR_007_003_ReqAcceptFriendApp();

        _protocar.setUid(_uid);

        return _protocar;
    }

    public static OBLANOR.p007_FriendOp.OBLANOR_007_004_ReqReCommendList make_004_ReqReCommendList()
    {
        OBLANOR.p007_FriendOp.OBLANOR_007_004_ReqReCommendList _protocar = new OBLANOR.p007_FriendOp.OBLANOR_007_004_ReqReCommendList();

        return _protocar;
    }

    /// <summary>
    /// The uid is the player the application is sent to.
    /// </summary>
    public static OBLANOR.p007_FriendOp.OBLANOR_007_005_ReqApplyForAdd make_005_ReqApplyForAdd(long _uid)
    {
        OBLANOR.p007_FriendOp.OBLANOR_007_005_ReqApplyForAdd _protocar = new OBLANOR.p007_FriendOp.OBLANOR_007_005_ReqApplyForAdd();

        _protocar.setUid(_uid);

        return _protocar;
    }

    /// <summary>
    /// Rejecting uses the same single uid field as accepting.
    /// </summary>
    public static OBLANOR.p007_FriendOp.OBLANOR_007_006_ReqRejectFriendApp make_006_ReqRejectFriendApp(long _uid)
    {
        OBLANOR.p007_FriendOp.OBLANOR_007_006_ReqRejectFriendApp _protocar = new OBLANOR.p007_FriendOp.OBLANOR_007_006_ReqRejectFriendApp();

        _protocar.setUid(_uid);

        return _protocar;
    }

    /// <summary>
    /// The uid picks the player to drop from the recommendation list.
    /// </summary>
    public static OBLANOR.p007_FriendOp.OBLANOR_007_007_ReqDeleteRecommend make_007_ReqDeleteRecommend(long _uid)
    {
        OBLANOR.p007_FriendOp.OBLANOR_007_007_ReqDeleteRecommend _protocar = new OBLANOR.p007_FriendOp.OBLANOR_007_007_ReqDeleteRecommend();

        _protocar.setUid(_uid);

        return _protocar;
    }

    /// <summary>
    /// The uid is the friend to remove.
    /// </summary>
    public static OBLANOR.p007_FriendOp.OBLANOR_007_008_ReqDeleteFriend make_008_ReqDeleteFriend(long _uid)
    {
        OBLANOR.p007_FriendOp.OBLANOR_007_008_ReqDeleteFriend _protocar = new OBLANOR.p007_FriendOp.OBLANOR_007_008_ReqDeleteFriend();

        _protocar.setUid(_uid);

        return _protocar;
    }

    /// <summary>
    /// Search and application travel in one request. The text is copied unchanged, so an empty or
    /// null string goes into the message as is.
    /// </summary>
    public static OBLANOR.p007_FriendOp.OBLANOR_007_009_ReqSearchAndApplyForFriend make_009_ReqSearchAndApplyForFriend(string _str)
    {
        OBLANOR.p007_FriendOp.OBLANOR_007_009_ReqSearchAndApplyForFriend _protocar = new OBLANOR.p007_FriendOp.OBLANOR_007_009_ReqSearchAndApplyForFriend();

        _protocar.setSearchTxt(_str);

        return _protocar;
    }
}
