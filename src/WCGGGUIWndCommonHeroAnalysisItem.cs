/*
 * A row of the battle data analysis table, filled either for a single actor or as a team summary.
 * setRefInfoItem writes one actor's stats and hides both expand buttons. setRefInfoSum writes team
 * totals per actor type and leaves the row collapsed, with only the show button visible. Clicking
 * show or hide reports true or false plus this row to ClickShowHideBtn, then swaps which button is
 * visible.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;


public class WCGGGUIWndCommonHeroAnalysisItem : _ATALBasicUISubWnd<WCGGGUIMonoCommonHeroAnalysisItem>
{      
	private System.Action<bool, WCGGGUIWndCommonHeroAnalysisItem> _m_aClickShowHideBtn;

	public WCGGGUIWndCommonHeroAnalysisItem(WCGGGUIMonoCommonHeroAnalysisItem _wnd) : base(_wnd)
	{
		_m_aClickShowHideBtn = null;
	}

	public System.Action<bool, WCGGGUIWndCommonHeroAnalysisItem> ClickShowHideBtn
	{
		get{return _m_aClickShowHideBtn;}
		set{_m_aClickShowHideBtn = value;}
	}


	//---------------------------------------------
	// 孩子类需要实现的函数
    //---------------------------------------------
	// 显示窗口会已被调用
	protected override void _onShowWnd()
	{}

	// 生层窗口被隐藏的时候调用
    protected override void _onHideWnd()
	{}
	
	// 当重响应对话框返回后会被调用
	protected override void _onReset()
	{}

	// 释放会调用
	protected override void _onDiscard()
	{
		// Dropping the delegate releases the owner's handler when the row is discarded.
		_m_aClickShowHideBtn = null;
	}

	// sub的create会调用
	protected override void _onWndInitDone()
	{
        if(null == wnd){
            return;
        }
		ALUGUICommon.combineBtnClick(wnd.btnShow, _onClickShow);
		ALUGUICommon.combineBtnClick(wnd.btnHide, _onClickHide);
	}

	private void _onClickShow(GameObject _go)
	{
		if(null != _m_aClickShowHideBtn){
			_m_aClickShowHideBtn(true, this);
		}
		// After expanding, the hide button becomes the visible one.
		_setGameObjectEnable(false);
	}

	private void _onClickHide(GameObject _go)
	{
		if(null != _m_aClickShowHideBtn){
			_m_aClickShowHideBtn(false, this);
		}
		_setGameObjectEnable(true);
	}

	/// <summary>
	/// The two buttons are always set opposite: true shows btnShow and hides btnHide.
	/// </summary>
	private void _setGameObjectEnable(bool _isshow)
	{
		if(null == wnd){
			return;
		}
		ALUGUICommon.setGameObjEnable(wnd.btnShow, _isshow);
		ALUGUICommon.setGameObjEnable(wnd.btnHide, !_isshow);
	}

	public void setRefInfoItem(WCGBattleDataAnalysisMgr.ActorBattleData _actorDate)
	{
		if(null == wnd){
			return;
		}

		for(int i = 0; i < wnd.itemList.Count; i++)
		{
			// Each entry's type selects the stat; "f0" rounds to whole numbers, so 12.6 prints as
			// "13".
			ALUGUICommon.setLabelTxt(wnd.itemList[i].itemInfo, _actorDate.getDataVal(wnd.itemList[i].type).ToString("f0"));
		}
		ALUGUICommon.setLabelTxt(wnd.playerNameText, _actorDate.ActorName);

		// Per-actor rows cannot be expanded, so neither button is shown.
		ALUGUICommon.setGameObjDisable(wnd.btnShow);
		ALUGUICommon.setGameObjDisable(wnd.btnHide);

	}

	public void setRefInfoSum(WCGBattleTeam _team)
	{
		if(null == _team || null == _team.DataAnalysisMgr || null == wnd){
			return;
		}
		for(int i = 0; i < wnd.itemList.Count; i++)
		{
			ALUGUICommon.setLabelTxt(wnd.itemList[i].itemInfo, _team.DataAnalysisMgr.getActorDateSumWithType(wnd.itemList[i].actorType, wnd.itemList[i].type).ToString("f0"));
		}
		ALUGUICommon.setLabelTxt(wnd.playerNameText, _team.Player.playerName);
		// A summary row starts collapsed, with the show button visible.
		_setGameObjectEnable(true);

	}

	public void setColor(Color _color)
	{
		if(null == wnd || null == wnd.grayImgList){
			return;
		}
		for(int i = 0; i < wnd.grayImgList.Count; i++)
		{
			wnd.grayImgList[i].color = _color;
		}
	}

}
