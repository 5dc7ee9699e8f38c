/// <summary>
/// Grid-item base that uses the login common info's default texture as its replacement texture and
/// returns null as its texture cache manager.
/// </summary>
public abstract class _AWCGPGUIBasicGridItemWnd<T> : GarvaFen._ATALUGUIBasicGridItemWnd<T> where T : GarvaFen._TALUGUIMonoGridItem {
    protected _AWCGPGUIBasicGridItemWnd(T _wnd) : base(_wnd) {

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
