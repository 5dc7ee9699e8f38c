/// <summary>
/// 有子UI的窗口容器
/// </summary>
public abstract class _AWCGPGUIBasicSubWndContainer<_T_ITEM_MONO , _T_CONTAINER_MONO , _T_ITEM_WND> : GarvaFen._ATALUGUISubWndBasicContainer<_T_ITEM_MONO , _T_CONTAINER_MONO , _T_ITEM_WND>
    where _T_ITEM_MONO : GarvaFen._AALBasicUIWndMono
    where _T_CONTAINER_MONO : GarvaFen._TALUGUIMonoContainerWnd<_T_ITEM_MONO>
    where _T_ITEM_WND : GarvaFen._ATALBasicUISubWnd<_T_ITEM_MONO> {
    /// <summary>
    /// The container mono is handed straight to the base container.
    /// </summary>
    protected _AWCGPGUIBasicSubWndContainer(_T_CONTAINER_MONO _containerMono) : base(_containerMono) {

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
