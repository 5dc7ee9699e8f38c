/// <summary>
/// Binds the shared toggle behaviour to the common toggle view used by both replay windows.
/// </summary>
public class WCGGGUIWndReplayControlToggle : _ATWCGGGUIWndToggleItem<WCGGGUIMonoCommonToggle>
{
    public WCGGGUIWndReplayControlToggle(WCGGGUIMonoCommonToggle _wnd) : base(_wnd)
    {
    }
}
