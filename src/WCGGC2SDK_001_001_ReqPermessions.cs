/// <summary>
/// 游戏请求权限列表
/// </summary>
public class WCGGC2SDK_001_001_ReqPermessions {

}
