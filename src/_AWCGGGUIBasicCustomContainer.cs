/// <summary>
/// Game-specific base for custom containers. It supplies the game's default replacement texture and
/// the shared WCGGGUITextureCacheMgr, and passes the window layer through to the framework base
/// constructor.
/// </summary>
public abstract class _AWCGGGUIBasicCustomContainer<_T_ITEM_MONO, _T_CONTAINER_MONO, _T_ITEM_WND> :
    GarvaFen._ATALUGUIWndBasicCustomContainer<_T_ITEM_MONO, _T_CONTAINER_MONO, _T_ITEM_WND> where _T_ITEM_MONO : GarvaFen._AALBasicUIWndMono where _T_CONTAINER_MONO : GarvaFen._TALUGUIMonoCustomContainerWnd where _T_ITEM_WND : GarvaFen._ATALBasicUISubWnd<_T_ITEM_MONO>
{
    protected override UnityEngine.Texture _defaultReplaceTexture { get { return WCGGameCommonInfo.instance.obj.defaultTexture; } }
    protected override GarvaFen._AALUITextureCacheMgr _textureCacheMgr { get { return WCGGGUITextureCacheMgr.instance; } }

    protected _AWCGGGUIBasicCustomContainer(GarvaFen.EALUIWndLayer _layer) : base(_layer)
    {
    }
}
