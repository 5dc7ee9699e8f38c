/*
 * Builds the dispatcher for the player main protocol order. It hands the base class the main order
 * number and the player enum's maximum sub-order value, then registers one sub-dealer object per
 * handled sub-order. Request replies such as rename, season and reward data sit in the low
 * numbers, and update notifications start at 050.
 */
using ALBasicProtocolPack;

public class WCGGSMainDealer_003_PlayerOp : ALBasicProtocolMainOrderDealer
{
    public WCGGSMainDealer_003_PlayerOp() :
        base((int)_EWCGGSGameServerMainProtocolOrder.PlayerOp, (int)_EWCGGSGameServerPlayerSubProtocolOrder.MaxGameServerPlayerOrderCnt)
    {
        regDealer(new WCGGSSubDealer_003_001_RetNormalBattleRecords());
        regDealer(new WCGGSSubDealer_003_002_RetNormalBattleRecordDetail());
        regDealer(new WCGGSSubDealer_003_003_RetPlayerInfo());
        regDealer(new WCGGSSubDealer_003_004_RetRename());
        regDealer(new WCGGSSubDealer_003_005_RetGmCommand());
        regDealer(new WCGGSSubDealer_003_006_ReqQueryLineups());
        regDealer(new WCGGSSubDealer_003_007_RetSeasonInfo());
        regDealer(new WCGGSSubDealer_003_008_RetSeasonRankList());
        regDealer(new WCGGSSubDealer_003_010_RetQueryOwnedIcons());
        regDealer(new WCGGSSubDealer_003_011_RetChangeIcon());
        regDealer(new WCGGSSubDealer_003_012_RetQueryPlayerParams());
        regDealer(new WCGGSSubDealer_003_014_RetBindingMail());
        regDealer(new WCGGSSubDealer_003_015_RetQueryBindingInfo());
        regDealer(new WCGGSSubDealer_003_016_RetEliteBattleRecords());
        // Number 013 has no dealer here.
        regDealer(new WCGGSSubDealer_003_017_RetEliteBattleRecordDetail());
        regDealer(new WCGGSSubDealer_003_050_OnCurrencyUpdate());
        regDealer(new WCGGSSubDealer_003_051_OnMMRatingUpdate());
        regDealer(new WCGGSSubDealer_003_052_OnGainItemList());
        // Two different dealer classes both carry the number 053 in their names, one for grades
        // updates and one for box item gains.
        regDealer(new WCGGSSubDealer_003_053_OnGradesInfoUpdate());
        regDealer(new WCGGSSubDealer_003_053_OnGainBoxItemList());
        regDealer(new WCGGSSubDealer_003_054_OnPlayerGainIcon());
        regDealer(new WCGGSSubDealer_003_056_OnPlayerParamUpdated());
        // Numbers 009 and 018 onward are registered after the 05x notification dealers, so
        // registration order does not follow the numbering.
        regDealer(new WCGGSSubDealer_003_009_RetPickUpSeasonBalanceReward());
        regDealer(new WCGGSSubDealer_003_018_ReqNewestPlayerBattleRecord());
        regDealer(new WCGGSSubDealer_003_019_RetSetVoiceSetting());
        regDealer(new WCGGSSubDealer_003_020_RetSaveLineup());
        regDealer(new WCGGSSubDealer_003_021_RetQueryConfirmType());
        regDealer(new WCGGSSubDealer_003_022_RetGetGiftByCode());
        regDealer(new WCGGSSubDealer_003_023_RetDailyLadderGradeReward());
        regDealer(new WCGGSSubDealer_003_024_RetFetchDailyLadderGradeReward());
        regDealer(new WCGGSSubDealer_003_025_RetDailyMatchFirstWinLvlReward());
        regDealer(new WCGGSSubDealer_003_026_RetFetchDailyMatchFirstWinLvlReward());
        regDealer(new WCGGSSubDealer_003_027_ReqBattleStatList());
        // Number 028 has the same class-name suffix as 008 but is a separate dealer class.
        regDealer(new WCGGSSubDealer_003_028_RetSeasonRankList());
        regDealer(new WCGGSSubDealer_003_057_OnUpdateSeasonBalance());
        regDealer(new WCGGSSubDealer_003_058_OnUpdateJoinGuildRemainSec());
        regDealer(new WCGGSSubDealer_003_059_OnSeasonRankUpdated());
        // Number 055 is not registered in this list.
        regDealer(new WCGGSSubDealer_003_060_OnBattleStatUpdated());
    }
}
