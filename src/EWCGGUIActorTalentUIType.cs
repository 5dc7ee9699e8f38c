/// <summary>
/// CARD_DETAIL is the default 0.
/// </summary>
public enum EWCGGUIActorTalentUIType 
{
    CARD_DETAIL,        // 卡牌详细
    CARD_TOOLTIP,       // 卡牌提示
    CARD_PROPERTY,      // 卡牌属性
}
