/// <summary>
/// Login platforms numbered by position, from GUEST 1 to QQ 7, with NONE as 0.
/// </summary>
public enum EWCGAppLoginPlatformType { NONE, GUEST, VK, FACEBOOK, GOOGLE, GAMECENTER, WECHAT, QQ }
