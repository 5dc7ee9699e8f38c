/// <summary>
/// Main orders of the game server's protocol, the first byte of each message.
/// </summary>
public enum _EWCGGSGameServerMainProtocolOrder
{
    BasicOp = 1,
    MatchOp = 2,
    PlayerOp = 3,
    CardAtlasOp = 4,
    ShopOp = 5,
    CustomGameOp = 8,
    LevelOp = 9,
}

/// <summary>
/// The highest sub order of each main order; a main-order dealer keeps a slot for each one up to it.
/// </summary>
public enum _EWCGGSGameServerBasicSubProtocolOrder
{
    MaxGameServerBasicOrderCnt = 30,
}

public enum _EWCGGSGameServerMatchSubProtocolOrder
{
    MaxGameServerMatchOrderCnt = 100,
}

public enum _EWCGGSGameServerPlayerSubProtocolOrder
{
    MaxGameServerPlayerOrderCnt = 100,
}

public enum _EWCGGSGameServerCardAtlasSubProtocolOrder
{
    MaxCardAtlasOrderCnt = 30,
}

public enum _EWCGGSGameServerShopSubProtocolOrder
{
    MaxGameServerShopOrderCnt = 30,
}

public enum _EWCGGSGameServerCustomGameSubProtocolOrder
{
    MaxGameServerCustomGameOrderCnt = 60,
}

public enum _EWCGGSGameServerLevelSubProtocolOrder
{
    MaxGameServerLevelOrderCnt = 20,
}
