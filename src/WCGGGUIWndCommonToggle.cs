using UnityEngine;
/// <summary>
/// grid元素界面
/// </summary>
public class WCGGGUIWndCommonToggle : _ATWCGGGUIWndToggleItem<WCGGGUIMonoCommonToggle>
{
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="_wnd">显示界面</param>
    public WCGGGUIWndCommonToggle(WCGGGUIMonoCommonToggle _wnd)
        : base(_wnd)
    {
    }
}
