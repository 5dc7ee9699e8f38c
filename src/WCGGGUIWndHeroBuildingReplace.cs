/*
 * Singleton ADDITION-layer window for choosing a replacement hero building during a battle. Init
 * caches the local battle team, builds a race-arms grid whose selection event goes to
 * _onReplaceHeroBuilding, and binds the close button. refreshWindow lists the choices for that
 * team's race. A selection is passed on to the battle bar's replaceBuilding, and closing quits the
 * building-replace addition scene. Show, reset and discard are passed on to the grid.
 */
using UnityEngine;
using GarvaFen;


public class WCGGGUIWndHeroBuildingReplace : _AWCGGGUIBasicWnd<WCGGGUIMonoHeroBuildingReplace>{

	protected WCGGGUIWndHeroBuildingReplace():base(EALUIWndLayer.ADDITION){}
	public static WCGGGUIWndHeroBuildingReplace instance{
		get{ 
			if(_g_instance == null){
				_g_instance = new WCGGGUIWndHeroBuildingReplace();
			}
			return _g_instance;
		}
	}

	protected override string _monoAssetPath{
		get{
			return WCGGGUIMonoHeroBuildingReplace.assetPath;
		}
	}
	protected override string _monoObjName{
		get{
			return WCGGGUIMonoHeroBuildingReplace.objName;
		}
	}
	
	protected override ALResourceCore _resourceCore {
		get{
			return WCGGameResCore.instance;
		}
	}

	protected override void _onShowWnd (){
		if(wnd == null)
			return;
		if(_m_wRaceArmsSubWnd != null){
			_m_wRaceArmsSubWnd.showWnd();
		}
	}
	protected override void _onHideWnd (){}

	
	
	protected override void _onReset (){
		if(_m_wRaceArmsSubWnd != null){
			_m_wRaceArmsSubWnd.resetWnd();
		}
	}

	protected override void _onDiscard (){
		if(_m_wRaceArmsSubWnd != null){
			_m_wRaceArmsSubWnd.discard();
		}
		_m_wRaceArmsSubWnd = null;
	}

	protected override void _onWndInitDone (){
		if(wnd == null)
			return;
		_m_btTeam = _AWCGGStageBattle.instance.BattleMgr.SelfTeam;
		if(wnd.monoRaceArmsGrid != null){
			_m_wRaceArmsSubWnd = new WCGGGUIWndRaceArmsReplaceGrid(wnd.monoRaceArmsGrid);
			_m_wRaceArmsSubWnd.onSetActorSelect += _onReplaceHeroBuilding;
		}
		ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
	}

	public void refreshWindow(){
		if(_m_wRaceArmsSubWnd != null){
			// Reads _m_btTeam, which is only set in _onWndInitDone, so the call belongs after init
			// has run.
			_m_wRaceArmsSubWnd.setItemsList(_m_btTeam.RaceObj.raceId, EWCGActorType.NONE);
		}
	}

	public void _onReplaceHeroBuilding(WCGActorRefObj _toCardRef, WCGActorLevel _toCardLevel){

		// A null selection is ignored and nothing is replaced.
		if(_toCardRef == null)
			return;

		WCGGGUIWndBattleBar.instance.replaceBuilding(_toCardRef,_toCardLevel);

		
	}

	private void _onClickCloseBtn(GameObject _go){
		// Closing leaves the whole addition scene instead of hiding only this window.
		_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBuildingReplace>.instance.quitScene();
	}
	

	private static WCGGGUIWndHeroBuildingReplace _g_instance = new WCGGGUIWndHeroBuildingReplace();

	private WCGGGUIWndRaceArmsReplaceGrid _m_wRaceArmsSubWnd;
	private WCGBattleTeam                 _m_btTeam;
}
