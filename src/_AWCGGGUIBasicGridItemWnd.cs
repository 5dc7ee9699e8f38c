/// <summary>
/// Grid item base that supplies the game's default replacement texture and shared texture cache to
/// the framework grid item class.
/// </summary>
public abstract class _AWCGGGUIBasicGridItemWnd<T> : GarvaFen._ATALUGUIBasicGridItemWnd<T> where T : GarvaFen._TALUGUIMonoGridItem
{
    protected override UnityEngine.Texture _defaultReplaceTexture { get { return WCGGameCommonInfo.instance.obj.defaultTexture; } }
    protected override GarvaFen._AALUITextureCacheMgr _textureCacheMgr { get { return WCGGGUITextureCacheMgr.instance; } }

    protected _AWCGGGUIBasicGridItemWnd(T _wnd) : base(_wnd)
    {
    }
}
