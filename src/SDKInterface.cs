/// <summary>
/// The native SDK modules, by the main id of their messages (WCGGC2SDK_&lt;main&gt;_&lt;sub&gt;).
/// </summary>
public enum SDKInterface
{
    SDK = 1,
    Login = 2,
    AdSDK = 4,
}

/// <summary>
/// The requests sent to the native SDK, by their sub id within their module.
/// </summary>
public enum ESDK2GCProtocol
{
    SDK_REQ_PERMESSIONS = 1,
    SDK_REQ_INIT = 2,
    SDK_REQ_UPDATE = 3,
    SDK_REQ_SDK_CONFIG = 4,
    SDK_REQ_EXIT_GAME = 10,

    LOGIN_REQ_AUTO = 1,
    LOGIN_REQ_USER_LOGIN = 2,
    LOGIN_REQ_PROCESS_USER_CENTER_BY_INDEX = 8,
    LOGIN_REQ_IS_GUEST_BIND = 10,
    LOGIN_REQ_BING_GUEST = 11,
    LOGIN_REQ_FORCED_BING_GUEST = 12,

    AD_REQ_LOGIN_SUCCESS = 1,
    AD_REQ_ENTER_PLAYER_NAME = 2,
    AD_REQ_GUIDE_FINISH = 3,
    AD_REQ_FRIST_MATCH = 4,
    AD_REQ_PURCHASE = 5,
    AD_REQ_FOUR_MATCH = 6,
    AD_REQ_MIVITO_PHP = 7,
    AD_REQ_BIND_EMAIL = 8,
}
