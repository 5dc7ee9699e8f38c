/*
 * Item window for one allied team's population readout. setTeam subscribes to the team's
 * population-change event and creates a prefab view from the team's group settings under
 * wnd.rectParent. It writes the current POPULATION value once the prefab has loaded; later change
 * events rewrite only the label. Discarding the item discards that prefab view.
 */
using UnityEngine;
using GarvaFen;

public class  WCGGGUIWndBattleFriendPopulationItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoBattleFriendPopulationItem>{
	
	private WCGBattleTeam					  _m_bTeam;
	
	private WCGGGUIWndBattleFriendPopulationPrefab		_m_dPopulationGroupViewInfo;

	public WCGGGUIWndBattleFriendPopulationItem(WCGGGUIMonoBattleFriendPopulationItem _wnd):base(_wnd){}

	public WCGBattleTeam Team {
		get{
			return _m_bTeam;
		}
	}

	protected override void _onDiscard (){
		if(_m_dPopulationGroupViewInfo != null) {
			_m_dPopulationGroupViewInfo.discard();
			_m_dPopulationGroupViewInfo = null;
		}
	}

	protected override void _onHideWnd (){}
	protected override void _onReset (){}
	protected override void _onShowWnd (){}
	protected override void _onWndInitDone (){	}

	public void setTeam(WCGBattleTeam _team){
		// A null team leaves the item without a team, subscription or view.
		if(_team == null)
			return;
		_m_bTeam = _team;
		_m_bTeam.onPopulationCountChg += _onPopulationCountChange;
		_m_dPopulationGroupViewInfo = new WCGGGUIWndBattleFriendPopulationPrefab(_m_bTeam.GroupObj.population_friend_view_prefab, wnd.rectParent);
		_m_dPopulationGroupViewInfo.load(()=>{
			_m_dPopulationGroupViewInfo.showWnd();
			_m_dPopulationGroupViewInfo.setText(_m_bTeam.GetValue(EWCGTeamValueType.POPULATION).ToString());
		});
	}
	
	/// <summary>
	/// Only the current count is shown and the max argument is not used; for example an event of
	/// (12, 20f) sets the label to "12".
	/// </summary>
	private void _onPopulationCountChange(long _curPopulationCount, float _maxPopulationCount) {
		if(null == wnd){
			return;
		}
		if(_m_dPopulationGroupViewInfo != null) {
			_m_dPopulationGroupViewInfo.setText(_curPopulationCount.ToString());
		}
	}
}
