/// <summary>
/// Sub-window base that supplies the login common info's default texture as the replacement texture
/// and returns null as its texture cache manager.
/// </summary>
public abstract class _AWCCGPGUIBasicSubWnd<T> : GarvaFen._ATALBasicUISubWnd<T> where T : GarvaFen._AALBasicUIWndMono {
    public _AWCCGPGUIBasicSubWnd(T _wnd) : base(_wnd) {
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
