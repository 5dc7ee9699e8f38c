/*
 * Drives the in-battle HUD window, which wraps the mini-map, a row of mini-map remark buttons, a
 * scale (zoom) button and a race-face toggle. Zoom state lives in _m_bZoonIn and the pending
 * remark in _m_wSelectBattleRemark, and both are changed by the click handlers wired in
 * _onWndInitDone. A mini-map click does one of two things. If a remark is pending, it queues a
 * player operation at the clicked world position. Otherwise, it moves the mini-map view. The face
 * toggle opens or closes the face list window and hides the sign object while that list is open.
 */
using System.Collections.Generic;
using UnityEngine;

using GarvaFen;

public class WCGGGUIWndBattle : _ATALBasicUIWnd<WCGGGUIMonoBattle> {
    protected override string _monoAssetPath {
        get {
            return WCGGGUIMonoBattle.assetPath;
        }
    }

    protected override string _monoObjName {
        get {
            return WCGGGUIMonoBattle.objName;
        }
    }

    protected override ALResourceCore _resourceCore {
        get {
            return WCGGameResCore.instance;
        }
    }

    #region Singleton
    private static WCGGGUIWndBattle _g_instance;

    /// <summary>
    /// Built lazily: the first read of instance creates the window.
    /// </summary>
    public static WCGGGUIWndBattle instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndBattle();
            }

            return _g_instance;
        }
    }

    public WCGGGUIWndBattle() : base(EALUIWndLayer.NORMAL)
    {

    }
    #endregion
    /// <summary>
    /// Remark buttons other than the scale button; filled in _onWndInitDone, each wired to
    /// _onClickMiniMapBattleRemarkButton.
    /// </summary>
    private List<WCGGGUIWndMapRemarkItem> _m_lMapBattleRemarkList;
    private WCGGGUIWndMapRemarkItem _m_wScaleBtn;
    /// <summary>
    /// Currently selected remark, or null. Choosing another remark deselects the previous one, so
    /// at most one is selected through the click path.
    /// </summary>
    private WCGGGUIWndMapRemarkItem _m_wSelectBattleRemark;

    private WCGGGUIWndCommonToggle _m_wRaceFaceToggle;
    private bool _m_bIsOpenFaceWnd = false;

    private WCGGGUIWndBattleMiniMap _m_wBattleMiniMap;
    /// <summary>
    /// True while the mini-map is zoomed in. Clicks flip it through _autoScaleMiniMap, which also
    /// updates the mini-map scale and the scale button.
    /// </summary>
    public bool _m_bZoonIn;

    public WCGGGUIWndBattleMiniMap miniMap { get { return _m_wBattleMiniMap; } }

    /// <summary>
    /// True only when a remark is selected and its type is neither NONE nor SCALE.
    /// _onClickMiniMapWnd uses it to choose between placing a remark and moving the view.
    /// </summary>
    public bool IsReadyMiniMapRemark {
        get { return _m_wSelectBattleRemark != null && ( EWCGMapRemark.NONE != _m_wSelectBattleRemark.wnd.remarkType && EWCGMapRemark.SCALE != _m_wSelectBattleRemark.wnd.remarkType); }    
    }
    public WCGGGUIWndMapRemarkItem scaleBtn {  get { return _m_wScaleBtn;} }

    protected override void _onDiscard() {
        if(_m_wBattleMiniMap != null) {
            _m_wBattleMiniMap.discard();
        }
        _m_wBattleMiniMap = null;

        if(_m_lMapBattleRemarkList != null) {
            WCGGGUIWndMapRemarkItem remarkItem = null;

            for(int i = 0; i < _m_lMapBattleRemarkList.Count; ++i) {
                remarkItem = _m_lMapBattleRemarkList[i];

                if(remarkItem == null)
                    continue;

                remarkItem.discard();
            }
        }
        _m_lMapBattleRemarkList.Clear();

        _m_bZoonIn = false;
        _m_bIsOpenFaceWnd = false;

        if(_m_wRaceFaceToggle != null) {
            _m_wRaceFaceToggle.discard();
        }
        _m_wRaceFaceToggle = null;
    }

    protected override void _onHideWnd() {
    }

    /// <summary>
    /// Resets the sub-windows in place without discarding them and sets the zoom and face flags
    /// back to false; the objects created at init are kept.
    /// </summary>
    protected override void _onReset() {
        if(_m_wBattleMiniMap != null) {
            _m_wBattleMiniMap.resetWnd();
        }
        
        if(_m_lMapBattleRemarkList != null) {
            WCGGGUIWndMapRemarkItem remarkItem = null;

            for(int i = 0; i < _m_lMapBattleRemarkList.Count; ++i) {
                remarkItem = _m_lMapBattleRemarkList[i];

                if(remarkItem == null)
                    continue;

                remarkItem.resetWnd();
            }
        }

        _m_bZoonIn = false;
        _m_bIsOpenFaceWnd = false;
        if(_m_wRaceFaceToggle != null) {
            _m_wRaceFaceToggle.resetWnd();
        }
    }

    protected override void _onShowWnd() {
        if(_m_wBattleMiniMap != null) { 
            _m_wBattleMiniMap.showWnd();
        }

        // Every show starts with the face toggle off; _setIsOpenFaceWnd skips the work when the
        // flag is already false.
        _setIsOpenFaceWnd(false);
    }
    protected override void _onWndInitDone() {
        if (null == wnd)
            return;

        if (null != wnd.miniMap) {
            _m_wBattleMiniMap = new WCGGGUIWndBattleMiniMap(wnd.miniMap);

            _m_wBattleMiniMap.onClickMiniMapWnd += _onClickMiniMapWnd;
        }

        #region MiniMap Remarks
        // Created only when absent, so a repeated init keeps the same list instance.
        if (_m_lMapBattleRemarkList == null)
            _m_lMapBattleRemarkList = new List<WCGGGUIWndMapRemarkItem>();

        if (wnd.monoMapRemarkList != null) {
            WCGGGUIMonoMapRemarkItem monoSubWnd = null;
            for (int i = 0; i < wnd.monoMapRemarkList.Count; ++i) {
                monoSubWnd = wnd.monoMapRemarkList[i];

                if (monoSubWnd == null)
                    continue;

                WCGGGUIWndMapRemarkItem remarkItem = new WCGGGUIWndMapRemarkItem(monoSubWnd);

                // The SCALE item becomes the zoom button instead of joining the remark list; if
                // several SCALE items exist, the last one is kept.
                if (remarkItem.wnd.remarkType == EWCGMapRemark.SCALE) {
                    _m_wScaleBtn = remarkItem;

                    remarkItem.clickDelegate += _onClickScaleBtn;
                }
                else {
                    _m_lMapBattleRemarkList.Add(remarkItem);

                    remarkItem.clickDelegate += _onClickMiniMapBattleRemarkButton;
                }
            }
        }
        #endregion

        // Starts zoomed out and pushes that state to the mini-map so the view and the flag agree.
        _m_bZoonIn = false;
        if (_m_wBattleMiniMap != null)
            _m_wBattleMiniMap.setScale(_m_bZoonIn);

        if (null != wnd.monoRaceFace) {
            _m_wRaceFaceToggle = new WCGGGUIWndCommonToggle(wnd.monoRaceFace);

            _m_bIsOpenFaceWnd = false;
            _m_wRaceFaceToggle.setSelected(false);

            _m_wRaceFaceToggle.clickDelegate += _onClickFaceToggle;
        }
    }

    public void RefreshMinimaRotation() {
        if(_m_wBattleMiniMap != null) {  
            _m_wBattleMiniMap.RotationMiniMapWnd();
        }
    }
    public void SetBattleMiniMapVisualBoxPosV3(Vector3 _pos) {
        if(_m_wBattleMiniMap != null) { 
            _m_wBattleMiniMap.SetBattleMiniMapVisualBoxPosV3(_pos);
        }
    }
    
    /// <summary>
    /// Toggles zoom. When this turns zoom off, the pending remark reference is dropped, so the next
    /// mini-map click moves the view instead of placing a remark.
    /// </summary>
    void _onClickScaleBtn(WCGGGUIWndMapRemarkItem _remarkItem) {
        if (_remarkItem == null)
            return;

        _autoScaleMiniMap();

        if (!_m_bZoonIn && _m_wSelectBattleRemark != null)
            _m_wSelectBattleRemark = null;
    }

    /// <summary>
    /// Flips the zoom flag, the mini-map scale and the scale button's selected look together. It
    /// expects the scale button to have been found at init.
    /// </summary>
    private void _autoScaleMiniMap() {
        _m_bZoonIn = !_m_bZoonIn;
        if (_m_wBattleMiniMap != null)
            _m_wBattleMiniMap.setScale(_m_bZoonIn);

        _m_wScaleBtn.setSelected(_m_bZoonIn);
    }

    /// <summary>
    /// Returns early when the flag already matches, so the toggle is only told about real changes.
    /// </summary>
    private void _setIsOpenFaceWnd(bool _isOn) {
        if (_m_bIsOpenFaceWnd == _isOn)
            return;

        _m_bIsOpenFaceWnd = _isOn;
        if (_m_wRaceFaceToggle != null)
            _m_wRaceFaceToggle.setSelected(_m_bIsOpenFaceWnd);
    }

    /// <summary>
    /// Selecting a remark first zooms in if needed. Clicking the selected remark again deselects
    /// it. Clicking a different one moves the selection: with A selected, clicking B leaves only B
    /// selected.
    /// </summary>
    protected void _onClickMiniMapBattleRemarkButton(WCGGGUIWndMapRemarkItem _remarkItem) {
        if (_remarkItem == null)
            return;
        
        if (!_m_bZoonIn)
            _autoScaleMiniMap();

        if (_m_wSelectBattleRemark != null) {
            _m_wSelectBattleRemark.setSelected(false);
            _m_wSelectBattleRemark = _m_wSelectBattleRemark == _remarkItem ? null : _remarkItem;    
        }
        else {
            _m_wSelectBattleRemark = _remarkItem;
        }  

        if(_m_wSelectBattleRemark != null)
            _m_wSelectBattleRemark.setSelected(true);
    }

    /// <summary>
    /// With a placeable remark selected, the click point becomes a world position, the map zooms
    /// out, and a remark operation for the own team is queued with x and z cast to int (12.8
    /// becomes 12). The selection itself is kept. Without one, the click moves the mini-map view.
    /// </summary>
    void _onClickMiniMapWnd(Vector2 _position) {
        if (_m_wBattleMiniMap == null)
            return;
        
        if (IsReadyMiniMapRemark) {
            Vector3 worldPos = _m_wBattleMiniMap.getBattleReamrkWorldPos(_position);

            if (_m_bZoonIn)
                _autoScaleMiniMap();

            WCGSingleton<WCGPlayerOperationMgr>.instance.AddOperation(new MiniMapRemarkPlayerOp(_AWCGGStageBattle.instance.BattleMgr.SelfTeam, (int)worldPos.x, (int)worldPos.z, _m_wSelectBattleRemark.wnd.remarkType));
        }
        else {
            _m_wBattleMiniMap.switchMiniMapView(_position, true);
        }
    }

    /// <summary>
    /// Turns off the button's selected look and forgets it; returns at once when nothing is
    /// selected.
    /// </summary>
    public void clearSelectMiniMapRemark() {
        if (_m_wSelectBattleRemark == null)
            return;

        _m_wSelectBattleRemark.setSelected(false);
        _m_wSelectBattleRemark = null;
    }

    /// <summary>
    /// The sign object is hidden while the face list is open and shown again once it closes.
    /// </summary>
    void _onClickFaceToggle(bool _isOn) {
        _setIsOpenFaceWnd(_isOn);
        
        ALUGUICommon.setGameObjEnable(wnd.goSign, !_m_bIsOpenFaceWnd);

        if (_m_bIsOpenFaceWnd)
            WCGGGUIWndFaceList.instance.showWnd();
        else
            WCGGGUIWndFaceList.instance.hideWnd();
    }

    /// <summary>
    /// Closes the face list only when it is open, going through the same handler as a user click.
    /// </summary>
    public void autoCloseFactWindow() {
        if (!_m_bIsOpenFaceWnd)
            return;

        _onClickFaceToggle(false);
    }
}
