/// <summary>
/// 基本Grid
/// </summary>
public abstract class _AWCGPGUIBasicGridWnd<_T_ITEM_MONO , _T_CONTAINER_MONO , _T_ITEM_WND> : GarvaFen._AALUGUIBasicGridWnd<_T_ITEM_MONO , _T_CONTAINER_MONO , _T_ITEM_WND>
    where _T_ITEM_MONO : GarvaFen._TALUGUIMonoGridItem
    where _T_CONTAINER_MONO : GarvaFen._TALUGUIMonoGridWnd<_T_ITEM_MONO>
    where _T_ITEM_WND : GarvaFen._ATALUGUIBasicGridItemWnd<_T_ITEM_MONO> {
    /// <summary>
    /// The UI layer is passed straight to the base grid window.
    /// </summary>
    protected _AWCGPGUIBasicGridWnd(GarvaFen.EALUIWndLayer _layer) : base(_layer) {

    }

    #region implement abstract

    protected override UnityEngine.Texture _defaultReplaceTexture {
        get {
            // Replacement texture comes from the login common info's default texture, the same
            // source the other base windows use.
            return WCGPLoginCommonInfo.instance.obj.defaultTexture;
        }
    }

    protected override GarvaFen._AALUITextureCacheMgr _textureCacheMgr {
        get {
            // No texture cache manager is supplied; every access returns null.
            return null;
        }
    }

    #endregion
}
