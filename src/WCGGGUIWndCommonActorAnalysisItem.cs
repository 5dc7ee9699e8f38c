/*
 * Drives one row of a battle report list: each stat label is filled either from one actor's battle
 * data or from team-wide sums, and a show/hide button pair is toggled. A click on either button
 * first reports the new state to ClickShowHideBtn, then swaps which button is visible, so only one
 * of the two shows after any click. Per-actor rows hide both buttons, while the summary row starts
 * with btnShow visible and btnHide hidden.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Actor 普通子wnd类（列表）战报显示.
/// </summary>
public class WCGGGUIWndCommonActorAnalysisItem : GarvaFen._ATALBasicUISubWnd<WCGGGUIMonoCommonActorAnalysisItem> {	
	/// <summary>
	/// Optional listener; the bool is true for the show button and false for the hide button, and
	/// the second argument is this row.
	/// </summary>
	private Action<bool, WCGGGUIWndCommonActorAnalysisItem> _m_aClickShowHideBtn 		= null;
	// -------------------------------------------------
	public WCGGGUIWndCommonActorAnalysisItem(WCGGGUIMonoCommonActorAnalysisItem _wnd) : base(_wnd) {
		_m_aClickShowHideBtn = null;
	}

	// -------------------------------------------------
	public Action<bool, WCGGGUIWndCommonActorAnalysisItem> ClickShowHideBtn {
		get { return _m_aClickShowHideBtn; }
		set { _m_aClickShowHideBtn = value; }
	}
	//-----------------------------------------------------------------
	protected override void _onShowWnd() { }
	// ---
	protected override void _onHideWnd() { }
	// ---
	protected override void _onReset() { }
	// ---
	protected override void _onDiscard() {
		_m_aClickShowHideBtn = null;
	}
	// ---
	protected override void _onWndInitDone() {
		if (null == wnd) {
			return;
		}

		GarvaFen.ALUGUICommon.combineBtnClick (wnd.btnShow, _onClickShow);
		GarvaFen.ALUGUICommon.combineBtnClick (wnd.btnHide, _onClickHide);

	}

	// -----------------------------------------------------------------
	void _onClickShow(GameObject _go){
		if (_m_aClickShowHideBtn != null) {
			_m_aClickShowHideBtn (true, this);
		}
		// The callback is told true before the swap; false then hides btnShow and shows btnHide,
		// so the row offers the opposite action.
		_setGameObjectEnable (false);
	}

	void _onClickHide(GameObject _go){
		if (_m_aClickShowHideBtn != null) {
			_m_aClickShowHideBtn (false, this);
		}
		_setGameObjectEnable (true);
	}

	/// <summary>
	/// true shows btnShow and hides btnHide, false does the reverse, so the pair is never both
	/// visible after this call.
	/// </summary>
	void _setGameObjectEnable(bool _isshow){
		if (wnd == null) {
			return;
		}
		GarvaFen.ALUGUICommon.setGameObjEnable (wnd.btnShow, _isshow);
		GarvaFen.ALUGUICommon.setGameObjEnable (wnd.btnHide, !_isshow);
	}


	public void setRefInfoItem(WCGBattleDataAnalysisMgr.ActorBattleData _actorDate){
		if (wnd == null) {
			return;
		}

		for (int i = 0; i < wnd.itemList.Count; i++) {
			// Each item's type selects its value, and "f0" rounds to no decimals, so a value of
			// 12.6 is shown as "13".
			GarvaFen.ALUGUICommon.setLabelTxt (wnd.itemList [i].itemInfo, _actorDate.getDataVal(wnd.itemList[i].type).ToString("f0") );
		}
		GarvaFen.ALUGUICommon.setLabelTxt (wnd.playerNameText, _actorDate.ActorName);
		GarvaFen.ALUGUICommon.setGameObjDisable (wnd.btnShow);
		GarvaFen.ALUGUICommon.setGameObjDisable (wnd.btnHide);
	}

	public void setRefInfoSum(WCGBattleTeam _team){
		if (_team == null || _team.DataAnalysisMgr == null || wnd == null) {
			return;
		}
		for (int i = 0; i < wnd.itemList.Count; i++) {
			// Unlike per-actor rows, each item here also passes its actorType, so the team sum is
			// taken over that actor type only.
			GarvaFen.ALUGUICommon.setLabelTxt (wnd.itemList [i].itemInfo, _team.DataAnalysisMgr.getActorDateSumWithType(wnd.itemList[i].actorType, wnd.itemList[i].type).ToString("f0") );
		}
		GarvaFen.ALUGUICommon.setLabelTxt (wnd.playerNameText, _team.Player.playerName);

		_setGameObjectEnable (true);
	}

	/// <summary>
	/// Applies the same tint to every image in grayImgList; a missing list makes this a no-op.
	/// </summary>
	public void setColor(Color _color){
		if (wnd == null || wnd.grayImgList == null) {
			return;
		}
		for (int i = 0; i < wnd.grayImgList.Count; i++) {
			wnd.grayImgList [i].color = _color;
		}
	}
}
