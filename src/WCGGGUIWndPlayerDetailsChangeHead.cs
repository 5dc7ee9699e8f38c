/*
 * Wraps a prefab-backed sub-window that hosts a head-icon grid. It passes the constructor's asset
 * path and object name, plus the shared resource core, default texture and texture cache
 * singletons, to the base class. The grid wrapper is built from wnd.grid in _onWndInitDone. The
 * discard, reset and show hooks forward to the grid only when it exists, so each hook does nothing
 * if the prefab has no grid.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndPlayerDetailsChangeHead : _ATALBasicLoadPrefabSubUIWnd<WCGGGUIMonoPlayerDetailsChangeHead> {

    private WCGGGUIWndHeadIconGrid _m_gHeadGrid;
    private string _m_sAssetPath;
    private string _m_sObjNmae;

    public WCGGGUIWndPlayerDetailsChangeHead(string _assetPath, string _objName, Transform _parent)
        : base(_parent) {

            _m_sAssetPath = _assetPath;
            _m_sObjNmae = _objName;
    }
    protected override string _monoAssetPath
    {
        get { return _m_sAssetPath; }
    }

    protected override string _monoObjName
    {
        get { return _m_sObjNmae; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    protected override Texture _defaultReplaceTexture
    {
        get { return WCGGameCommonInfo.instance.obj.defaultTexture; }
    }

    protected override _AALUITextureCacheMgr _textureCacheMgr
    {
        get { return WCGGGUITextureCacheMgr.instance; }
    }

    protected override void _onDiscard() {
        if (_m_gHeadGrid != null) {
            _m_gHeadGrid.discard();
        }
    }

    protected override void _onHideWnd() {
    }

    protected override void _onReset() {
        if (_m_gHeadGrid != null) {
            _m_gHeadGrid.resetWnd();
        }
    }

    protected override void _onShowWnd() {
        if (_m_gHeadGrid != null) {
            // showWnd runs before init on every show, so the grid is initialized again each time
            // this window opens, not only once.
            _m_gHeadGrid.showWnd();
            _m_gHeadGrid.init();
        }
    }

    protected override void _onWndInitDone() {
        if (wnd.grid != null) {
            _m_gHeadGrid = new WCGGGUIWndHeadIconGrid(wnd.grid);
        }
    }
}
