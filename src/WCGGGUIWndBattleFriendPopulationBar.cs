/*
 * Singleton window on the NORMAL layer that hosts the allied population grid. Its mono comes from
 * the WCGGGUIMonoBattleFriendPopulationBar asset through WCGGameResCore. Once that mono is
 * initialised, the grid is built over wnd.friendGroup. After that, the window's show, reset and
 * discard calls are passed on to the grid, while hiding leaves the grid alone.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndBattleFriendPopulationBar : _AWCGGGUIBasicWnd<WCGGGUIMonoBattleFriendPopulationBar> {
	protected WCGGGUIWndBattleFriendPopulationBar():base(EALUIWndLayer.NORMAL){}
	public static WCGGGUIWndBattleFriendPopulationBar instance{
		get{ 
			// The field below is already set by its initialiser, so this branch only builds a new
			// instance after the field has been set to null.
			if(_g_instance == null){
				_g_instance = new WCGGGUIWndBattleFriendPopulationBar();
			}
			return _g_instance;
		}
	}

	protected override string _monoAssetPath{
		get{
			return WCGGGUIMonoBattleFriendPopulationBar.assetPath;
		}
	}
	protected override string _monoObjName{
		get{
			return WCGGGUIMonoBattleFriendPopulationBar.objName;
		}
	}
	
	protected override ALResourceCore _resourceCore {
		get{
			return WCGGameResCore.instance;
		}
	}
	
	protected override void _onShowWnd () {
		if(_m_wBattleFriendPopulationGrid != null) {
			_m_wBattleFriendPopulationGrid.showWnd();
		}
	}
	protected override void _onHideWnd (){}
	
	protected override void _onReset () {
		if(_m_wBattleFriendPopulationGrid != null) {
			_m_wBattleFriendPopulationGrid.resetWnd();
		}
	}
	
	protected override void _onDiscard () {
		if(_m_wBattleFriendPopulationGrid != null){
			_m_wBattleFriendPopulationGrid.discard();
		}
		// Cleared so that a later init creates a new grid instead of reaching the discarded one.
		_m_wBattleFriendPopulationGrid = null;
	}
	
	protected override void _onWndInitDone () {
		if(null == wnd) {
			return;
		}
		// Without a friendGroup no grid is made, and the show, reset and discard hooks above then
		// skip it.
		if(wnd.friendGroup != null) {
			_m_wBattleFriendPopulationGrid = new WCGGGUIWndBattleFriendPopulationGrid(wnd.friendGroup);
		}
	}

	
	private static WCGGGUIWndBattleFriendPopulationBar _g_instance = new WCGGGUIWndBattleFriendPopulationBar();

	private WCGGGUIWndBattleFriendPopulationGrid _m_wBattleFriendPopulationGrid;
}
