/*
 * Shows one resource cost entry (an icon plus the cost amount) and recolours the amount as the
 * player's team resources change. initItem stores the cost, loads the resource icon from the
 * static table, writes the cost and shows the item. Showing subscribes to the team's
 * resource-count event, and hiding unsubscribes. Both that event and refreshItem end in
 * _checkResNum, which compares the cost against the current amount and picks the label colour.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;


public class WCGGGUIWndCommonBattleTechnologyResItem : _ATALBasicUISubWnd<WCGGGUIMonoCommonTechnologyResItem>
{
	private WCGGuiWndSprite _m_wIconSubWnd;
	private Color _m_cOrigColor;
	private WCGActorCost _m_aCostCondition;
	public WCGGGUIWndCommonBattleTechnologyResItem(WCGGGUIMonoCommonTechnologyResItem _wnd) : base(_wnd)
	{


	}

	//---------------------------------------------
	// 孩子类需要实现的函数
    //---------------------------------------------
	// 显示窗口会已被调用
	protected override void _onShowWnd()
	{
		// Only subscribed while shown; _onHideWnd removes the same handler, so each show must be
		// paired with a hide.
		_AWCGGStageBattle.instance.BattleMgr.SelfTeam.ResourceMgr.onResourceCountChg += _checkResforItems;
	}

	// 生层窗口被隐藏的时候调用
    protected override void _onHideWnd()
	{
		// The battle stage may already be gone during teardown, so the unsubscribe is skipped
		// then.
		if(null != _AWCGGStageBattle.instance){
			_AWCGGStageBattle.instance.BattleMgr.SelfTeam.ResourceMgr.onResourceCountChg -= _checkResforItems;
		}
	}
	
	// 当重响应对话框返回后会被调用
	protected override void _onReset()
	{
		if(null != _m_wIconSubWnd){
			_m_wIconSubWnd.discardTexture();
		}		
	}

	// 释放会调用
	protected override void _onDiscard()
	{
		if(null != _m_wIconSubWnd){
			_m_wIconSubWnd.discard();
		}
		_m_wIconSubWnd = null;
	}

	// sub的create会调用
	protected override void _onWndInitDone()
	{
        if(null == wnd){
            return;
        }
		if(null != wnd.ResIcon){
			_m_wIconSubWnd = new WCGGuiWndSprite(wnd.ResIcon);
		}
		if(null != wnd.ResNumText){
			// Kept so refreshTextColor can restore the label's authored colour.
			_m_cOrigColor = wnd.ResNumText.color;
		}
	}


	public void refreshItem(List<float> _resList)
	{
		if(null == _resList || null == _m_aCostCondition){ return; }

		// The list is indexed by the resource type's integer value, so it must hold an entry for
		// every type used.
		_checkResNum(_resList[(int)_m_aCostCondition.cost_resource_type]);
	}

	public void initItem(WCGActorCost _costCondition)
	{
		if(null == _costCondition){
			Debug.LogError("ActorCost is null");
			return;
		}
		_m_aCostCondition = _costCondition;
		WCGBattleResObj _resData = WCGSingleton<WCGRefCoreMgr>.instance.battleResMap.getRef((int)_costCondition.cost_resource_type);

		if(null == _resData)
		{
			Debug.LogError("找不到静态数据WCGBattleResObj, EWCGResouceType:  " + _costCondition.cost_resource_type);
			return;
		}
		// Relies on _onWndInitDone having created the icon wrapper from ResIcon.
		_m_wIconSubWnd.setTexture(_resData.icon);
		if(null == wnd){
			return;
		}
		ALUGUICommon.setLabelTxt(wnd.ResNumText, _costCondition.produce_cost);
		// showWnd leads to _onShowWnd, which starts listening for resource changes.
		showWnd();
	}


	public void refreshTextColor(bool _enough)
	{
		if(null == wnd){
			return;
		}
		ALUGUICommon.setUIObjColor(wnd.ResNumText, _enough ? Color.red : _m_cOrigColor);
	}

	private void _checkResforItems(EWCGResouceType _resourceType, EWCGResourceTipType _resourceTipType, float _curValue, float _changeValue)
    {
		// Events for other resource types, or events arriving while hidden, are ignored.
		if(!isShow){ return;}
		if(null == _m_aCostCondition){ return;}
		if(_m_aCostCondition.cost_resource_type != _resourceType){return;}
		_checkResNum(_curValue);
	}

	private void _checkResNum(float _num)
	{
		if(null == _m_aCostCondition){ return;}
		// Red when the cost is at least the current amount. For example, cost 50 with 30 held
		// turns red, 50 held also turns red, and 80 held restores the original colour.
		refreshTextColor(_m_aCostCondition.produce_cost >= _num);
	}
}
