/// <summary>
/// QUALIFYING is the default 0.
/// </summary>
public enum EWCGFunctionType
{
    QUALIFYING, // 排位匹配
    QUALIFYING_1V1, // 1对1排位赛
    QUALIFYING_2V2, // 2对2排位赛
    CUSSTOM_BATTLE, // 自定义匹配
    PVE_BATTLE, // 快速匹配
    FRIEND, // 好友
    SHOP, // 商店
    CARD_ATLAS, // 图鉴
}
