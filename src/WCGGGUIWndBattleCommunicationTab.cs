/*
 * Wraps one toggle of the battle communication window and tags it with a communication type. When
 * the toggle is clicked, the tab passes itself to clickSelectDelegate, which the owning window
 * uses to switch panels.
 */
using System;
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndBattleCommunicationTab : _ATWCGGGUIWndToggleItem<WCGGGUIMonoCommonToggle> 
{
	private EWCGBattleCommunicationType _m_eTabType;
	public Action<WCGGGUIWndBattleCommunicationTab> clickSelectDelegate;
	public WCGGGUIWndBattleCommunicationTab(WCGGGUIMonoCommonToggle _wnd, EWCGBattleCommunicationType _tabType)
		: base(_wnd)
	{
		_m_eTabType = _tabType;
		// Starts empty, and the owner adds its handler with += after construction.
		clickSelectDelegate = null;
	}
	public EWCGBattleCommunicationType tabType
	{
		get
		{
			return _m_eTabType;
		}
	}
	protected override void _onClickSelectButton(GameObject _go)
	{
		if (clickSelectDelegate != null)
		{
			clickSelectDelegate(this);
		}
	}
	protected override void _onWndInitDone()
	{
		base._onWndInitDone();
	}
	protected override void _onDiscard()
	{
		base._onDiscard();
		// Dropping the delegate on discard keeps a discarded tab from calling back into its owner.
		clickSelectDelegate = null;
	}
}
