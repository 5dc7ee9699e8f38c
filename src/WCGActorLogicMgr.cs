/*
 * Keeps a team's actors in one list and its heroes in a second list, and keeps a running
 * population total in step with both. AddActor and RemoveActor update the total and then call the
 * team's executePopulationChg, while initAddActor updates it without that call. Clear resets the
 * lists, the total and the selection together. Lookups scan the lists in order and return the
 * first match. Selecting an actor swaps view animations and then passes the new selection to
 * onSelectActorLogic.
 */
using System.Collections.Generic;
using System;

/// <summary>
/// 战斗队伍中 玩家的角色管理类
/// </summary>
public class WCGActorLogicMgr
{
	private WCGBattleTeam _m_sTeam;
	/// <summary>
	/// Sum of cost_population over the actors in _m_lActorList. Only initAddActor, AddActor,
	/// RemoveActor and Clear change it.
	/// </summary>
	private long _m_lPopulationCount = 0;//时时变更的人口计数

	private WCGActorLogic _m_aActorLogic;
	public WCGActorLogicMgr(WCGBattleTeam _team)
	{
		_m_sTeam = _team;

		onSelectActorLogic = null;
	}

	public Action<WCGActorLogic> onSelectActorLogic;

	public int Count
	{
		get
		{
			return _m_lActorList.Count;
		}
	}
	public WCGActorLogic this[int i]
	{
		get
		{
			return _m_lActorList [i];
		}
	}
		
	private List<WCGActorLogic> _m_lActorList = new List<WCGActorLogic> ();
	/// <summary>
	/// Holds the actors from _m_lActorList whose actor_type is HERO, so getHeroActor scans a
	/// shorter list. It must be added to and removed from alongside _m_lActorList.
	/// </summary>
	private List<WCGActorLogic> _m_lHeroList = new List<WCGActorLogic> ();

	public long PopulationCount
	{
		get
		{
			return _m_lPopulationCount;
		}
	}

	/// <summary>
	/// 当前选中角色
	/// </summary>
	/// <value>The select actor logic.</value>
	public WCGActorLogic SelectActorLogic
	{
		get
		{
			return _m_aActorLogic;
		}
	}
	public void setSelectActor(WCGActorLogic _actor)
	{
		// The old selection's view is reset before it is replaced. Passing null just clears the
		// selection, and the callback still fires with null.
		if(_m_aActorLogic != null && _m_aActorLogic.ActorView != null)
		{
			_m_aActorLogic.ActorView.unSelectOrUnAvailableAnim();
		}

		_m_aActorLogic = _actor;
		if(_m_aActorLogic != null && _m_aActorLogic.ActorView != null)
		{
			_m_aActorLogic.ActorView.beSelectAnim();
			_m_aActorLogic.setSelect();
		}
			
		if(onSelectActorLogic != null)
		{
			onSelectActorLogic(_m_aActorLogic);
		}
	}	

	/// <summary>
	/// 初始化添加，不触发人口变更
	/// </summary>
	/// <param name="_actor">Actor.</param>
	public void initAddActor(WCGActorLogic _actor)
	{
		_m_lActorList.Add(_actor);
		if(_actor.ActorRef.actor_type == EWCGActorType.HERO)
		{
			_m_lHeroList.Add(_actor);
		}

		// Same bookkeeping as AddActor but without executePopulationChg, so no population change
		// is reported during setup.
		_m_lPopulationCount += _actor.ActorLevel.cost_population;
	}

	/// <summary>
	/// 添加角色
	/// </summary>
	/// <param name="_actor">Actor.</param>
	public void AddActor(WCGActorLogic _actor)
	{
		_m_lActorList.Add(_actor);
		if(_actor.ActorRef.actor_type == EWCGActorType.HERO)
		{
			_m_lHeroList.Add(_actor);
		}

		_m_lPopulationCount += _actor.ActorLevel.cost_population;

		_m_sTeam.executePopulationChg();
	}

	/// <summary>
	/// 移除角色
	/// </summary>
	/// <param name="_actor">Actor.</param>
	public bool RemoveActor(WCGActorLogic _actor, long _timeline)
	{
		// The hero list and population change only when the actor was really in the list, so
		// removing the same actor a second time subtracts nothing.
		if(_m_lActorList.Remove(_actor))
		{
			if(_actor.ActorRef.actor_type == EWCGActorType.HERO)
			{
				_m_lHeroList.Remove(_actor);
			}

			_m_lPopulationCount -= _actor.ActorLevel.cost_population;

			_m_sTeam.executePopulationChg();

			return true;
		}

		return false;
	}

	/// <summary>
	/// 通过英雄id获取对应角色
	/// </summary>
	/// <returns>The actor logic.</returns>
	/// <param name="_id">Identifier.</param>
	public WCGActorLogic getHeroActor(long _id)
	{
		for(int i = 0; i < _m_lHeroList.Count; ++i)
		{
			if(_m_lHeroList[i].ActorRef.id == _id)
			{
				return _m_lHeroList[i];
			}
		}
		return null;
	}

	/// <summary>
	/// 通过角色id获取某个角色 (!!!一个角色可以存在多个,这里只返回第一个搜索到的！)
	/// </summary>
	/// <returns>The actor logic.</returns>
	/// <param name="_id">Identifier.</param>
	public WCGActorLogic getFirstActor(WCGActorLevel _actor)
	{
		if(_actor == null)
		{
			return null;
		}
		for(int i = 0; i < _m_lActorList.Count; ++i)
		{
			// Compares by reference: a different level object with the same id and level does not
			// match.
			if(_m_lActorList[i].ActorLevel == _actor)
			{
				return _m_lActorList[i];
			}
		}
		return null;
	}

	/// <summary>
	/// 通过角色id获取某个角色 (!!!一个角色可以存在多个,这里只返回第一个搜索到的！)
	/// </summary>
	/// <returns>The actor logic.</returns>
	/// <param name="_id">Identifier.</param>
	public WCGActorLogic getFirstActor(long _id)
	{
		for(int i = 0; i < _m_lActorList.Count; ++i)
		{
			if(_m_lActorList[i].ActorRef.id == _id)
			{
				return _m_lActorList[i];
			}
		}
		return null;
	}

	/// <summary>
	/// 获取相同英雄数量
	/// </summary>
	/// <returns>The actor count.</returns>
	/// <param name="_actor">Actor.</param>
	public int GetActorCount(WCGLinkActor _actor)
	{
		return GetActorCount(_actor.Id, _actor.level);
	}
	/// <summary>
	/// 获取相同英雄数量
	/// </summary>
	/// <returns>The actor count.</returns>
	/// <param name="_actor">Actor.</param>
	public int GetActorCount(WCGActorLevel _actor)
	{
		if(_actor == null)
		{
			return 0;
		}
		return GetActorCount(_actor.id, _actor.level);
	}
	/// <summary>
	/// 获取相同英雄数量
	/// </summary>
	/// <returns>The actor count.</returns>
	/// <param name="_actorId">Actor identifier.</param>
	/// <param name="_level">Level.</param>
	private int GetActorCount(long _actorId, int _level)
	{
		// An id of 0 is treated as no actor and returns 0 without scanning.
		if(_actorId == 0)
		{
			return 0;
		}
		int _count = 0;
		for(int i = 0; i < _m_lActorList.Count; ++i)
		{
			WCGActorLogic _actorLogic = _m_lActorList[i];
			// Both id and level must match. With two id 5 actors at level 2 and one at level 3,
			// asking for (5, 2) gives 2.
			if(_actorLogic.ActorRef.id == _actorId && _actorLogic.ActorLevel.level == _level)
			{
				_count = _count + 1;
			}
		}
		return _count;
	}


	/// <summary>
	/// 获取对应类别人口数量
	/// </summary>
	/// <returns>The actor count.</returns>
	/// <param name="_unitType">Unit type.</param>
	public int GetActorCount(EWCGActorUnitType _unitType)
	{
		int _count = 0;
		for(int i = 0; i < _m_lActorList.Count; ++i)
		{
			WCGActorLogic _actorLogic = _m_lActorList[i];
			if(_actorLogic.ActorRef.actor_unit_type == _unitType)
			{
				_count = _count + 1;
			}
		}
		return _count;
	}

	/// <summary>
	/// 清空角色
	/// </summary>
	public void Clear()
	{
		_m_lActorList.Clear();
		_m_lHeroList.Clear();

		_m_lPopulationCount = 0;

		// The selection is dropped without the unselect animation or the onSelectActorLogic
		// callback.
		_m_aActorLogic = null;
	}
}
