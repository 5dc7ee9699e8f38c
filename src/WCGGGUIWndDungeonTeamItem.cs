/*
 * Wires the three buttons of a PVP dungeon entry. The map button only fires the "click" animator
 * trigger, and the single button starts a solo fight only when a dungeon reference is set. The
 * team button calls _onTeamFight without that check.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndDungeonTeamItem : _ATWCGGGUIWndDungeonItem<WCGGGUIMonoPVPDungeonItem>
{
	public WCGGGUIWndDungeonTeamItem(WCGGGUIMonoPVPDungeonItem _wnd)
		: base(_wnd)
	{
	}

	protected override void _onWndInitDone()
	{
		ALUGUICommon.combineBtnClick(base.wnd.btn_map, _setAnimator);
		ALUGUICommon.combineBtnClick(base.wnd.btn_single, _onClickSoloBtn);
		ALUGUICommon.combineBtnClick(base.wnd.btn_team, _onClickTeamBtn);
	}

	private void _setAnimator(GameObject _go)
	{
		if (!(base.wnd == null))
		{
			base.wnd.click_anim.SetTrigger("click");
		}
	}

	private void _onClickSoloBtn(GameObject _go)
	{
		if (_m_drDungeonRef != null)
		{
			_soloFight();
		}
	}

	private void _onClickTeamBtn(GameObject _go)
	{
		_onTeamFight();
	}
}
