/*
 * Dispatches position effects by type. The constructor sizes an array to the number of
 * EWCGPosEffectType values and registers seven handlers at the index of their type. Each call
 * looks up the handler for the effect's type, runs it with the inner effect info, then records the
 * effect in PosEffectLog.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class WCGPosEffectDealerMgr : WCGSingleton<WCGPosEffectDealerMgr>
{
	public WCGPosEffectDealerMgr()
	{
		int length = Enum.GetValues(typeof(EWCGPosEffectType)).Length;
		this.dealerList = new WCGPosEffectDealer[length];
		this.RegDealer(new PosEffectDoTriggerDealer());
		this.RegDealer(new PosEffectSummonDealer());
		this.RegDealer(new PosEffectSpecialDealer());
		this.RegDealer(new PosEffectRoundMoveDealer());
		this.RegDealer(new PosEffectTeleportDealer());
		this.RegDealer(new PosEffectPlaySfxDeal());
		this.RegDealer(new PosEffectTimeLandDeal());
	}

	private void RegDealer(WCGPosEffectDealer _dealer)
	{
		if (_dealer == null)
		{
			return;
		}
		// A second handler with the same type replaces the first, and every type value must be
		// below the enum's value count.
		this.dealerList[(int)_dealer.effectType] = _dealer;
	}

	public void DealPosEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, DLMapPos _targetPos, WCGPosEffectSerializeInfo _effectInfo, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
	{
		if (_effectInfo == null)
		{
			return;
		}
		WCGPosEffectDealer dealer = this.dealerList[(int)_effectInfo.effect_type];
		if (dealer == null)
		{
			// An unregistered type is logged and is not recorded in PosEffectLog.
			Debug.LogError("处理器没有注册:" + _effectInfo.effect_type);
			return;
		}
		dealer.DealPosEffect(_battleMgr, _caster, _targetPos, _effectInfo.effectInfo, _statistics, _variableInfo, _timeline);
		PosEffectLog.AddLog(_timeline, _caster, _targetPos, _effectInfo);
	}

	public void DealPosEffect(WCGBattleMgr _battleMgr, WCGActorLogic _caster, DLMapPos _targetPos, List<WCGPosEffectSerializeInfo> _effectInfoList, bool _statistics, WCGEffectVariableInfo _variableInfo, long _timeline)
	{
		// Effects run in list order with the same caster, point and variables.
		for (int i = 0; i < _effectInfoList.Count; i++)
		{
			this.DealPosEffect(_battleMgr, _caster, _targetPos, _effectInfoList[i], _statistics, _variableInfo, _timeline);
		}
	}

	private WCGPosEffectDealer[] dealerList;
}
