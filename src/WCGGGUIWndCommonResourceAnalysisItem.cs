/*
 * A row of the resource analysis table that shows a team's player name and that team's total for
 * each resource data type, with setColor tinting the row's images.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;


public class WCGGGUIWndCommonResourceAnalysisItem : _ATALBasicUISubWnd<WCGGGUIMonoCommonResourceAnalysisItem>
{      
	public WCGGGUIWndCommonResourceAnalysisItem(WCGGGUIMonoCommonResourceAnalysisItem _wnd) : base(_wnd)
	{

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
	{}

	// sub的create会调用
	protected override void _onWndInitDone()
	{
        if(null == wnd){
            return;
        }
	}

	public void setRefInfo(WCGBattleTeam _team)
	{
		if(null == wnd || null == _team || null == _team.DataAnalysisMgr){
			return;
		}
		ALUGUICommon.setLabelTxt(wnd.resourceNameText, _team.Player.playerName);
		List<ResourceAnalysisItemData> resItems = wnd.resourceDataList;
		// The player name is already written, so it still shows when the row has no data list.
		if(null == resItems){
			return;
		}
		for(int i = 0; i < resItems.Count; i++)
		{
			// Each entry's type selects which team total to print.
			ALUGUICommon.setLabelTxt(resItems[i].infoText, _team.DataAnalysisMgr.getResDataSumWithDataType(resItems[i].type).ToString());	
		}
	}

	public void setColor(Color _color)
	{
		if(null == wnd || null == wnd.grayImgList){
			return;
		}
		for(int i = 0; i < wnd.grayImgList.Count; i++)
		{
			// Every image in grayImgList gets the same colour.
			wnd.grayImgList[i].color = _color;
		}
	}

}
