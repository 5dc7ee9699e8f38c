/// <summary>
/// Item kinds and item use kinds; BAG_ITEM is an alias of ITEM.
/// </summary>
public enum EWCGItemType
{
    NONE,
    CURRENCY,
    CARD,
    CARD_CHIP,
    RUNE_CHIP,
    ITEM,
    /// <summary>
    /// BAG_ITEM shares ITEM's value 5, so SERVER_GOODS continues at 6 and GUILD_EXP at 7;
    /// Enum.ToString on 5 may return either name.
    /// </summary>
    BAG_ITEM = ITEM,
    SERVER_GOODS,
    GUILD_EXP,
}

public enum EWCGItemUseType
{
    NONE,
    CHOOSE,
    REWARD
}
