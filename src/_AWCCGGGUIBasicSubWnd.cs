/// <summary>
/// Adapts the framework's sub-window base to this game by supplying its default replacement texture
/// and its shared texture cache.
/// </summary>
public abstract class _AWCCGGGUIBasicSubWnd<T> : GarvaFen._ATALBasicUISubWnd<T> where T : GarvaFen._AALBasicUIWndMono
{
    protected override UnityEngine.Texture _defaultReplaceTexture { get { return WCGGameCommonInfo.instance.obj.defaultTexture; } }
    protected override GarvaFen._AALUITextureCacheMgr _textureCacheMgr { get { return WCGGGUITextureCacheMgr.instance; } }

    public _AWCCGGGUIBasicSubWnd(T _wnd) : base(_wnd)
    {
    }
}
