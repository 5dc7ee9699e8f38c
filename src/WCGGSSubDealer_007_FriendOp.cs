/*
 * Handles friend-system replies and server pushes, and every handler returns silently on a null
 * message. The three list replies hand their lists to the WCGFriendMgr singleton and each advance
 * reqBeforePlayerInfoStepCounter, the counter that the mail-list reply also advances. The action
 * replies check the error code: a nonzero code shows a one-button dialog with translated text, and
 * a zero code may show a tip, but none of them updates WCGFriendMgr. The On... pushes forward
 * either the whole message or its uid/fuid fields to the matching WCGFriendMgr method. For success
 * feedback, the apply and search replies use the battle stage when _AWCGGStageBattle.instance
 * exists.
 */
using ALBasicProtocolPack;

public class WCGGSSubDealer_007_001_RetFriendList : WCGSubDealer<ZALSALIO.p007_FriendOp.ZALSALIO_007_001_RetFriendList>
{
    public WCGGSSubDealer_007_001_RetFriendList()
    { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p007_FriendOp.ZALSALIO_007_001_RetFriendList _msg)
    {
        // A null message returns before the step is counted, so the counter is not advanced for
        // this reply.
        if (_msg == null)
        {
            return;
        }
        // The list is stored before the step is counted, so the manager already holds it when the
        // counter moves. Keep this order.
        WCGSingleton<WCGFriendMgr>.instance.onGetFriendList(_msg.getFriendList());
        WCGGSClientListener.instance.reqBeforePlayerInfoStepCounter.addDoneStepCount();
    }
}

public class WCGGSSubDealer_007_002_RetFriendAppList : WCGSubDealer<ZALSALIO.p007_FriendOp.ZALSALIO_007_002_RetFriendAppList>
{
    public WCGGSSubDealer_007_002_RetFriendAppList()
    { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p007_FriendOp.ZALSALIO_007_002_RetFriendAppList _msg)
    {
        if (_msg == null)
        {
            return;
        }
        // Pending applications follow the same pattern: they are stored first, then the step is
        // counted.
        WCGSingleton<WCGFriendMgr>.instance.onGetFriendAppList(_msg.getFriendApps());
        WCGGSClientListener.instance.reqBeforePlayerInfoStepCounter.addDoneStepCount();
    }
}

public class WCGGSSubDealer_007_003_RetAcceptFriendApp : WCGSubDealer<ZALSALIO.p007_FriendOp.ZALSALIO_007_003_RetAcceptFriendApp>
{
    public WCGGSSubDealer_007_003_RetAcceptFriendApp()
    { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p007_FriendOp.ZALSALIO_007_003_RetAcceptFriendApp _msg)
    {
        if (_msg == null)
        {
            return;
        }
        if (_msg.getErrCode() != 0)
        {
            // On failure only the dialog is shown. The success path below shows a tip and leaves
            // friend data to other handlers.
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*accpet_friend_app_faild"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), null);
            return;
        }
        // The player name from the reply is passed as an extra argument to getLanguage along with
        // the key.
        WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*accpet_friend_app_success", _msg.getPlayerName()));
    }
}

public class WCGGSSubDealer_007_004_RetReCommandList : WCGSubDealer<ZALSALIO.p007_FriendOp.ZALSALIO_007_004_RetReCommandList>
{
    public WCGGSSubDealer_007_004_RetReCommandList()
    { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p007_FriendOp.ZALSALIO_007_004_RetReCommandList _msg)
    {
        if (_msg == null)
        {
            return;
        }
        // The recommend list is the third list reply that advances the shared step counter, again
        // after storing the list.
        WCGSingleton<WCGFriendMgr>.instance.onGetRecommandList(_msg.getRecommendList());
        WCGGSClientListener.instance.reqBeforePlayerInfoStepCounter.addDoneStepCount();
    }
}

public class WCGGSSubDealer_007_005_RetApplyForAdd : WCGSubDealer<ZALSALIO.p007_FriendOp.ZALSALIO_007_005_RetApplyForAdd>
{
    public WCGGSSubDealer_007_005_RetApplyForAdd()
    { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p007_FriendOp.ZALSALIO_007_005_RetApplyForAdd _msg)
    {
        if (_msg == null)
        {
            return;
        }
        if (_msg.getErrCode() != 0)
        {
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*apply_for_add_faild"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), null);
            return;
        }
        // When a battle stage instance exists, the notice goes through its noticeTextInfo.
        // Otherwise the center tips window shows it. The text key is the same either way.
        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*apply_for_add_success"));
        }
        else
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*apply_for_add_success"));
        }
    }
}

public class WCGGSSubDealer_007_006_RetRejectFriendApp : WCGSubDealer<ZALSALIO.p007_FriendOp.ZALSALIO_007_006_RetRejectFriendApp>
{
    public WCGGSSubDealer_007_006_RetRejectFriendApp()
    { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p007_FriendOp.ZALSALIO_007_006_RetRejectFriendApp _msg)
    {
        if (_msg == null)
        {
            return;
        }
        // Only failure gives feedback. A successful reject returns with nothing shown.
        if (_msg.getErrCode() != 0)
        {
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*reject_friend_app_faild"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), null);
            return;
        }
    }
}

public class WCGGSSubDealer_007_007_RetDeleteRecommend : WCGSubDealer<ZALSALIO.p007_FriendOp.ZALSALIO_007_007_RetDeleteRecommend>
{
    public WCGGSSubDealer_007_007_RetDeleteRecommend()
    { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p007_FriendOp.ZALSALIO_007_007_RetDeleteRecommend _msg)
    {
        if (_msg == null)
        {
            return;
        }
        // As with reject, only the failure case is visible to the user.
        if (_msg.getErrCode() != 0)
        {
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*delect_recommand_faild"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), null);
            return;
        }
    }
}

public class WCGGSSubDealer_007_008_RetDeleteFriend : WCGSubDealer<ZALSALIO.p007_FriendOp.ZALSALIO_007_008_RetDeleteFriend>
{
    public WCGGSSubDealer_007_008_RetDeleteFriend()
    { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p007_FriendOp.ZALSALIO_007_008_RetDeleteFriend _msg)
    {
        if (_msg == null)
        {
            return;
        }
        if (_msg.getErrCode() != 0)
        {
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*delect_friend_faild"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), null);
            return;
        }
        // The success tip is the only effect here, and this handler does not call WCGFriendMgr.
        WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*delect_friend_success"));
    }
}

public class WCGGSSubDealer_007_009_RetSearchAndApplyForFriend : WCGSubDealer<ZALSALIO.p007_FriendOp.ZALSALIO_007_009_RetSearchAndApplyForFriend>
{
    public WCGGSSubDealer_007_009_RetSearchAndApplyForFriend()
    { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p007_FriendOp.ZALSALIO_007_009_RetSearchAndApplyForFriend _msg)
    {
        if (_msg == null)
        {
            return;
        }
        if (_msg.getErrCode() != 0)
        {
            // The failure key has the numeric code appended, so code 3 looks up
            // "#*search_add_friend_faild_3" and each failure reason gets its own text.
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*search_add_friend_faild_" + _msg.getErrCode()), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), null);
            return;
        }
        // Same routing as the apply reply: the battle stage notice if a stage instance exists,
        // else the center tip. Both carry the player name as an argument.
        if (_AWCGGStageBattle.instance != null)
        {
            _AWCGGStageBattle.instance.noticeTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*search_add_friend_success", _msg.getPlayerName()));
        }
        else
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*search_add_friend_success", _msg.getPlayerName()));
        }
    }
}

public class WCGGSSubDealer_007_030_OnAddNewFriend : WCGSubDealer<ZALSALIO.p007_FriendOp.ZALSALIO_007_030_OnAddNewFriend>
{
    public WCGGSSubDealer_007_030_OnAddNewFriend()
    { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p007_FriendOp.ZALSALIO_007_030_OnAddNewFriend _msg)
    {
        if (_msg == null)
        {
            return;
        }
        // The whole push message, not a single field, goes to onAddNewFriend, and the manager
        // reads what it needs from it.
        WCGSingleton<WCGFriendMgr>.instance.onAddNewFriend(_msg);
    }
}

public class WCGGSSubDealer_007_031_OnAddNewApp : WCGSubDealer<ZALSALIO.p007_FriendOp.ZALSALIO_007_031_OnAddNewApp>
{
    public WCGGSSubDealer_007_031_OnAddNewApp()
    { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p007_FriendOp.ZALSALIO_007_031_OnAddNewApp _msg)
    {
        if (_msg == null)
        {
            return;
        }
        // The whole message is passed on, as for a new friend.
        WCGSingleton<WCGFriendMgr>.instance.onAddNewApp(_msg);
    }
}

public class WCGGSSubDealer_007_032_OnAddNewRecommend : WCGSubDealer<ZALSALIO.p007_FriendOp.ZALSALIO_007_032_OnAddNewRecommend>
{
    public WCGGSSubDealer_007_032_OnAddNewRecommend()
    { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p007_FriendOp.ZALSALIO_007_032_OnAddNewRecommend _msg)
    {
        if (_msg == null)
        {
            return;
        }
        // The whole message is passed on. The manager method is spelled onAddNewRecommand, unlike
        // the message name.
        WCGSingleton<WCGFriendMgr>.instance.onAddNewRecommand(_msg);
    }
}

public class WCGGSSubDealer_007_033_OnRemoveOneFriend : WCGSubDealer<ZALSALIO.p007_FriendOp.ZALSALIO_007_033_OnRemoveOneFriend>
{
    public WCGGSSubDealer_007_033_OnRemoveOneFriend()
    { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p007_FriendOp.ZALSALIO_007_033_OnRemoveOneFriend _msg)
    {
        if (_msg == null)
        {
            return;
        }
        // Only the uid field is read. The friend is removed by that id.
        WCGSingleton<WCGFriendMgr>.instance.onRemoveOneFriend(_msg.getUid());
    }
}

public class WCGGSSubDealer_007_034_OnRemoveOneApp : WCGSubDealer<ZALSALIO.p007_FriendOp.ZALSALIO_007_034_OnRemoveOneApp>
{
    public WCGGSSubDealer_007_034_OnRemoveOneApp()
    { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p007_FriendOp.ZALSALIO_007_034_OnRemoveOneApp _msg)
    {
        if (_msg == null)
        {
            return;
        }
        // Removes a pending application by the uid carried in the push.
        WCGSingleton<WCGFriendMgr>.instance.onRemoveOneApp(_msg.getUid());
    }
}

public class WCGGSSubDealer_007_035_OnRemoveOneRecommend : WCGSubDealer<ZALSALIO.p007_FriendOp.ZALSALIO_007_035_OnRemoveOneRecommend>
{
    public WCGGSSubDealer_007_035_OnRemoveOneRecommend()
    { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p007_FriendOp.ZALSALIO_007_035_OnRemoveOneRecommend _msg)
    {
        if (_msg == null)
        {
            return;
        }
        // Removes a recommended player by uid through onRemoveOneRecommand.
        WCGSingleton<WCGFriendMgr>.instance.onRemoveOneRecommand(_msg.getUid());
    }
}

public class WCGGSSubDealer_007_036_OnFriendOnlineStateChanged : WCGSubDealer<ZALSALIO.p007_FriendOp.ZALSALIO_007_036_OnFriendOnlineStateChanged>
{
    public WCGGSSubDealer_007_036_OnFriendOnlineStateChanged()
    { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p007_FriendOp.ZALSALIO_007_036_OnFriendOnlineStateChanged _msg)
    {
        if (_msg == null)
        {
            return;
        }
        // Both the friend's fuid and the online flag from the push are passed on unchanged.
        WCGSingleton<WCGFriendMgr>.instance.onFriendOnlineStateChange(_msg.getFuid(), _msg.getIsOnline());
    }
}

public class WCGGSSubDealer_007_037_OnFriendPlayerStateChanged : WCGSubDealer<ZALSALIO.p007_FriendOp.ZALSALIO_007_037_OnFriendPlayerStateChanged>
{
    public WCGGSSubDealer_007_037_OnFriendPlayerStateChanged()
    { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p007_FriendOp.ZALSALIO_007_037_OnFriendPlayerStateChanged _msg)
    {
        if (_msg == null)
        {
            return;
        }
        // Forwards the friend's fuid and new player state value without interpreting the state.
        WCGSingleton<WCGFriendMgr>.instance.onFriendPlayerStateChanged(_msg.getFuid(), _msg.getNewState());
    }
}

public class WCGGSSubDealer_007_038_OnFriendNameChanged : WCGSubDealer<ZALSALIO.p007_FriendOp.ZALSALIO_007_038_OnFriendNameChanged>
{
    public WCGGSSubDealer_007_038_OnFriendNameChanged()
    { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p007_FriendOp.ZALSALIO_007_038_OnFriendNameChanged _msg)
    {
        if (_msg == null)
        {
            return;
        }
        // Forwards the fuid and new name so the manager can update the stored friend entry.
        WCGSingleton<WCGFriendMgr>.instance.onFriendNameChanged(_msg.getFuid(), _msg.getNewName());
    }
}

public class WCGGSSubDealer_007_039_OnFriendIconChanged : WCGSubDealer<ZALSALIO.p007_FriendOp.ZALSALIO_007_039_OnFriendIconChanged>
{
    public WCGGSSubDealer_007_039_OnFriendIconChanged()
    { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p007_FriendOp.ZALSALIO_007_039_OnFriendIconChanged _msg)
    {
        if (_msg == null)
        {
            return;
        }
        // Forwards the fuid and the new icon value as received.
        WCGSingleton<WCGFriendMgr>.instance.onFriendIconChanged(_msg.getFuid(), _msg.getNewIcon());
    }
}
