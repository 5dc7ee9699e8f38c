/// <summary>
/// Top-level window base that takes a window layer and supplies the game's default replacement
/// texture and shared texture cache to the framework window class.
/// </summary>
public abstract class _AWCGGGUIBasicWnd<T> : GarvaFen._ATALBasicUIWnd<T> where T : GarvaFen._AALBasicUIWndMono
{
    protected override UnityEngine.Texture _defaultReplaceTexture { get { return WCGGameCommonInfo.instance.obj.defaultTexture; } }
    protected override GarvaFen._AALUITextureCacheMgr _textureCacheMgr { get { return WCGGGUITextureCacheMgr.instance; } }

    protected _AWCGGGUIBasicWnd(GarvaFen.EALUIWndLayer _layer) : base(_layer)
    {
    }
}
