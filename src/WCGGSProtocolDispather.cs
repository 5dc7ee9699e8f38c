/*
 * Registers one main dealer for each main order of the gate server protocol, 001 through 022, so
 * the base ALBasicProtocolDispather can route each incoming message.
 * WCGGSClientListener.receiveMes tries this dispatcher first and falls back to the unsafe
 * dispatcher when DealProtocol returns false.
 */
using UnityEngine;

using ALBasicProtocolPack;


public class WCGGSProtocolDispather : ALBasicProtocolDispather
{

    public WCGGSProtocolDispather()
    {
        //基础操作
        RegProtocol(new WCGGSMainDealer_001_BasicOp());
        //服务器匹配操作 
        RegProtocol(new WCGGSMainDealer_002_MatchOp());
        //玩家操作
        RegProtocol(new WCGGSMainDealer_003_PlayerOp());
        //卡牌图鉴操作
        RegProtocol(new WCGGSMainDealer_004_CardAtlasOp());
        //商店操作
        RegProtocol(new WCGGSMainDealer_005_ShopOp());
        //邮箱操作
        RegProtocol(new WCGSGMainDealer_006_MailOp());
        //好友列表操作
        RegProtocol(new WCGSGMainDealer_007_FriendOp());
        //多人行为操作
        RegProtocol(new WCGGSMainDealer_008_CustomGameOp());

        // The dealers from here on have no label; their class names give their areas.
        RegProtocol(new WCGGSMainDealer_009_LevelOp());

        RegProtocol(new WCGGSMainDealer_010_BattleOp());

        RegProtocol(new WCGSGMainDealer_011_ClientDataOp());
        RegProtocol(new WCGSGMainDealer_012_TaskOp());
        RegProtocol(new WCGSGMainDealer_013_ChatOp());
        RegProtocol(new WCGSGMainDealer_014_GuildOp());
        RegProtocol(new WCGSGMainDealer_015_EquitableArenaOp());
        RegProtocol(new WCGSGMainDealer_016_ActivityOp());
        RegProtocol(new WCGSGMainDealer_017_CasualOp());
        RegProtocol(new WCGSGMainDealer_018_SummonOp());
        RegProtocol(new WCGGSMainDealer_019BagOp());
        RegProtocol(new WCGSGMainDealer_020_GrowUpOp());
        RegProtocol(new WCGSGMainDealer_021_RechargeOp());
        RegProtocol(new WCGSGMainDealer_022_PlayerBuffOp());
    }
}
