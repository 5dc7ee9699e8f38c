/*
此文件为自动创建文件,有自动创建的部分顺序
dealer,order dealer,stage order dealer,protocol
主顺序(类似文件包的大顺序)
子顺序(类似protocol的id)
*/

using UnityEngine;

using LitJson;

using ZALSALIO.p007_FriendOp;

using ALBasicProtocolPack;



public class WCGSGMainDealer_007_FriendOp : ALBasicProtocolMainOrderDealer
{
    /// <summary>
    /// Registers 23 friend handlers under base arguments 7 and 40; 40 equals the highest sub id
    /// registered, the 040 friend chat notification.
    /// </summary>
    public WCGSGMainDealer_007_FriendOp()
        : base(7, 40)
    {
        // Request replies 001 to 009 come first, followed by the change notifications 030 to 039.
        this.regDealer(new WCGGSSubDealer_007_001_RetFriendList());
        this.regDealer(new WCGGSSubDealer_007_002_RetFriendAppList());
        this.regDealer(new WCGGSSubDealer_007_003_RetAcceptFriendApp());
        this.regDealer(new WCGGSSubDealer_007_004_RetReCommandList());
        this.regDealer(new WCGGSSubDealer_007_005_RetApplyForAdd());
        this.regDealer(new WCGGSSubDealer_007_006_RetRejectFriendApp());
        this.regDealer(new WCGGSSubDealer_007_007_RetDeleteRecommend());
        this.regDealer(new WCGGSSubDealer_007_008_RetDeleteFriend());
        this.regDealer(new WCGGSSubDealer_007_009_RetSearchAndApplyForFriend());
        this.regDealer(new WCGGSSubDealer_007_030_OnAddNewFriend());
        this.regDealer(new WCGGSSubDealer_007_031_OnAddNewApp());
        this.regDealer(new WCGGSSubDealer_007_032_OnAddNewRecommend());
        this.regDealer(new WCGGSSubDealer_007_033_OnRemoveOneFriend());
        this.regDealer(new WCGGSSubDealer_007_034_OnRemoveOneApp());
        this.regDealer(new WCGGSSubDealer_007_035_OnRemoveOneRecommend());
        this.regDealer(new WCGGSSubDealer_007_036_OnFriendOnlineStateChanged());
        this.regDealer(new WCGGSSubDealer_007_037_OnFriendPlayerStateChanged());
        this.regDealer(new WCGGSSubDealer_007_038_OnFriendNameChanged());
        this.regDealer(new WCGGSSubDealer_007_039_OnFriendIconChanged());
        // Chat handlers 010 to 012 are registered after the 03x notifications, not in sub id
        // order; 013 to 029 have no handler.
        this.regDealer(new WCGGSSubDealer_007_010_ReqLoadFriendChatList());
        this.regDealer(new WCGGSSubDealer_007_011_ReqSendFriendChat());
        this.regDealer(new WCGGSSubDealer_007_012_ReqSetCurrentChatFriend());
        // The 040 chat notification is registered last.
        this.regDealer(new WCGGSSubDealer_007_040_OnFriendChatNotify());
    }
}
