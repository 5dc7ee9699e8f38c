/// <summary>
/// CARD_CHIP and RUNE_CHIP are separate types from CARD and ITEM.
/// </summary>
public enum EWCGItemType
{
    NONE,
    CURRENCY,
    CARD,
    CARD_CHIP,
    RUNE_CHIP,
    ITEM
}

public enum EWCGItemUseType
{
    NONE,
    CHOOSE,
    REWARD
}
