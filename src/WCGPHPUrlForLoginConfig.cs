using System.Collections.Generic;

/// <summary>
/// Data holder for the login PHP config; field names must match the incoming data keys for LitJson
/// to fill them.
/// </summary>
public class WCGPHPUrlForLoginConfig
{
    // GameServer 连接地址
    public string serverConnectIpForIpv4;
    public string serverConnectPortForIpv4;
    public string serverConnectIpForIpv6;
    public string serverConnectPortForIpv6;
    // plat文件下载链接
    public List<string> gamePlatResRawUrlList;
    // game文件下载链接
    public List<string> gameResRawUrlList;
    // plat文件下载链接
    public List<string> gamePlatResCDNUrlList;
    // game文件下载链接
    public List<string> gameResCDNUrlList;
    /// <summary>
    /// 是否强制更新客户端
    /// false 非强制更新
    /// true  强更新
    /// </summary>
    public bool isForcedUpdateClient;
    /// <summary>
    /// 是否提示更新客户端
    /// false 非提示更新
    /// true  提示更新
    /// </summary>
    public bool isPromptUpdateClient;
    /// <summary>
    /// 新客户端版本号
    /// </summary>
    public string newClientVersion;
    /// <summary>
    /// 新客户版本 下载地址
    /// </summary>
    public string newClientUpdateUrl;
    /// <summary>
    /// 平台id号  tw xj tg isd ysg
    /// </summary>
    public int platformId;
    /// <summary>
    /// 游戏登陆接口  或 user_sign 接口
    /// 用于获取下载链接 与 强制更新客户端 提示更新客户端 字段
    /// </summary>
    public string userSignUrl;
    /// <summary>
    /// 游戏充值签名接口
    /// </summary>
    public string rechargeSignUrl;
    public string customerServiceURL;
    /// <summary>
    /// 游戏游戏烇id
    /// </summary>
    public string gameId;
    /// <summary>
    /// 游戏运营商  每个客户的运营商信息不同 与平台id 配合使用 加密使用 游戏中不使用
    /// </summary>
    public string carrier;
    /// <summary>
    /// 发布渠道  每个客户的渠道信息不同 游戏中不使用
    /// </summary>
    public string channel;
    /// <summary>
    /// 游戏支持的登陆方式列表（EWCGAppLoginPlatformType）
    /// </summary>
    public List<EWCGAppLoginPlatformType> loginPlatTypeList;

    public bool isShareAccount;
    public string serverId;
    public bool isOpenPHPAD = false;
}
