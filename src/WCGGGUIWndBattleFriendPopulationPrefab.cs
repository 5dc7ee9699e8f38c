/*
 * Loadable sub-window whose prefab path and object name are copied from a WCGCommonAssetPathInfo,
 * placed under the given parent transform. Resources, the default texture and the texture cache
 * come from the game-wide singletons, and its lifecycle hooks do nothing. setText writes the
 * population label.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndBattleFriendPopulationPrefab :  _ATALBasicLoadPrefabSubUIWnd<WCGGGUIMonoBattleFriendPopulationPrefab> {

	private string _m_sAssetPath;
	private string _m_sObjName;

	public WCGGGUIWndBattleFriendPopulationPrefab(WCGCommonAssetPathInfo _assetPathInfo,Transform _parent):base(_parent){
		_m_sAssetPath = _assetPathInfo.assetPath;
		_m_sObjName   = _assetPathInfo.wndObjName;
	}

	protected override string _monoAssetPath{ get{ return _m_sAssetPath; }}
	protected override string _monoObjName{ get{ return _m_sObjName; }}

	protected override ALResourceCore _resourceCore{
		get{
			return WCGGameResCore.instance;
		}
	}

	protected override Texture _defaultReplaceTexture{
		get{
			return WCGGameCommonInfo.instance.obj.defaultTexture;
		}
	}
	
	protected override _AALUITextureCacheMgr _textureCacheMgr{
		get{
			return WCGGGUITextureCacheMgr.instance;
		}
	}
	
	protected override void _onReset (){}
	protected override void _onDiscard (){}
	protected override void _onHideWnd(){}
	protected override void _onShowWnd(){}
	protected override void _onWndInitDone() {}

	public void setText(string _info){
		// Before the prefab has loaded wnd is null and the text is dropped, which is why the
		// population item sets its first value inside the load callback.
		if(wnd == null) {
			return;
		}
		ALUGUICommon.setLabelTxt(wnd.populationText, _info);
	}
}
