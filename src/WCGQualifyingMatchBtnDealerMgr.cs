/*
 * Routes qualifying-match button events to one handler per EWCGMatchingType and refreshes the
 * open/close timer of each tracked button. The constructor fills a dealer array indexed by the
 * type's int value and registers itself as a mono task. Init then hooks the click, activate and
 * inactivate callbacks on WCGQualifyingMatchBtnMgr, once only. Activated buttons stay in
 * _m_lMatchBtnList until inactivated, and deal refreshes every tracked button and queues itself
 * again with 0.5f. A click must pass the idle-state, forbidden and lock checks, in that order,
 * before the dealer acts.
 */
using UnityEngine;

using GarvaFen;
using System.Collections.Generic;

public class WCGQualifyingMatchBtnDealerMgr : _IALBaseMonoTask
{
	/// <summary>
	/// Pairs a tracked button with an unlock-function window built from its unlockBehaviourItem,
	/// shown as soon as the button is tracked; discard releases both.
	/// </summary>
	public class WCGGQualifyingMatchBtnInfo
	{
		public WCGGGUIMonoQualifyingMatchBtn _m_wnd = null;

		private WCGGGUIWndBaseUnlockFunctionPrefabWnd _m_ufUnlockFunction = null;

		public WCGGQualifyingMatchBtnInfo(WCGGGUIMonoQualifyingMatchBtn _btn)
		{
			_m_wnd = _btn;
			if (null != _btn.unlockBehaviourItem)
			{
				_m_ufUnlockFunction = new WCGGGUIWndBaseUnlockFunctionPrefabWnd(_btn.unlockBehaviourItem);
				_m_ufUnlockFunction.showWnd();
			}
		}

		public WCGGGUIMonoQualifyingMatchBtn wnd
		{
			get { return _m_wnd; }
		}

		public void discard()
		{
			_m_wnd = null;

			if (_m_ufUnlockFunction != null)
			{
				_m_ufUnlockFunction.discard();
			}

			_m_ufUnlockFunction = null;
		}
	}


	private bool _m_bInited = false;

	/// <summary>
	/// Indexed by (int)matchType; slots for types without a registered dealer stay null, and the
	/// lookups report them with an error log.
	/// </summary>
	private _AWCGBasicMatchBtnObj[] _m_arrDealerArr;

	private List<WCGGQualifyingMatchBtnInfo> _m_lMatchBtnList;

	public WCGQualifyingMatchBtnDealerMgr()
	{
		int matchingTypeCount = GarvaFen.ALCommon.getEnumCount(typeof(EWCGMatchingType));
		_m_arrDealerArr = new _AWCGBasicMatchBtnObj[matchingTypeCount];

		_regDealer(new WCGMatchBtn_1VS1());
		_regDealer(new WCGMatchBtn_2VS2());
		_regDealer(new WCGMatchBtn_3VS3());
		_regDealer(new WCGMatchBtn_Equitable_1vs1());

		_m_lMatchBtnList = new List<WCGGQualifyingMatchBtnInfo>();
		ALMonoTaskMgr.instance.addMonoTask(this);
	}

	public void Init()
	{
		if (_m_bInited)
		{
			return;
		}
		WCGSingleton<WCGQualifyingMatchBtnMgr>.instance.SetBtnClickedEvent(DealBtnClicked);
		WCGSingleton<WCGQualifyingMatchBtnMgr>.instance.SetBtnActivatedEvent(DealBtnActivated);
		WCGSingleton<WCGQualifyingMatchBtnMgr>.instance.SetBtnInactivatedEvent(DealBtnInactivated);
		_m_bInited = true;
	}

	protected void _regDealer(_AWCGBasicMatchBtnObj _obj)
	{
		if (_obj == null)
		{
			return;
		}

		// A second dealer registered for the same type replaces the first.
		_m_arrDealerArr[(int)_obj.matchType] = _obj;
	}

	protected _AWCGBasicMatchBtnObj _getDealer(EWCGMatchingType _matchType)
	{
		return _m_arrDealerArr[(int)_matchType];
	}

	public void DealBtnClicked(EWCGMatchingType _matchingType, bool _directEnterMatch)
	{
		// Any player state other than IDLE shows a tip built from the state's translated name and
		// stops the click.
		if (WCGSingleton<WCGPlayerMgr>.instance.playerInfo.playerStateMachine.curState.state != EWCGUserClientState.IDLE)
		{
			WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*in_the_state",
				WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*" + WCGSingleton<WCGPlayerMgr>.instance.playerInfo.playerStateMachine.curState.state)));
			return;
		}

		_AWCGBasicMatchBtnObj dealer = _getDealer(_matchingType);

		if (dealer == null)
		{
			Debug.LogError("Get Matching Dealer Fail!!! matching: " + _matchingType);
			return;
		}

		// Forbidden is checked before lock, so a forbidden player sees the forbid window even if
		// the mode is also locked.
		if (dealer.isForbidden()) { _showForbiddenTips(); return; }

		if (dealer.getLockState() == EWCGUnlockType.LOCK)
		{
			_showFuncLockedTips(dealer.matchType, dealer.getLockFunc());
			return;
		}

		dealer.OnBtnClicked(_directEnterMatch);
	}

	public void DealBtnActivated(WCGGGUIMonoQualifyingMatchBtn _btn)
	{
		if (null == _btn)
		{
			return;
		}

		WCGGQualifyingMatchBtnInfo btnInfo = _getBtnInfo(_btn);

		// An already tracked button returns here, which prevents a second info object and a second
		// unlock window for it.
		if (btnInfo != null)
		{
			return;
		}

		btnInfo = new WCGGQualifyingMatchBtnInfo(_btn);
		_m_lMatchBtnList.Add(btnInfo);
		// Refreshing at once makes the timer correct before the next periodic deal.
		_update(_btn);
	}

	public void DealBtnInactivated(WCGGGUIMonoQualifyingMatchBtn _btn)
	{
		if (null == _btn)
		{
			return;
		}

		WCGGQualifyingMatchBtnInfo btnInfo = null;
		for (int i = 0; i < _m_lMatchBtnList.Count; i++)
		{
			btnInfo = _m_lMatchBtnList[i];
			if (btnInfo == null)
			{
				continue;
			}

			if (btnInfo.wnd == _btn)
			{
				btnInfo.discard();
				// The break follows the removal, so the loop never continues over shifted indices.
				_m_lMatchBtnList.RemoveAt(i);
				break;
			}
		}
	}

	protected WCGGQualifyingMatchBtnInfo _getBtnInfo(WCGGGUIMonoQualifyingMatchBtn _btn)
	{
		for (int i = 0; i < _m_lMatchBtnList.Count; i++)
		{
			if (_m_lMatchBtnList[i].wnd == _btn)
			{
				return _m_lMatchBtnList[i];
			}
		}
		return null;
	}

	public void deal()
	{
		UpdateBtns();
		// Re-queues this task with 0.5f after each refresh, which keeps the button timers updating
		// while the task manager runs it.
		ALMonoTaskMgr.instance.addMonoTask(this, 0.5f);
	}

	private void UpdateBtns()
	{
		for (int i = 0; i < _m_lMatchBtnList.Count; ++i)
		{
			_update(_m_lMatchBtnList[i].wnd);
		}
	}

	protected void _update(WCGGGUIMonoQualifyingMatchBtn _btn)
	{
		if (null == _btn)
		{
			return;
		}

		_AWCGBasicMatchBtnObj dealer = _getDealer(_btn.matchType);

		if (dealer == null)
		{
			Debug.LogError("Get Matching Dealer Fail!!! matching: " + _btn.matchType);
			return;
		}

		// Exactly one of the two timers is enabled: an open queue shows the opening timer fed by
		// getOpenDuration, and a closed one shows the closing timer fed by getCloseDuration.
		if (dealer.isOpen())
		{
			ALUGUICommon.setGameObjDisable(_btn.closingTimer);
			ALUGUICommon.setGameObjEnable(_btn.openingTimer);
			_btn.setOpenDuration(dealer.getOpenDuration(), _getOpenDurationTxt);
		}
		else
		{
			ALUGUICommon.setGameObjDisable(_btn.openingTimer);
			ALUGUICommon.setGameObjEnable(_btn.closingTimer);
			_btn.setCloseDuration(dealer.getCloseDuration(), _getCloseDurationTxt);
		}
	}

	protected string _getOpenDurationTxt(EWCGMatchingType _matchType, int _duration)
	{
		// The text key is built from the enum name, e.g. "#*enable" followed by LABER_2VS2, with
		// the seconds formatted by SecondsToTime_hms.
		return WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*enable" + _matchType, WCGTimeUtil.SecondsToTime_hms(_duration));
	}

	protected string _getCloseDurationTxt(EWCGMatchingType _matchType, int _duration)
	{
		return WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*disable" + _matchType, WCGTimeUtil.SecondsToTime_hms(_duration));
	}

	/// <summary>
	/// Virtual so subclasses can change how refusals are shown; the locked tip below passes the
	/// unlock level of the mode's lock function.
	/// </summary>
	protected virtual void _showForbiddenTips()
	{
		WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueueForbidMatchNode());
	}
	protected virtual void _showFuncLockedTips(EWCGMatchingType _matchType, EWCGLockFuncType _lockFuncType)
	{
		WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*unlock_soon_" + _matchType, WCGSingleton<WCGUnlockFuncMgr>.instance.getUnlockLevel(_lockFuncType)));
	}
}
