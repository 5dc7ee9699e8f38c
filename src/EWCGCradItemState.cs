/// <summary>
/// Card item states numbered by position, from NONE 0 to WHOLE_CARD_RES_NOT_ENOUGH 10; inserting a
/// member renumbers every later one.
/// </summary>
public enum EWCGCradItemState
{
    NONE,
    CHIP_CAN_NOT_COMPOSITE, //碎片不能合成
    CHIP_CAN_COMPOSITE, //碎片可以合成
    WHOLE_CARD_ON_CARD_UP, //完整的卡牌在升级中
    WHOLE_CARD_NOT_CARD_UP, //全卡牌未升级
    WHOLE_CARD_CAN_NOT_CARD_UP, //全卡牌不能升级,条件不满足
    WHOLE_CARD_CARD_UP_COMPLETE, //全卡牌已升级完成
    FULL_LEVEL,
    WHOLE_CARD_ALL_NOT_ENOUGH,
    WHOLE_CARD_CHIP_NOT_ENOUGH,
    WHOLE_CARD_RES_NOT_ENOUGH,
}
