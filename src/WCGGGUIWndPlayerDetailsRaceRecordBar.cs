/*
 * Shows total games and win rate for each race statistic type, one row for each mono item listed
 * in the prefab. _onWndInitDone wraps every entry of wnd.raceItemList once. showSelfInfo and
 * showOtherInfo then ask each row for its raceType and fill it from the local record manager or
 * from another player's info. Each row does its own formatting, so a null record shows 0 games and
 * 0.0%.
 */
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

public class WCGGGUIWndPlayerDetailsRaceRecordBar : _ATALBasicLoadPrefabSubUIWnd<WCGGGUIMonoPlayerDetailsRaceRecordBar> {

    private string _m_sAssetPath;
    private string _m_sObjNmae;
    private List<WCGGGUIWndPlayerDetailsRaceRecordItem> _m_lItemList = new List<WCGGGUIWndPlayerDetailsRaceRecordItem>();

    public WCGGGUIWndPlayerDetailsRaceRecordBar(string _assetPath, string _objName, Transform _parent)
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
    }

    protected override void _onHideWnd() {
    }

    protected override void _onReset() {
    }

    protected override void _onShowWnd() {
    }

    protected override void _onWndInitDone() {
        // With no mono the item list stays empty, and both show methods then update nothing.
        if (wnd == null) {
            return;
        }
        WCGGGUIWndPlayerDetailsRaceRecordItem _item = null;
        for (int i = 0; i < wnd.raceItemList.Count; i++) {
            _item = new WCGGGUIWndPlayerDetailsRaceRecordItem(wnd.raceItemList[i]);
            _m_lItemList.Add(_item);
        }
    }

    public void showSelfInfo() {
        for (int i = 0; i < _m_lItemList.Count; i++) {
            // Each row looks up data by its own type, so the order of rows in the prefab does not
            // matter.
            EBattleStastic _raceType = _m_lItemList[i].raceType;
            WCGPlayerRankRecordData _data = WCGSingleton<WCGPlayerRecordMgr>.instance.getPlayerRankRecordData(_raceType);
            _m_lItemList[i].setItem(_data);
        }
    }

    public void showOtherInfo(OtherPlayerInfo _otherInfo) {
        for (int i = 0; i < _m_lItemList.Count; i++) {
            EBattleStastic _raceType = _m_lItemList[i].raceType;
            WCGPlayerRankRecordData _data = _otherInfo.getPlayerRankRecordData(_raceType);
            _m_lItemList[i].setItem(_data);
        }
    }
}
