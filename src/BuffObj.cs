/*
 * Holds the live state of one buff on an actor: its caster, elapsed and interval clocks, layer
 * count, shield pool and remaining parries, all driven by settings in its WCGBuffRefObj. SetBuff
 * applies or reapplies the buff and rebuilds the shield from the layer count. Tick advances the
 * clocks and fires interval effects, RecDmg and Parry spend shield and parries as damage arrives,
 * and IsEnable reports whether any limit has run out. View work (sfx, animator, components) goes
 * through WCGCommonActionMonoTask.dealAction rather than running inline. The caster is
 * reference-counted from SetBuff or fromBuffInfo until Clear, and toBuffInfo and fromBuffInfo copy
 * the state out and back.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ZALSALIO.p010_BattleOp;

public class BuffObj
{
	/// <summary>
	/// Taken from the battle manager when the object is built, and replaced by fromBuffInfo.
	/// </summary>
	private long _m_lSerialize;

	/// <summary>
	/// While set, this actor holds a reference added through AddReference; Clear releases it and
	/// sets the field to null.
	/// </summary>
	private WCGActorLogic _m_sCaster;

	private WCGActorBuffMgr _m_sBuffMgr;

	/// <summary>
	/// Created on first use by _refreshSfx, so it can still be null.
	/// </summary>
	private List<WCGPlaySfxMgr.WCGPlayerSfxObj> _m_sSfxObj;

	private long _m_lCurrentTime;

	private long _m_lDurationTime;

	/// <summary>
	/// Milliseconds gathered toward the next interval effect; Tick keeps the remainder past each
	/// firing.
	/// </summary>
	private long _m_lIntervalTime;

	private int _m_iIntervalCount;

	private int _m_iTriggerCount;

	private int _m_iLayers;

	private float _m_lShield;

	/// <summary>
	/// Layers times the evaluated shield variable; IsEnable only checks the shield when this is
	/// above 0.
	/// </summary>
	private float _m_lMaxShield;

	/// <summary>
	/// Parries left; SetBuff refills it from parry_count.
	/// </summary>
	private int _m_iParryCount;

	private WCGBuffRefObj _m_sBuffRef;

	private bool _m_bIsEnd;

	public WCGBuffRefObj BuffRefObj
	{
		get
		{
			return this._m_sBuffRef;
		}
	}

	public int Layers
	{
		get
		{
			return this._m_iLayers;
		}
	}

	public long duration
	{
		get
		{
			return this._m_lDurationTime;
		}
	}

	/// <summary>
	/// A max_layers of 0 or less means no layer cap, so the buff is never at max.
	/// </summary>
	public bool IsMax
	{
		get
		{
			return (this.BuffRefObj.max_layers > 0) ? (this.Layers >= this.BuffRefObj.max_layers) : false;
		}
	}

	public int IntervalCount
	{
		get
		{
			return this._m_iIntervalCount;
		}
	}

	public long Serialize
	{
		get
		{
			return this._m_lSerialize;
		}
	}

	public WCGActorLogic Caster
	{
		get
		{
			return this._m_sCaster;
		}
	}

	public float Shield
	{
		get
		{
			return this._m_lShield;
		}
	}

	/// <summary>
	/// Caster, duration and shield stay unset until SetBuff or fromBuffInfo runs; the constructor
	/// is protected, so createBuffObj is the way in.
	/// </summary>
	protected BuffObj(WCGBuffRefObj _buffRef, WCGActorBuffMgr _buffMgr)
	{
		this._m_lSerialize = _buffMgr.Actor.BelongTeam.BattleMgr.GetBuffSerialize();
		this._m_sBuffMgr = _buffMgr;
		this._m_sBuffRef = _buffRef;
		this._m_iLayers = 0;
		this._m_iIntervalCount = 0;
		this._m_lIntervalTime = 0L;
		this._m_iTriggerCount = 0;
		this._m_bIsEnd = false;
	}

	/// <summary>
	/// Returns null when no reference is given, so callers must check the result.
	/// </summary>
	public static BuffObj createBuffObj(WCGBuffRefObj _buffObj, WCGActorBuffMgr _buffMgr)
	{
		if (_buffObj == null)
		{
			return null;
		}
		return new BuffObj(_buffObj, _buffMgr);
	}

	public WCGActorLogic getEffectCaster()
	{
		// With trigger_switch_actor set, effects are cast as the buff's owner instead of the
		// original caster.
		return (!this._m_sBuffRef.trigger_switch_actor) ? this._m_sCaster : this._m_sBuffMgr.Actor;
	}

	public _AWCGAIBasicTarInfo getEffectTarget(_AWCGAIBasicTarInfo _realTar)
	{
		// With target_switch_actor set, the given target is replaced by the owner.
		return (!this._m_sBuffRef.target_switch_actor) ? _realTar : new WCGAITarInfoInstance(this._m_sBuffMgr.Actor);
	}

	public void clearAllSfx()
	{
		if (this._m_sSfxObj == null)
		{
			return;
		}
		for (int i = 0; i < this._m_sSfxObj.Count; i++)
		{
			this._m_sSfxObj[i].forceDiscard();
		}
		this._m_sSfxObj.Clear();
	}

	/// <summary>
	/// Restarts the elapsed clock and the interval and trigger counts but leaves _m_lIntervalTime
	/// as it was, so a partly elapsed interval carries over.
	/// </summary>
	public void SetBuff(WCGActorLogic _caster, long _duration, int _layers, long _timeline)
	{
		// The old caster is released before the new one is kept, so a reapply leaves the reference
		// count balanced.
		if (this._m_sCaster != null)
		{
			this._m_sCaster.DelReference();
		}
		this._m_sCaster = _caster;
		this._m_sCaster.AddReference();
		this._m_lCurrentTime = 0L;
		this._m_lDurationTime = _duration;
		this._m_bIsEnd = false;
		this._m_iIntervalCount = 0;
		this._m_iTriggerCount = 0;
		if (this.BuffRefObj.max_layers > 0)
		{
			// With max_layers 5, a request for 7 layers gives 5 and a negative request gives 0.
			this._m_iLayers = Mathf.Clamp(_layers, 0, this.BuffRefObj.max_layers);
		}
		else
		{
			this._m_iLayers = _layers;
		}
		float lMaxShield = this._m_lMaxShield;
		// With the shield variable evaluating to 40 and 3 layers, the new max is 120.
		this._m_lMaxShield = (float)this._m_iLayers * WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(this._m_sCaster, this._m_sBuffMgr.Actor, this.BuffRefObj.shield_variable, null, _timeline);
		if (this._m_lMaxShield > lMaxShield)
		{
			// The current shield grows by the rise in the max: old max 80 and current 50, new max
			// 120, so current becomes 90 and +40 is reported.
			float shieldGain = this._m_lMaxShield - lMaxShield;
			this._m_lShield += shieldGain;
			this._m_sBuffMgr._onShieldChg(this, shieldGain);
		}
		else
		{
			// When the max does not grow, the current shield is capped at it: max down to 60 with
			// current 90 gives 60 and reports -30; an unchanged shield reports 0.
			float lShield = this._m_lShield;
			this._m_lShield = Math.Min(this._m_lMaxShield, this._m_lShield);
			this._m_sBuffMgr._onShieldChg(this, this._m_lShield - lShield);
		}
		this._m_iParryCount = this.BuffRefObj.parry_count;
		WCGCommonActionMonoTask.dealAction(new Action(this._onBuffChg));
	}

	/// <summary>
	/// Queues the sfx refresh, raises BuffChg, then sets the animator value to the layer count and
	/// shows or hides the listed components; _clearView undoes the view part.
	/// </summary>
	protected void _onBuffChg()
	{
		WCGCommonActionMonoTask.dealAction(new Action(this._refreshSfx));
		if (this._m_sBuffMgr.Actor.BuffChg != null)
		{
			this._m_sBuffMgr.Actor.BuffChg();
		}
		if (this._m_sBuffMgr.Actor.ActorView != null)
		{
			if (!string.IsNullOrEmpty(this._m_sBuffRef.anim_trigger))
			{
				this._m_sBuffMgr.Actor.ActorView.animatorInt(this._m_sBuffRef.anim_trigger, this._m_iLayers);
			}
			for (int i = 0; i < this._m_sBuffRef.comp_show_list.Count; i++)
			{
				this._m_sBuffMgr.Actor.ActorView.showComp(this._m_sBuffRef.comp_show_list[i], true);
			}
			for (int j = 0; j < this._m_sBuffRef.comp_hide_list.Count; j++)
			{
				this._m_sBuffMgr.Actor.ActorView.showComp(this._m_sBuffRef.comp_hide_list[j], false);
			}
		}
	}

	internal protected void _refreshSfx()
	{
		// After Clear the caster is null, so no effects are played.
		if (this._m_sCaster == null)
		{
			return;
		}
		// The sfx group is chosen by the caster's GroupType and the current layer count, so a
		// layer change can swap effects.
		WCGBUGGLayerSFXIdObj relationSfx = this.BuffRefObj.sfx_id.getRelationSfx(this._m_sCaster.GroupType, this._m_iLayers);
		WCGPlaySfxMgr.WCGPlayerSfxObj sfxObj = null;
		this.clearAllSfx();
		if (relationSfx != null && relationSfx.sfxIdList.Count > 0)
		{
			WCGSfxRefObj sfxRef = null;
			for (int i = 0; i < relationSfx.sfxIdList.Count; i++)
			{
				if (this._m_sSfxObj == null)
				{
					this._m_sSfxObj = new List<WCGPlaySfxMgr.WCGPlayerSfxObj>();
				}
				sfxRef = WCGSingleton<WCGRefCoreMgr>.instance.sfxMap.getRef(relationSfx.sfxIdList[i]);
				// Ids with no sfx reference, or whose play returns null, are skipped.
				if (sfxRef != null)
				{
					sfxObj = _AWCGGStageBattle.instance.BattleMgr.SfxMgr.PlaySfx(this._m_sCaster, this._m_sBuffMgr.Actor, sfxRef);
					if (sfxObj != null)
					{
						this._m_sSfxObj.Add(sfxObj);
					}
				}
			}
		}
	}

	public void AddIntervalCount()
	{
		this._m_iIntervalCount++;
	}

	public void AddTriggerCount()
	{
		this._m_iTriggerCount++;
	}

	/// <summary>
	/// Returns true when the shield took part in the hit. It needs a positive shield and the damage
	/// type's bit set in shield_type: a mask of 5 covers types 0 and 2.
	/// </summary>
	public bool RecDmg(EWCGDmgType _dmgType, ref float _value)
	{
		if (this._m_lShield <= 0f)
		{
			return false;
		}
		if ((this._m_sBuffRef.shield_type & 1 << (int)_dmgType) == 0)
		{
			return false;
		}
		float lShield = this._m_lShield;
		// The shield is reduced first, and the prior value is used for the damage left over. With
		// shield 30 and damage 50, the shield drops to 0 and 20 damage remains; with shield 80 and
		// damage 50, the shield drops to 30 and the damage becomes 0.
		this._m_lShield = Math.Max(0f, this._m_lShield - _value);
		_value = Math.Max(0f, _value - lShield);
		// The change is negative or 0 here, so the manager sees the shield loss.
		this._m_sBuffMgr._onShieldChg(this, this._m_lShield - lShield);
		return true;
	}

	/// <summary>
	/// Uses the same bitmask test as RecDmg with parry_type; each successful parry spends one.
	/// </summary>
	public bool Parry(EWCGDmgType _dmgType)
	{
		if (this._m_iParryCount <= 0)
		{
			return false;
		}
		if ((this._m_sBuffRef.parry_type & 1 << (int)_dmgType) == 0)
		{
			return false;
		}
		this._m_iParryCount--;
		return true;
	}

	/// <summary>
	/// Marks the buff ended so IsEnable turns false, then passes the actor's BuffChg delegate to
	/// dealAction.
	/// </summary>
	public void EndBuff()
	{
		this._m_bIsEnd = true;
		WCGCommonActionMonoTask.dealAction(this._m_sBuffMgr.Actor.BuffChg);
	}

	/// <summary>
	/// Each limit is skipped when its setting is 0 or less: duration, interval count, trigger
	/// count, shield and parry count. With duration 3000 the buff stops once the elapsed time
	/// reaches 3000.
	/// </summary>
	public bool IsEnable()
	{
		return !this._m_bIsEnd && (this._m_lDurationTime <= 0L || this._m_lCurrentTime < this._m_lDurationTime) && (this._m_sBuffRef.max_interval_count <= 0 || this._m_iIntervalCount < this._m_sBuffRef.max_interval_count) && (this._m_sBuffRef.max_trigger_count <= 0 || this._m_iTriggerCount < this._m_sBuffRef.max_trigger_count) && (this._m_lMaxShield <= 0f || this.Shield > 0f) && (this._m_sBuffRef.parry_count <= 0 || this._m_iParryCount > 0);
	}

	public void Tick(long _timeline)
	{
		// Each tick advances both clocks by one battle logic tick (100 ms).
		this._m_lCurrentTime += WCGBattleMgr.tickIntervalMs;
		this._m_lIntervalTime += WCGBattleMgr.tickIntervalMs;
		// With no check time the clocks still advance, but no interval effects fire.
		if (this.BuffRefObj.interval_check_time <= 0)
		{
			return;
		}
		// At most one interval fires per tick, and subtracting keeps the remainder: with 100 ms
		// ticks and a check time of 250, firing happens on ticks 3 and 5.
		if (this._m_lIntervalTime >= (long)this.BuffRefObj.interval_check_time)
		{
			this.AddIntervalCount();
			if (this.BuffRefObj.interval_effect_list != null && this.BuffRefObj.interval_effect_list.Count > 0)
			{
				// The base target is every target built from the owner, which getEffectTarget may
				// then switch.
				EffectCommand.directDealEffectList(this.getEffectCaster(), this.getEffectTarget(new WCGAITarAllInfoInstance(this._m_sBuffMgr.Actor)), this.BuffRefObj.interval_effect_list, _timeline);
			}
			this._m_lIntervalTime -= (long)this.BuffRefObj.interval_check_time;
		}
	}

	/// <summary>
	/// Removes the actor, team and camp modifiers for the current layer count (camp only when
	/// campInfo exists) and the skills in addtion_skill_list, queues the view cleanup, then
	/// releases the caster.
	/// </summary>
	public void Clear()
	{
		this._m_sBuffMgr.PropertyContainer.removeModifier(this.BuffRefObj.property, this.Layers);
		this._m_sBuffMgr.Actor.BelongTeam.teamPropertyContainer.removeModifier(this.BuffRefObj.team_property, this.Layers);
		if (this._m_sBuffMgr.Actor.BelongTeam.campInfo != null)
		{
			this._m_sBuffMgr.Actor.BelongTeam.campInfo.campPropertyContainer.removeModifier(this.BuffRefObj.camp_property, this.Layers);
		}
		for (int i = 0; i < this.BuffRefObj.addtion_skill_list.Count; i++)
		{
			WCGActorSkill skill = this.BuffRefObj.addtion_skill_list[i];
			this._m_sBuffMgr.Actor.SkillMgr.RemoveSkill(skill.skillId, skill.level);
		}
		WCGCommonActionMonoTask.dealAction(new Action(this._clearView));
		if (this._m_sCaster != null)
		{
			this._m_sCaster.DelReference();
		}
		this._m_sCaster = null;
	}

	/// <summary>
	/// Discards the sfx, sets the animator value back to 0, and flips the component lists back to
	/// how _onBuffChg found them.
	/// </summary>
	protected void _clearView()
	{
		this.clearAllSfx();
		if (this._m_sBuffMgr.Actor.ActorView != null)
		{
			if (!string.IsNullOrEmpty(this._m_sBuffRef.anim_trigger))
			{
				this._m_sBuffMgr.Actor.ActorView.animatorInt(this._m_sBuffRef.anim_trigger, 0);
			}
			for (int i = 0; i < this._m_sBuffRef.comp_show_list.Count; i++)
			{
				this._m_sBuffMgr.Actor.ActorView.showComp(this._m_sBuffRef.comp_show_list[i], false);
			}
			for (int j = 0; j < this._m_sBuffRef.comp_hide_list.Count; j++)
			{
				this._m_sBuffMgr.Actor.ActorView.showComp(this._m_sBuffRef.comp_hide_list[j], true);
			}
		}
	}

	public ZALSALIO_010_002_Iner_ActorBufInfo toBuffInfo()
	{
		ZALSALIO_010_002_Iner_ActorBufInfo buffInfo = new ZALSALIO_010_002_Iner_ActorBufInfo();
		buffInfo.setSerialize(this._m_lSerialize);
		buffInfo.setBufId(this._m_sBuffRef.id);
		// A caster sid of 0 stands for no caster, and fromBuffInfo reads it back that way.
		buffInfo.setCasterSid((this._m_sCaster != null) ? this._m_sCaster.Sid : 0L);
		buffInfo.setCurrentTime(this._m_lCurrentTime);
		buffInfo.setDurationTime(this._m_lDurationTime);
		buffInfo.setIntervalTime(this._m_lIntervalTime);
		buffInfo.setIntervalCount(this._m_iIntervalCount);
		buffInfo.setTriggerCount(this._m_iTriggerCount);
		buffInfo.setLayer(this._m_iLayers);
		buffInfo.setShield(this._m_lShield);
		buffInfo.setParryCount(this._m_iParryCount);
		return buffInfo;
	}

	/// <summary>
	/// Restores the saved fields. It does not call _onBuffChg, so the view is not refreshed here.
	/// </summary>
	public void fromBuffInfo(ZALSALIO_010_002_Iner_ActorBufInfo _info)
	{
		this._m_lSerialize = _info.getSerialize();
		this._m_sCaster = this._m_sBuffMgr.Actor.BelongTeam.BattleMgr.GetActor(_info.getCasterSid());
		// A nonzero sid with no matching actor is logged, and the buff carries on without a
		// caster.
		if (_info.getCasterSid() != 0L && this._m_sCaster == null)
		{
			Debug.LogError("find actor: " + this._m_sBuffMgr.Actor.ActorRef.id + "[" + this._m_sBuffMgr.Actor.Sid + "]  buf: " + this._m_sBuffRef.id + " caster sid: " + _info.getCasterSid() + " error!");
		}
		if (this._m_sCaster != null)
		{
			this._m_sCaster.AddReference();
		}
		this._m_lCurrentTime = _info.getCurrentTime();
		this._m_lDurationTime = _info.getDurationTime();
		this._m_lIntervalTime = _info.getIntervalTime();
		this._m_iIntervalCount = _info.getIntervalCount();
		this._m_iTriggerCount = _info.getTriggerCount();
		this._m_iLayers = _info.getLayer();
		this._m_lShield = _info.getShield();
		// The saved info holds no maximum shield, so it is worked out again as SetBuff does.
		this._m_lMaxShield = (float)this._m_iLayers * WCGSingleton<WCGVariableDeal>.instance.CalculateVariableResult(this._m_sCaster, this._m_sBuffMgr.Actor, this.BuffRefObj.shield_variable, null, this._m_sBuffMgr.Actor.BelongTeam.BattleMgr._logicTimeMS);
		this._m_iParryCount = _info.getParryCount();
	}
}
