/// <summary>
/// Grid sub-window base for a container mono of _T_ITEM_MONO cells. It gives the framework the
/// game's default replacement texture and shared texture cache, and forwards the container mono to
/// the base constructor.
/// </summary>
public abstract class _AWCGGGUIBasicGridSubWnd<_T_ITEM_MONO, _T_CONTAINER_MONO, _T_ITEM_WND> : 
    GarvaFen._AALUGUIBasicGridSubWnd<_T_ITEM_MONO, _T_CONTAINER_MONO, _T_ITEM_WND>
    where _T_ITEM_MONO : GarvaFen._TALUGUIMonoGridItem where _T_CONTAINER_MONO : GarvaFen._TALUGUIMonoGridWnd<_T_ITEM_MONO> where _T_ITEM_WND : GarvaFen._ATALUGUIBasicGridItemWnd<_T_ITEM_MONO>
{
    protected override UnityEngine.Texture _defaultReplaceTexture { get { return WCGGameCommonInfo.instance.obj.defaultTexture; } }
    protected override GarvaFen._AALUITextureCacheMgr _textureCacheMgr { get { return WCGGGUITextureCacheMgr.instance; } }
    
    protected _AWCGGGUIBasicGridSubWnd(_T_CONTAINER_MONO _wnd) : base(_wnd)
    {
    }
}
