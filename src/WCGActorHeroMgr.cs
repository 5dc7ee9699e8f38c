using System.Collections.Generic;
using System;
using ZALSALIO;
using ZALSALIO.p010_BattleOp;
using UnityEngine;

/// <summary>
/// 当前队伍的英雄管理类
/// </summary>

public class WCGActorHeroMgr
{
	/// <summary>
	/// Holds only heroes whose type ref and level data resolved in initHeroList, so entries here
	/// never have a null actorRef or actorLevel.
	/// </summary>
	private List<WCGActorHeroInfo> _m_lHeroList = new List<WCGActorHeroInfo>();
	/// <summary>
	/// 指向的玩家队伍 
	/// </summary>
	private WCGBattleTeam _m_btBattleTeam;
	public WCGActorHeroMgr(WCGBattleTeam _team)
	{
		_m_btBattleTeam = _team;

		onHeroStateChg = null;
	}


	public System.Action<EWCGHeroState, WCGActorHeroInfo> onHeroStateChg;//监听英雄状态回调

	public WCGBattleTeam team
	{
		get
		{
			return _m_btBattleTeam;
		}
	}

	/// <summary>
	/// Counts heroes whose dispatch condition actor or premise actor currently exists; a hero with
	/// either one set counts once.
	/// </summary>
	public int unlockCount
	{
		get 
		{
			int result = 0;
			for ( int i = 0; i < _m_lHeroList.Count; ++i )
			{
				if ( _m_lHeroList[i].condition != null || _m_lHeroList[i].premise != null )
				{
					result++;
				}
			}
			return result;
		}
	}

	public int Count
	{
		get
		{
			return _m_lHeroList.Count;
		}
	}
	public WCGActorHeroInfo this[int i]
	{
		get
		{
			return _m_lHeroList [i];
		}
	}

	/// <summary>
	/// 创建英雄
	/// </summary>
	public void initHeroList(List<WCGLinkActor> _heroList)
	{
		// Clearing first means a null or empty input leaves the manager with no heroes rather than
		// keeping the previous list.
		_m_lHeroList.Clear();

		if(_heroList == null)
		{
			return;
		}

		for(int i = 0; i < _heroList.Count; ++i)
		{
			WCGActorHeroInfo tInfo = new WCGActorHeroInfo(this, _heroList[i]);
			// A hero whose type or level cannot be resolved is dropped, so later lookups by id
			// simply return null for it.
			if(tInfo.actorRef == null || tInfo.actorLevel == null)
			{
				continue;
			}
			_m_lHeroList.Add(tInfo);
		}
	}

	/// <summary>
	/// 战斗逻辑Tick事件，进行技能更新
	/// </summary>
	/// <param name="_timeLine">Time line.</param>
	public void Tick(long _timeLine)
	{
		// Only heroes in RELIVE_ING can change state here; the old state is captured before
		// checkState so the notification carries the transition.
		for(int i = 0; i < _m_lHeroList.Count; ++i)
		{
			EWCGHeroState _oldState = _m_lHeroList[i].heroState;
			if(_m_lHeroList[i].checkState(_timeLine))
			{
				WCGOnHeroStateChgMonoTask.dealAction(this, _oldState, _m_lHeroList[i]);
			}
		}
	}

	/// <summary>
	/// 通过英雄id获取信息
	/// </summary>
	/// <returns>The actor hero info.</returns>
	/// <param name="_actorId">Actor identifier.</param>
	public WCGActorHeroInfo getActorHeroInfo(long _actorId)
	{
		WCGActorHeroInfo tInfo = null;
		for(int i = 0; i < _m_lHeroList.Count; ++i)
		{
			tInfo = _m_lHeroList[i];
			if(tInfo == null)
			{
				continue;
			}
			// actorRef is never null for listed heroes, so this comparison does not need a null
			// guard.
			if(tInfo.actorRef.id == _actorId)
			{
				return tInfo;
			}
		}
		return null;
	}

	/// <summary>
	/// 初始化派出英雄
	/// </summary>
	/// <param name="_logicTimeMS">Logic time M.</param>
	/// <param name="_actorId">Actor identifier.</param>
	/// <param name="_actor">Actor.</param>
	public void initDispatchHero(long _logicTimeMS, long _actorId, WCGActorLogic _actor)
	{
		WCGActorHeroInfo tInfo = getActorHeroInfo(_actorId);
		if(tInfo == null)
		{
			return;
		}
		EWCGHeroState _oldState = tInfo.heroState;
		// Unlike dispatchHero, this binds the actor without restoring the saved SP value, so
		// initial creation starts from the actor's own SP.
		tInfo.initHero(_actor);

		_m_btBattleTeam.executePopulationChg();

		WCGOnHeroStateChgMonoTask.dealAction(this, _oldState, tInfo);
	}

	/// <summary>
	/// 派出英雄
	/// </summary>
	/// <param name="_logicTimeMS">Logic time M.</param>
	/// <param name="_actorId">Actor identifier.</param>
	/// <param name="_actor">Actor.</param>
	public void dispatchHero(long _logicTimeMS, long _actorId, WCGActorLogic _actor)
	{
		WCGActorHeroInfo tInfo = getActorHeroInfo(_actorId);
		if(tInfo == null)
		{
			return;
		}
		EWCGHeroState _oldState = tInfo.heroState;
		// dispatch always returns true in the shown code, so this early return is not reached.
		if (!tInfo.dispatch (_logicTimeMS, _actor)) 
		{
			return;
		}
			
		_m_btBattleTeam.executePopulationChg();

		WCGOnHeroStateChgMonoTask.dealAction(this, _oldState, tInfo);
	}

	/// <summary>
	/// 英雄死亡
	/// </summary>
	/// <param name="_actor">Actor.</param>
	/// <param name="_timeline">Timeline.</param>
	public void heroDeath(WCGActorLogic _actor, long _timeline)
	{
		WCGActorHeroInfo tInfo = getActorHeroInfo(_actor.ActorRef.id);
		if(tInfo == null)
		{
			return;
		}
		EWCGHeroState _oldState = tInfo.heroState;
		// die returns false when the dead actor is not the one bound to this hero, so a stale or
		// foreign death message changes nothing.
		if(!tInfo.die(_actor, _timeline))
		{
			return;
		}
		//停止技能动作。
		WCGSingleton<WCGUseHeroSkill>.instance.cancelUseSkill(tInfo);
		//派出人数变更通知
		_m_btBattleTeam.executePopulationChg();

		WCGOnHeroStateChgMonoTask.dealAction(this, _oldState, tInfo);
	}

	/// <summary>
	/// 英雄复活
	/// </summary>
	/// <param name="_logicTimeMS">Logic time M.</param>
	/// <param name="_heroInfo">Hero info.</param>
	public bool heroRelive(long _logicTimeMS, WCGActorHeroInfo _heroInfo)
	{
		if(_heroInfo == null)
		{
			return false;
		}
		EWCGHeroState _oldState = _heroInfo.heroState;
		// The revive cost is charged only when the state actually moves from DEATH to RELIVE_ING,
		// so repeated requests never double-charge.
		if(_heroInfo.startRelive(_logicTimeMS))
		{
            team.ResourceMgr.RemoveResources(_heroInfo.actorLevel.hero_relive_cost, _logicTimeMS);

			WCGOnHeroStateChgMonoTask.dealAction(this, _oldState, _heroInfo);
			if (team == WCGBattleTeamSchOpMgr.instance.Team)
				GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new GarvaFen.ALCommonActionMonoTask(() => WCGBattleTeamSchOpMgr.instance.addSchOp(new ReliveHeroOpInfo(_heroInfo), _logicTimeMS)));
			return true;
		}
		return false;
	}

	/// <summary>
	/// 英雄取消复活
	/// </summary>
	/// <param name="_logicTimeMS">Logic time M.</param>
	/// <param name="_heroInfo">Hero info.</param>
	public bool heroCancelRelive(long _logicTimeMS, WCGActorHeroInfo _heroInfo)
	{
		if(_heroInfo == null)
		{
			return false;
		}
		EWCGHeroState _oldState = _heroInfo.heroState;
		// The refund matches the charge in heroRelive and happens only when the hero was in
		// RELIVE_ING, so cancelling twice refunds once.
		if(_heroInfo.cancelRelive(_logicTimeMS))
		{
			//退还资源
			team.ResourceMgr.AddResources(_heroInfo.actorLevel.hero_relive_cost, _logicTimeMS);

			WCGOnHeroStateChgMonoTask.dealAction(this, _oldState, _heroInfo);
          return true;
		}
		return false;
	}

	/// <summary>
	/// Revives a dead hero at once, without the relive time, paying its ReliveNowCost.
	/// </summary>
	public bool reliveHeroNow(WCGActorHeroInfo _heroInfo, long _logicTimeMS)
	{
		if(_heroInfo == null)
		{
			return false;
		}
		EWCGHeroState _oldState = _heroInfo.heroState;
		if(_heroInfo.reliveNow(_logicTimeMS))
		{
			team.ResourceMgr.RemoveResources(_heroInfo.ReliveNowCost, _logicTimeMS);

			WCGOnHeroStateChgMonoTask.dealAction(this, _oldState, _heroInfo);
			return true;
		}
		return false;
	}

    /// <summary>
    /// 清理,清理监听
    /// </summary>
    public void discard()
    {
        onHeroStateChg = null;
    }

	/// <summary>
	/// 收回派出英雄
	/// </summary>
	/// <param name="_heroId">Hero identifier.</param>
	public bool recycleHero(long _logicTimeMS, long _heroId)
	{
		WCGActorHeroInfo tInfo = getActorHeroInfo(_heroId);
		if(tInfo == null)
		{
			return false;
		}
		EWCGHeroState _oldState = tInfo.heroState;
		// recycle does nothing unless the hero is DISPATCHED with both an actor and a condition,
		// yet the skill is still cancelled and listeners are still notified.
		tInfo.recycle(_logicTimeMS);

        WCGSingleton<WCGUseHeroSkill>.instance.cancelUseSkill(tInfo);
		WCGOnHeroStateChgMonoTask.dealAction(this, _oldState, tInfo);
		return true;
	}

	/// <summary>
	/// 英雄部署在地图某位置
	/// </summary>
	/// <param name="_logicTimeMS">Logic time M.</param>
	/// <param name="_heroInfo">Hero info.</param>
	/// <param name="_pos">Position.</param>
	public bool heroDeploy(long _logicTimeMS, WCGActorHeroInfo _heroInfo, DLMapPos _pos, DLMapPos _deployPos)
	{
		if(_heroInfo == null)
		{
			return false;
		}
		EWCGHeroState _oldState = _heroInfo.heroState;
		// deployHero only acts from CAN_DISPATCH with a bound actor; this method returns true even
		// when nothing changed.
		_heroInfo.deployHero(_pos, _deployPos, _logicTimeMS);

		WCGSingleton<WCGUseHeroSkill>.instance.cancelUseSkill(_heroInfo);
		WCGOnHeroStateChgMonoTask.dealAction(this, _oldState, _heroInfo);

		return true;
	}

	public void reinitChildAI(WCGActorLogic _actor, long _timeline)
	{
		for(int i = 0; i < _m_lHeroList.Count; ++i)
		{
            WCGActorHeroInfo _h = _m_lHeroList[i];
			// Only heroes produced by the given building type and level have their AI reset;
			// actorLevel is non-null for every listed hero.
			if(_h.actorLevel.condition_actor.Id == _actor.ActorLevel.id && _h.actorLevel.condition_actor.level == _actor.ActorLevel.level)
			{
				_h.reinitAllAI(_timeline);
			}
		}
	}

	public void ActorDeath(WCGActorLogic _actor, long _timeline)
	{
		if(_actor.ActorRef.actor_type == EWCGActorType.HERO)
		{
			heroDeath(_actor, _timeline);
		}
		else
		{
			for(int i = 0; i < _m_lHeroList.Count; ++i)
			{
				WCGActorHeroInfo _info = _m_lHeroList[i];

				// A building can be both the condition and the premise for the same hero, so both
				// checks run independently rather than as else-if.
				if(_info.conditionBuildingLevel != null
					&& _info.conditionBuildingLevel.id == _actor.ActorLevel.id
					&& _info.conditionBuildingLevel.level == _actor.ActorLevel.level)
				{
					// Losing the condition building pushes a still-waiting hero into battle and
					// leaves it without an owner.
					_info.conditionDie(_timeline);
				}
				if(_info.conditionPrimeBuildingLevel != null
					&& _info.conditionPrimeBuildingLevel.id == _actor.ActorLevel.id
					&& _info.conditionPrimeBuildingLevel.level == _actor.ActorLevel.level)
				{
					_info.setPremise(null);
				}
			}
		}
	}

	public void ActorCreate(WCGActorLogic _actor, long _timeline)
	{
		if(_actor.ActorRef.actor_type == EWCGActorType.HERO)
		{
			// Heroes created in play go through dispatchHero so the SP saved at death is restored.
			team.heroMgr.dispatchHero(_timeline, _actor.ActorRef.id, _actor);
			{
				WCGPlayOneAudioMonoTask.dealAction(_actor.ActorRef.production_complete, null, _actor.ViewPos);
			}
		}
		else
		{
			for(int i = 0; i < _m_lHeroList.Count; ++i)
			{
				WCGActorHeroInfo _info = _m_lHeroList[i];
				if(_info.conditionBuildingLevel != null
					&& _info.conditionBuildingLevel.id == _actor.ActorLevel.id
					&& _info.conditionBuildingLevel.level == _actor.ActorLevel.level)
				{
					// A new condition building either rebinds the existing hero to it or, when no
					// hero actor exists, tries to spawn one beside it.
					_info.setCondition(_actor, _timeline);
				}
				if(_info.conditionPrimeBuildingLevel != null
					&& _info.conditionPrimeBuildingLevel.id == _actor.ActorLevel.id
					&& _info.conditionPrimeBuildingLevel.level == _actor.ActorLevel.level)
				{
					_info.setPremise(_actor);
				}
			}
		}
	}

	/// <summary>
	/// 初始化创建Actor
	/// </summary>
	/// <param name="_actor">Actor.</param>
	/// <param name="_timeline">Timeline.</param>
	public void initActorCreate(WCGActorLogic _actor, long _timeline)
	{
		if(_actor.ActorRef.actor_type == EWCGActorType.HERO)
		{
			team.heroMgr.initDispatchHero(_timeline, _actor.ActorRef.id, _actor);
		}
		else
		{
			for(int i = 0; i < _m_lHeroList.Count; ++i)
			{
				WCGActorHeroInfo _info = _m_lHeroList[i];
				if(_info.conditionBuildingLevel != null
					&& _info.conditionBuildingLevel.id == _actor.ActorLevel.id
					&& _info.conditionBuildingLevel.level == _actor.ActorLevel.level)
				{
					// Initial creation only records references and owners; it never spawns a hero,
					// unlike setCondition.
					_info.initSetCondition(_actor, _timeline);
				}
				if(_info.conditionPrimeBuildingLevel != null
					&& _info.conditionPrimeBuildingLevel.id == _actor.ActorLevel.id
					&& _info.conditionPrimeBuildingLevel.level == _actor.ActorLevel.level)
				{
					_info.initSetPremise(_actor);
				}
			}
		}
	}







	/// <summary>
	/// 英雄单元信息
	/// </summary>
	public class WCGActorHeroInfo
	{
		WCGActorHeroMgr _m_sHeroMgr;

		//核心引用和数据
		//基础引用
		/// <summary>
		/// 英雄类型引用对象
		/// </summary>
		WCGActorRefObj _m_arActorRef;
		/// <summary>
		/// 英雄等级
		/// </summary>
		int _m_iLevel;
		/// <summary>
		/// 英雄等级数据
		/// </summary>
		WCGActorLevel _m_alActorLvl;

		//派出条件
		//2.1产物/条件
		/// <summary>
		/// 派出条件类型引用
		/// </summary>
		WCGActorRefObj _m_arConditionBuildingRef;
		/// <summary>
		/// 派出条件等级信息
		/// </summary>
		WCGActorLevel _m_arConditionBuildingLevel;

		//派出条件の前提
		//2.2前提
		/// <summary>
		/// 派出条件的前提类型引用
		/// </summary>
		WCGActorRefObj _m_arConditionPrimeBuildingRef;
		/// <summary>
		/// 派出条件的前提等级信息
		/// </summary>
		WCGActorLevel _m_arConditionPrimeBuildingLevel;

		//指向Actor
		WCGActorLogic _m_alActor;//实际角色
		WCGActorLogic _m_alPremise;//派出条件的前提角色
		WCGActorLogic _m_alCondition;//派出条件角色

		//技能
		WCGHeroSkill _m_hsHeroSkill;//英雄技能相关,用于获得技能引用及技能等级信息

		_AWCGBasicAITar _m_atTarInfoObj;//技能相关缓存数据

		WCGSkillRefObj _m_rSkillObj;//技能

		ActorSkillObj _m_asActorSkill;

		//状态
		/// <summary>
		/// 当前状态
		/// </summary>
		EWCGHeroState _m_eHeroState;

		/// <summary>
		/// 当前状态的起始时间
		/// </summary>
		long _m_lCurStateStartTime;

		float _m_flastTimeSp;

		_AWCGPlayerOperation _m_TempOperation;



		public WCGActorHeroInfo(WCGActorHeroMgr _mgr, WCGLinkActor _actor)
		{
			_m_sHeroMgr = _mgr;
			// The level is clamped to at least 1 so a zero or negative level from the link data
			// still finds level info.
			_m_arActorRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_actor.Id);
			_m_iLevel = _actor.level;

			if(_m_iLevel <= 0)
			{
				_m_iLevel = 1;
			}

			if(_m_arActorRef != null)
			{
				_m_alActorLvl = _m_arActorRef.GetLevelInfo(_m_iLevel);

				_m_hsHeroSkill = _m_alActorLvl != null ? _m_alActorLvl.heroSkill : null;

				if(_m_hsHeroSkill != null)
				{
					_m_rSkillObj = WCGSingleton<WCGRefCoreMgr>.instance.skillMap.getRef(_m_hsHeroSkill.skill_id);	
				}
				else
				{
					Debug.LogError("取不到英雄技能数据, id:  " + _actor.Id + "\t\tLv:  " + _actor.level);
				}
			}

			_m_eHeroState = EWCGHeroState.CAN_DISPATCH;
			_m_lCurStateStartTime = 0;

			// Skipped when actorLevel is null, so unresolved heroes are left for the filter in
			// initHeroList.
			if(actorLevel != null)
			{
				_m_arConditionBuildingRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(actorLevel.condition_actor.Id);
				if(_m_arConditionBuildingRef != null)
				{
					_m_arConditionBuildingLevel = _m_arConditionBuildingRef.GetLevelInfo(actorLevel.condition_actor.level);
				}
			}
			// Only looked up when the condition building level resolved.
			if(_m_arConditionBuildingLevel != null)
			{
				_m_arConditionPrimeBuildingRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_m_arConditionBuildingLevel.premise_building.Id);
				if(_m_arConditionPrimeBuildingRef != null)
				{
					_m_arConditionPrimeBuildingLevel = _m_arConditionPrimeBuildingRef.GetLevelInfo(_m_arConditionBuildingLevel.premise_building.level);
				}
			}
		}

		/// <summary>
		/// 有临时操作数据
		/// </summary>
		/// <value><c>true</c> if is temp op i ng; otherwise, <c>false</c>.</value>
		public bool isTempOpIng
		{
			get
			{
				return (_m_TempOperation != null);
			}
		}
		/// <summary>
		/// 英雄类型引用对象
		/// </summary>
		public WCGActorRefObj actorRef
		{
			get
			{
				return _m_arActorRef;
			}
		}

		/// <summary>
		/// 英雄等级
		/// </summary>
		/// <value>The level.</value>
		public int level
		{
			get
			{
				return _m_iLevel;
			}
		}

		/// <summary>
		/// 英雄等级数据
		/// </summary>
		/// <value>The actor level.</value>
		public WCGActorLevel actorLevel
		{
			get
			{
				return _m_alActorLvl;
			}
		}

		/// <summary>
		/// Cost of an immediate revive: the level's revive cost.
		/// </summary>
		public List<WCGActorCost> ReliveNowCost
		{
			get
			{
				return _m_alActorLvl.hero_relive_cost;
			}
		}

		/// <summary>
		/// 派出条件类型引用
		/// </summary>
		/// <value>The condition building ref.</value>
		public WCGActorRefObj conditionBuildingRef
		{
			get
			{
				return _m_arConditionBuildingRef;
			}
		}
		/// <summary>
		/// 派出条件等级信息
		/// </summary>
		/// <value>The condition building level.</value>
		public WCGActorLevel conditionBuildingLevel
		{
			get
			{
				return _m_arConditionBuildingLevel;
			}
		}
		/// <summary>
		/// 派出条件的前提类型引用
		/// </summary>
		/// <value>The condition prime building ref.</value>
		public WCGActorRefObj conditionPrimeBuildingRef
		{
			get
			{
				return _m_arConditionPrimeBuildingRef;
			}
		}
		/// <summary>
		/// 派出条件的前提等级信息
		/// </summary>
		/// <value>The condition prime building level.</value>
		public WCGActorLevel conditionPrimeBuildingLevel
		{
			get
			{
				return _m_arConditionPrimeBuildingLevel;
			}
		}

		/// <summary>
		/// 英雄单位
		/// </summary>
		/// <value>The actor.</value>
		public WCGActorLogic actorLogic
		{
			get
			{
				return _m_alActor;
			}
		}

		/// <summary>
		/// 派出条件角色
		/// </summary>
		/// <value>The condition.</value>
		public WCGActorLogic condition
		{
			get
			{
				return _m_alCondition;
			}
		}
		/// <summary>
		/// 派出条件的前提角色
		/// </summary>
		/// <value>The premise.</value>
		public WCGActorLogic premise
		{
			get
			{
				return _m_alPremise;
			}
		}

		/// <summary>
		/// 英雄技能
		/// </summary>
		/// <value>The hero skill.</value>
		public WCGHeroSkill heroSkill
		{
			get{return _m_hsHeroSkill;}
		}

		/// <summary>
		/// 技能数据
		/// </summary>
		/// <value>The skill ref.</value>
		public WCGSkillRefObj skillRef
		{
			get
			{
				return _m_rSkillObj;
			}
		}

		public ActorSkillObj actorSkill
		{
			get{ return _m_asActorSkill; }
		}

		/// <summary>
		/// 当前状态，初始化时拥有初始状态
		/// </summary>
		/// <value>The state.</value>
		public EWCGHeroState heroState
		{
			get
			{
				return _m_eHeroState;
			}
		}

		public long curStateStartTime
		{
			get
			{
				return _m_lCurStateStartTime;
			}
		}

		/// <summary>
		/// 当前是拥有属性
		/// </summary>
		/// <value>The hero skill tar info.</value>
		public _AWCGBasicAITar heroSkillTarInfo
		{
			get
			{
				if(heroSkill == null)
				{
					return null;
				}
				if(_m_atTarInfoObj == null)
				{
					// The target info is parsed once on first use and cached for the life of this
					// hero info.
					_m_atTarInfoObj = _AWCGBasicAITar.readAITar(heroSkill.tar_info, false, false, false);
				}
				return _m_atTarInfoObj;
			}
		}

		/// <summary>
		/// 能否使用英雄技能
		/// </summary>
		/// <returns><c>true</c>, if hero skill was caned, <c>false</c> otherwise.</returns>
		public bool canUseHeroSkill()
		{
			if(_m_alActor == null)
			{
				return false;
			}
			if(_m_alActor.IsDeath())
			{
				return false;
			}
            if (actorSkill == null || actorSkill.skillLevel == null || heroSkill == null)
			{
				return false;
			}
            // The skill is usable only when its conditions pass for the live actor and its
            // cooldown group is ready.
            if (WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(heroSkill.condition_list, _m_alActor, null, 0) && actorLogic.SkillMgr.checkCD(actorSkill.skillLevel.cd_group))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// 开始复活控制 
		/// </summary>
		/// <param name="_logicTimeMS">Logic time M.</param>
		public bool startRelive(long _logicTimeMS)
		{
			if(_m_eHeroState != EWCGHeroState.DEATH)
			{
				return false;
			}
			_setState(_logicTimeMS, EWCGHeroState.RELIVE_ING);

			return true;
		}

		/// <summary>
		/// A dead hero skips the relive time: it can be dispatched and is created at once.
		/// </summary>
		public bool reliveNow(long _logicTimeMS)
		{
			if(_m_eHeroState != EWCGHeroState.DEATH)
			{
				return false;
			}
			_setState(_logicTimeMS, EWCGHeroState.CAN_DISPATCH);
			createHeroActor(_logicTimeMS);
			return true;
		}

		/// <summary>
		/// 取消复活控制 
		/// </summary>
		/// <returns><c>true</c>, if relive was canceled, <c>false</c> otherwise.</returns>
		/// <param name="_logicTimeMS">Logic time M.</param>
		public bool cancelRelive(long _logicTimeMS)
		{
			if(_m_eHeroState != EWCGHeroState.RELIVE_ING)
			{
				return false;
			}
			_setState(_logicTimeMS, EWCGHeroState.DEATH);
			return true;
		}

        /// <summary>
        /// 派出英雄
        /// </summary>
        /// <returns><c>true</c>, if dispatch was ed, <c>false</c> otherwise.</returns>
        /// <param name="_logicTimeMS">Logic time M.</param>
        /// <param name="_actor">Actor.</param>
        public bool dispatch(long _logicTimeMS, WCGActorLogic _actor)
        {
            onHeroDispatched(_actor, _logicTimeMS);

            return true;
        }


		/// <summary>
		/// 收到英雄死亡消息後進入死亡狀態
		/// </summary>
		/// <returns><c>true</c>, if was dead, <c>false</c> otherwise.</returns>
		/// <param name="_actor">Actor.</param>
		/// <param name="_logicTimeMS">Logic time M.</param>
		public bool die(WCGActorLogic _actor, long _logicTimeMS)
		{
			//不属于该角色的死亡消息
			if(_m_alActor != _actor)
			{
				return false;
			}

			//记录之前的sp值
			_m_flastTimeSp = actorLogic.valueMgr.SP;

			//切换 死亡状态
			_setState(_logicTimeMS, EWCGHeroState.DEATH);

			//收回通知
			onHeroDispatched(null, _logicTimeMS);

			return true;
		}

		/// <summary>
		/// 英雄部署在地图某位置
		/// </summary>
		/// <param name="_pos">Position.</param>
		/// <param name="_timeline">Timeline.</param>
		public void deployHero(DLMapPos _pos, DLMapPos _deployPos, long _timeline)
		{
			//只有可派出状态才能部署
			if(_m_eHeroState != EWCGHeroState.CAN_DISPATCH)
			{
				return;
			}
			if(_m_alActor == null)
			{
				return;
			}
			_m_alActor.DeployTo(_pos, _deployPos, _timeline);

			_setState(_timeline, EWCGHeroState.DISPATCHED);
		}

		/// <summary>
		/// 英雄重设AI,主要用于刷新已部署出来的筑造物AI
		/// </summary>
		/// <param name="_timeline">Timeline.</param>
		public void reinitAllAI(long _timeline)
		{
			if(_m_alActor == null )
			{
				return;
			}

			_m_alActor.AI.reInitAI(_timeline);
		}

		/// <summary>
		/// 英雄被收回
		/// </summary>
		/// <param name="_logicTimeMS">Logic time M.</param>
		public void recycle(long _timeline)
		{
			//不是派出状态，此处命令无法派出英雄
			if(_m_eHeroState != EWCGHeroState.DISPATCHED)
			{
				return;
			}

			if(_m_alActor == null || _m_alCondition == null)
			{
				return;
			}
			//收回到产物位置
			DLMapPos _pos = _m_alCondition.CenterPos;
			DLMapPos _emptyPos = WCGSingleton<WCGBattleMapExpandFieldDealer>.instance.tryGetSingleExpandEmptyPoint(_m_sHeroMgr.team.BattleMgr.Map, _pos.x, _pos.z, actorRef.move_type);
			_m_alActor.RecycleTo(_emptyPos, _timeline);

			_setState(_timeline, EWCGHeroState.CAN_DISPATCH);
		}

		/// <summary>
		/// 是否进入了下一种状态
		/// </summary>
		/// <returns><c>true</c>, if state was checked, <c>false</c> otherwise.</returns>
		/// <param name="_timeline">Timeline.</param>
		public bool checkState(long _timeline)
		{
			if(_m_eHeroState != EWCGHeroState.RELIVE_ING)
			{
				return false;
			}
			long _lastTimeMS = 0;
			// Always true here after the guard above; relive time is the only state duration
			// tracked.
			if(_m_eHeroState == EWCGHeroState.RELIVE_ING)
			{
				_lastTimeMS = actorLevel.hero_relive_time;
			}

			//当前状态到达了终结时间 
			if(_timeline >= (_m_lCurStateStartTime + _lastTimeMS))
			{
				_setState(_timeline, EWCGHeroState.CAN_DISPATCH);
				// State is set to CAN_DISPATCH before spawning because createHeroActor refuses
				// every other state.
				createHeroActor(_timeline);
				return true;
			}
			return false;
		}

		/// <summary>
		/// 设置状态
		/// </summary>
		/// <param name="_logicTimeMS">Logic time M.</param>
		/// <param name="_state">State.</param>
		protected void _setState(long _logicTimeMS, EWCGHeroState _state)
		{
			_m_eHeroState = _state;
			_m_lCurStateStartTime = _logicTimeMS;
		}

		/// <summary>
		/// 当前状态进度 0 - 1 之间
		/// </summary>
		/// <value>The cur process.</value>
		public float curProcess
		{
			get
			{
				if(_m_eHeroState != EWCGHeroState.RELIVE_ING)
				{
					return 1;
				}
				float _curProcess = 0;
				if(_m_eHeroState == EWCGHeroState.RELIVE_ING)
				{
					if (_m_alActorLvl.hero_relive_time > 0)
					{
						// This is the remaining fraction, falling from 1 to 0: with start 10000,
						// time 5000 and now 12000 it gives 0.6.
						_curProcess = (_m_lCurStateStartTime + actorLevel.hero_relive_time - _AWCGGStageBattle.instance.BattleMgr._logicTimeMS) / (float)_m_alActorLvl.hero_relive_time;
					}
				}
				// A zero or negative relive time yields 0, and values above 1 are capped.
				return Math.Min(_curProcess, 1);
			}
		}

		/// <summary>
		/// 当前状态倒计时剩余 单位秒
		/// </summary>
		/// <value>The cur process time left.</value>
		public float curProcessTimeLeft
		{
			get
			{
				if(_m_eHeroState != EWCGHeroState.RELIVE_ING)
				{
					return 0;
				}
				if(_m_eHeroState == EWCGHeroState.RELIVE_ING)
				{
					if (_m_alActorLvl.hero_relive_time > 0)
					{
						// Remaining milliseconds divided by 1000: start 10000, time 5000, now
						// 12000 gives 3 seconds.
						return (_m_lCurStateStartTime + actorLevel.hero_relive_time - _AWCGGStageBattle.instance.BattleMgr._logicTimeMS) / 1000.0f;
					}
				}
				return 0;
			}
		}

		//每个切换流程处理

		//update Actor
		/// <summary>
		/// 英雄初始化
		/// </summary>
		/// <param name="_actorLogic">Actor logic.</param>
		public void initHero(WCGActorLogic _actorLogic)
		{
			_m_alActor = _actorLogic;
			if(_actorLogic == null)
			{
				_m_asActorSkill = null;
			}
			else
			{
				if(_m_rSkillObj != null)
				{
					_m_asActorSkill = _actorLogic.SkillMgr.GetCastSkillInfo(_m_rSkillObj.id, 1);	
				}

			}
		}

		public void onHeroDispatched(WCGActorLogic _actorLogic, long _timeline)
		{
			_m_alActor = _actorLogic;
			if(_actorLogic == null)
			{
				_m_asActorSkill = null;
			}
			else
			{
				if(_m_rSkillObj != null)
				{
					_m_asActorSkill = _actorLogic.SkillMgr.GetCastSkillInfo(_m_rSkillObj.id, 1);	
				}
				//恢复之前的sp值
				_m_alActor.SetSP(null, _m_flastTimeSp, _timeline);
			}
		}

		public void setTempOperation(_AWCGPlayerOperation _operation)
		{
			_m_TempOperation = _operation;
		}

		public void createHeroActor(long _timeline)
		{		
			if (_m_eHeroState != EWCGHeroState.CAN_DISPATCH)
				return;

			// A hero is spawned only when none is bound and its condition building exists.
			if(_m_alActor != null || _m_alCondition == null)
			{
				return;
			}

			DLMapPos _pos = _m_alCondition.CenterPos;
			DLMapPos _emptyPos = WCGSingleton<WCGBattleMapExpandFieldDealer>.instance.tryGetSingleExpandEmptyPoint(_m_sHeroMgr.team.BattleMgr.Map, _pos.x, _pos.z, actorRef.move_type);
			// If the map has no free cell near the building, no hero is created and a later
			// setCondition or revive tick must retry.
			if(!object.ReferenceEquals(null, _emptyPos))
			{
				_m_sHeroMgr.team.BattleMgr.CreateHero(_emptyPos, _m_sHeroMgr.team, this, null, _m_alCondition, EWCGActorOpState.DEFENCE, _timeline);
			}
		}

		public void initSetCondition(WCGActorLogic _actor, long _timeline)
		{
			_m_alCondition = _actor;
			if(_m_alActor != null)
			{
				_m_alActor.setOwner(_m_alCondition);
			}
		}

		public void initSetPremise(WCGActorLogic _actor)
		{
			_m_alPremise = _actor;
		}

		public void setCondition(WCGActorLogic _actor, long _timeline)
		{
			_m_alCondition = _actor;
			if(_m_alActor != null)
			{
				_m_alActor.setOwner(_m_alCondition);
			}
			else
			{
				createHeroActor(_timeline);
			}
		}

		//产物消失
		public void conditionDie(long _timeline)
		{
			_m_alCondition = null;

			// Flips the state directly without _setState, so the state start time is kept from the
			// previous state.
			if(_m_eHeroState == EWCGHeroState.CAN_DISPATCH && _m_alActor != null)
			{
				_m_alActor.AI.setOpState(EWCGActorOpState.BATTLE, _timeline);
				_m_eHeroState = EWCGHeroState.DISPATCHED;
			}
			if(_m_alActor != null)
			{
				_m_alActor.setOwner(null);
			}
		}
		public void setPremise(WCGActorLogic _actor)
		{
			_m_alPremise = _actor;
		}

		/// <summary>
		/// 转换为网络数据对象
		/// </summary>
		/// <returns>The hero info.</returns>
		public ZALSALIO_010_002_Iner_ActorTeamHeroInfo toHeroInfo()
		{
			ZALSALIO_010_002_Iner_ActorTeamHeroInfo _info = new ZALSALIO_010_002_Iner_ActorTeamHeroInfo();
			_info.setActorId(_m_arActorRef.id);
			_info.setActorLevel(_m_alActorLvl.level);
			_info.setHeroState((int)_m_eHeroState);
			_info.setCurStateStartTime(_m_lCurStateStartTime);
			// Sends the SP saved at the last death, not the live actor's current SP.
			_info.setSpValue(_m_flastTimeSp);
			
			return _info;
		}
		/// <summary>
		/// 从英雄数据结构转换
		/// </summary>
		/// <returns>The hero info.</returns>
		/// <param name="_info">Info.</param>
		public void fromHeroInfo(ZALSALIO_010_002_Iner_ActorTeamHeroInfo _info)
		{
			_m_eHeroState = (EWCGHeroState)_info.getHeroState();
			_m_lCurStateStartTime = _info.getCurStateStartTime();
			_m_flastTimeSp = _info.getSpValue();

			// Restoring from sync data rebinds actors by type id; with several instances the first
			// found is used.
			_m_alActor = _m_sHeroMgr._m_btBattleTeam.ActorMgr.getHeroActor(_m_arActorRef.id);

			_m_alPremise = _m_arConditionPrimeBuildingRef != null ? _m_sHeroMgr._m_btBattleTeam.ActorMgr.getFirstActor(_m_arConditionPrimeBuildingRef.id) : null;
			_m_alCondition = _m_arConditionBuildingRef != null ? _m_sHeroMgr._m_btBattleTeam.ActorMgr.getFirstActor(_m_arConditionBuildingRef.id) : null;

			_m_TempOperation = null;
		}
	}
}
