/// <summary>
/// Loader that fetches an asset bundle by path, instantiates the named GameObject, wraps its
/// WCGGGUIMonoCommonPrefabShow component in a window parented under the given transform, and leaves
/// it hidden for the caller to show. _setLoadDone is called on every exit path, success or failure,
/// and on failure wnd stays null.
/// </summary>
public class WCGGPVELoadPrefabInfo : GarvaFen._AALBasicLoadObj {
    public WCGGPVELoadPrefabInfo(WCGCommonAssetPathInfo _info , UnityEngine.Transform _parent) {
        _m_AssetInfo = _info;
        _m_parent = _parent;
        _m_wnd = null;
    }

    public WCGCommonAssetPathInfo noticeInfo { get { return _m_AssetInfo; } }

    public WCGGGUIWndCommonPrefabShow wnd { get { return _m_wnd; } }

    protected override void _loadOp() {

        // Loading is asynchronous; _loadUIDelegate receives the result.
        WCGGameResCore.instance.loadAsset(_m_AssetInfo.assetPath , _loadUIDelegate);
    }

    protected void _loadUIDelegate(bool _isSuc , GarvaFen.ALAssetBundleObj _assetObj) {
        if(false == _isSuc) {
            UnityEngine.Debug.LogError("Load GUI Assset: " + _m_AssetInfo.assetPath + " res file load fail!");
            _setLoadDone();
            return;
        }

        // Loads the object named by wndObjName from the bundle; a non-GameObject result is treated
        // as missing.
        UnityEngine.GameObject tObj = _assetObj.load(_m_AssetInfo.wndObjName) as UnityEngine.GameObject;
        if(null == tObj) {
            UnityEngine.Debug.LogError("load res: " + _m_AssetInfo.wndObjName + " error!");
            _setLoadDone();
            return;
        }

        UnityEngine.GameObject tNewObj = UnityEngine.Object.Instantiate(tObj);
        if(null == tNewObj) {
            _setLoadDone();
            return;
        }

        WCGGGUIMonoCommonPrefabShow tMono = tNewObj.GetComponent<WCGGGUIMonoCommonPrefabShow>();
        if(null == tMono) {
            _setLoadDone();
            return;
        }

        _m_wnd = new WCGGGUIWndCommonPrefabShow(tMono);
        // After parenting, position is zeroed and scale set to one so the prefab sits at the
        // parent's origin at its own size.
        _m_wnd.go.transform.SetParent(_m_parent);
        
        _m_wnd.go.transform.localPosition = UnityEngine.Vector3.zero;
        _m_wnd.go.transform.localScale = UnityEngine.Vector3.one;
        // Kept hidden; the caller shows it in its load callback.
        _m_wnd.hideWnd();

        _setLoadDone();
    }

    protected override void _discard() {
        if(_m_wnd != null) {
            _m_wnd.discard();
        }

        _m_wnd = null;
    }

    private WCGCommonAssetPathInfo _m_AssetInfo;
    private UnityEngine.Transform _m_parent;

    private WCGGGUIWndCommonPrefabShow _m_wnd;
}
