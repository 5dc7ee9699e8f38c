/// <summary>
/// <see cref="GarvaFen._ATALUGUISubWndBasicContainer"/>
/// </summary>
public abstract class _AWCGGGUIBasicSubWndContainer<_T_ITEM_MONO, _T_CONTAINER_MONO, _T_ITEM_WND> : 
    GarvaFen._ATALUGUISubWndBasicContainer<_T_ITEM_MONO, _T_CONTAINER_MONO, _T_ITEM_WND>
    where _T_ITEM_MONO : GarvaFen._AALBasicUIWndMono where _T_CONTAINER_MONO : GarvaFen._TALUGUIMonoContainerWnd<_T_ITEM_MONO>
    where _T_ITEM_WND : GarvaFen._ATALBasicUISubWnd<_T_ITEM_MONO>
{
    /// <summary>
    /// The getter reads WCGGameCommonInfo on every access, so the returned texture follows whatever
    /// that singleton holds at the time.
    /// </summary>
    protected override UnityEngine.Texture _defaultReplaceTexture { get { return WCGGameCommonInfo.instance.obj.defaultTexture; } }
    /// <summary>
    /// Every container of this kind shares the one WCGGGUITextureCacheMgr instance.
    /// </summary>
    protected override GarvaFen._AALUITextureCacheMgr _textureCacheMgr { get { return WCGGGUITextureCacheMgr.instance; } }
    
    /// <summary>
    /// The container mono is passed straight to the framework base.
    /// </summary>
    protected _AWCGGGUIBasicSubWndContainer(_T_CONTAINER_MONO _containerMono) : base(_containerMono)
    {
    }
}
