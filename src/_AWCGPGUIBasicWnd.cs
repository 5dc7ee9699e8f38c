/// <summary>
/// Top-level window base that takes a UI layer, uses the login common info's default texture as
/// replacement and returns null as its texture cache manager.
/// </summary>
public abstract class _AWCGPGUIBasicWnd<T> : GarvaFen._ATALBasicUIWnd<T> where T : GarvaFen._AALBasicUIWndMono {
    protected _AWCGPGUIBasicWnd(GarvaFen.EALUIWndLayer _layer) : base(_layer) {

    }

    #region implement abstract

    protected override UnityEngine.Texture _defaultReplaceTexture {
        get {
            return WCGPLoginCommonInfo.instance.obj.defaultTexture;
        }
    }

    protected override GarvaFen._AALUITextureCacheMgr _textureCacheMgr {
        get {
            return null;
        }
    }
    #endregion
}
