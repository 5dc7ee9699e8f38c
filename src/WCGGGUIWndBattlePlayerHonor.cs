/*
 * Drives a battle result honor panel: once initialised, tapping clickGo asks the settlement
 * opponent window to show honor details. refreshHonorShow walks every honor item in the view and
 * shows its showGoList only when the given group holds an honor of that item's
 * selttementHonorType.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndBattlePlayerHonor : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoBattlePlayerHonor>
{
    public WCGGGUIWndBattlePlayerHonor(WCGGGUIMonoBattlePlayerHonor _wnd) : base(_wnd)
    {
    }

	//--------------------------------------原生接口------------------------------------
	protected override void _onShowWnd()
	{
		
	}

	protected override void _onHideWnd()
	{
		
	}

	protected override void _onReset()
	{
		
	}

	protected override void _onDiscard()
	{
		
	}

	protected override void _onWndInitDone()
	{
		if (null == wnd)
		{
			return;
		}

		//添加一个点击按钮
		ALUGUICommon.combineBtnClick(wnd.clickGo, _onGOClick);
	}

	//获取指定荣誉大小类型的列表显示
	public void refreshHonorShow(WCGBattleResultInfo.BattleGroupInfo _groupInfo)
	{
		if (null == wnd || null == _groupInfo)
		{
			return;
		}

		foreach (WCGGGUIMonoHonorShowItem _item in wnd.honorShowList)
		{
			// Null entries are skipped so one missing item cannot stop the rest.
			if (_item == null)
			{
				continue;
			}

			ALUGUICommon.setGameObjEnable(_item.showGoList, _groupInfo.havaHonorWithType(_item.selttementHonorType));
		}
	}

	private void _onGOClick(GameObject _go)
	{
		WCGGGUIWndBattleSettlementOpponent.instance.showHonorDetail();
	}
}
