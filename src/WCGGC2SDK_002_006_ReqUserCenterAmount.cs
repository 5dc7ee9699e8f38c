/// <summary>
/// 游戏逻辑请求 : 002 : 006 : 渠道个人操作按钮数量请求
/// </summary>
public class WCGGC2SDK_002_006_ReqUserCenterAmount {

}
