/*
 * Tracks, for one team, which unit cards can be produced, and drives their production queues
 * during battle. The outer manager holds one CardProduce per card, built from the race's base
 * units plus the selected cards. It routes id-based requests and unit create and death events to
 * the matching entry. Each CardProduce keeps real and operation-phase counts of queued and owned
 * units, the building that must stand for production, and two lists of its spawned units: idle
 * DEFENCE units sorted by Sid, and battle units. Tick advances progress, refunds orphaned queues,
 * then starts new production while population allows, updating a shared pending-population total.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using ZALSALIO.p010_BattleOp;

public class WCGActorCardMgr
{
    /// <summary>
    /// Per-card state: queue and owned counts, the condition building that must exist to produce,
    /// and the spawned units split into an idle list and a battle list.
    /// </summary>
    public class CardProduce
    {
        private WCGActorCardMgr _m_sCardMgr;
        /// <summary>
        /// Operation-phase counts are kept apart from the real counts and only added on top of them
        /// in the View* properties, so they can be changed and rolled back without touching the
        /// real values.
        /// </summary>
        private int _m_iOperationProduceCount;             //操作中的生产数量
        private int _m_iOperationHaveCount;                 //操作中的拥有数量
        private int _m_iProduceCount;                           //生产数量
        private int _m_iHaveCount;                                 //拥有数量
        private int _m_iBattleCount;                               //战场上还存活的数量
        private WCGActorRefObj _m_sActorData;             //卡牌
        private int _m_iLevel;                                          //卡牌等级
        private WCGActorLevel _m_sLevelInfo;                  //卡牌等级详细信息
        private WCGActorLogic _m_sConditionPrimeActor;  //条件主建筑单位
        private WCGActorLogic _m_sConditionActor;        //条件单位
        private WCGActorRefObj _m_arConditionBuildingRef;	//条件建筑数据
        private WCGActorLevel _m_arConditionBuildingLevel;	//条件建筑等级数据
        private WCGActorRefObj _m_arConditionPrimeBuildingRef;	//条件主建筑数据
        private WCGActorLevel _m_arConditionPrimeBuildingLevel;	//条件主建筑等级数据
        /// <summary>
        /// Spawned units that are not idle; units move here from the idle list when taken by
        /// RemoveHave, and every unit lands here after the condition building dies.
        /// </summary>
        private List<WCGActorLogic> _m_lBattleActorList = new List<WCGActorLogic>();
        /// <summary>
        /// Idle units in DEFENCE state, kept in ascending Sid order by _addDefaultActor; its size
        /// follows the have count because entries and the count change together.
        /// </summary>
        private List<WCGActorLogic> _m_lDefaultActorList = new List<WCGActorLogic>();
        /// <summary>
        /// Progress in the same units as produce_time; grows each tick by the speed step in
        /// _CheckProduceProgress and is reset to 0 on start and on completion.
        /// </summary>
        private long _m_fProduceTime;                           //已生产时间
        private bool _m_bInProduce;                                       //是否正在生产
        protected internal CardProduce(WCGActorRefObj _actorData, int _level, WCGActorCardMgr _cardMgr)
        {
            this._m_sActorData = _actorData;
            this._m_iLevel = _level;
            // A level of 0 or below is treated as level 1, so GetLevelInfo is never asked for a
            // non-positive level here.
            if (this._m_iLevel <= 0)
            {
                this._m_iLevel = 1;
            }
            this._m_sLevelInfo = _actorData.GetLevelInfo(_m_iLevel);
            this._m_iProduceCount = 0;
            this._m_iHaveCount = 0;
            this._m_bInProduce = false;
            _m_sCardMgr = _cardMgr;

            // Resolves the building this card needs from the level's condition_actor, then that
            // building's premise_building as the prime building; each step is skipped when the
            // previous lookup is null, leaving the later fields null.
            _m_arConditionBuildingRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_m_sLevelInfo.condition_actor.Id);
            if (null != _m_arConditionBuildingRef)
            {
                _m_arConditionBuildingLevel = _m_arConditionBuildingRef.GetLevelInfo(_m_sLevelInfo.condition_actor.level);
            }
            if (null != _m_arConditionBuildingLevel)
            {
                _m_arConditionPrimeBuildingRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_m_arConditionBuildingLevel.premise_building.Id);
                if (null != _m_arConditionPrimeBuildingRef)
                {
                    _m_arConditionPrimeBuildingLevel = _m_arConditionPrimeBuildingRef.GetLevelInfo(_m_arConditionBuildingLevel.premise_building.level);
                }
            }

        }

        #region property

        /// <summary>
        /// 卡牌的生产数量
        /// </summary>
        public int produceCount
        {
            get { return _m_iProduceCount; }
        }

        /// <summary>
        /// 显示的生产数量
        /// </summary>
		public int ViewProduceCount
        {
            // Real plus pending operation count; the operation part can be negative, e.g. 3 queued
            // with an operation count of -1 shows 2.
            get { return _m_iProduceCount + _m_iOperationProduceCount; }
        }

        /// <summary>
        /// 显示的拥有的数量
        /// </summary>
        public int ViewHaveCount
        {
            get { return _m_iHaveCount + _m_iOperationHaveCount; }
        }

        /// <summary>
        /// 真实拥有数量 dump查看时 快捷方式
        /// </summary>
        public int RealHaveCount
        {
            get { return _m_iHaveCount; }
        }
        /// <summary>
        /// 战场上存活的卡牌数量
        /// </summary>
        public int BattleCount
        {
            get { return _m_iBattleCount; }
        }

        /// <summary>
        /// 是否生产中
        /// </summary>
        public bool InProduce
        {
            get { return _m_bInProduce; }
        }

		/// <summary>
		/// id 方便访问
		/// </summary>
		public long ID
		{
			get { return _m_sActorData.id; }
		}
		/// <summary>
		/// level 方便访问
		/// </summary>
		public int level
		{
			get { return _m_iLevel; }
		}
		/// <summary>
		/// 卡牌等级数值
		/// </summary>
        public WCGActorLevel ActorLevel
        {
            get { return _m_sLevelInfo; }
        }

        /// <summary>
        /// 卡牌的ref数据
        /// </summary>
        public WCGActorRefObj ActorData
        {
            get { return _m_sActorData; }
        }

        /// <summary>
        ///  条件主建筑单位 方便访问
        /// </summary>
        public WCGActorLogic ConditionPrimeActor
        {
            get { return _m_sConditionPrimeActor; }
        }

        /// <summary>
        /// 条件单位 方便访问
        /// </summary>
        public WCGActorLogic ConditionActor
        {
            get { return _m_sConditionActor; }
        }

        /// <summary>
        /// 是否需要进行生产
        /// </summary>
        public bool needProduce
        {
            // True only while the condition building exists and at least one unit is queued.
            get { return _m_sConditionActor != null && _m_iProduceCount > 0; }
        }

        /// <summary>
        /// 条件建筑数据, 用于方便访问条件建筑的图标等
        /// </summary>
        public WCGActorRefObj conditionBuildingRef
        {
            get { return _m_arConditionBuildingRef; }
        }
        /// <summary>
        /// 条件建筑等级数据
        /// </summary>
        public WCGActorLevel conditionBuildingLevel
        {
            get { return _m_arConditionBuildingLevel; }
        }

        /// <summary>
        /// 条件主建筑数据
        /// </summary>
        public WCGActorRefObj conditionPrimeBuildingRef
        {
            get { return _m_arConditionPrimeBuildingRef; }
        }

        /// <summary>
        /// 条件主建筑等级数据
        /// </summary>
        public WCGActorLevel conditionPrimeBuildingLevel
        {
            get { return _m_arConditionPrimeBuildingLevel; }
        }

        #endregion
        /// <summary>
        /// 添加单位
        /// </summary>
        /// <param name="_count"></param>
        public void addActor(int _count, long _timeline)
        {
            // Without a standing condition building nothing is spawned.
            if (null == _m_sConditionActor)
            {
                return;
            }
            DLMapPos condX = _m_sConditionActor.CenterPos;
            // Each unit looks for its own empty point near the building's center; when none is
            // found that unit is skipped, so fewer than _count may appear. No counts change here:
            // _actorCreate is where a DEFENCE unit is listed and counted.
            for (int i = 0; i < _count; ++i)
            {
                DLMapPos mapPos = WCGSingleton<WCGBattleMapExpandFieldDealer>.instance.tryGetSingleExpandEmptyPoint(_m_sCardMgr._m_tTeam.BattleMgr.Map, condX.x, condX.z, ActorData.move_type, -1, -1);
                if (!ReferenceEquals(mapPos, null))
                {
                    _m_sCardMgr._m_tTeam.BattleMgr.CreateActor(mapPos, _m_sCardMgr._m_tTeam, ActorData, level, null, _m_sConditionActor, EWCGActorOpState.DEFENCE, _timeline);
                }
            }
        }

        /// <summary>
        /// 回收卡牌
        /// </summary>
        /// <param name="_actorLogic"></param>
        public bool recycleActor(WCGActorLogic _actorLogic, long _timeline)
        {
            // Refuses when there is no unit, or the condition building is missing or dead, since
            // the unit is moved next to that building.
            if (null == _actorLogic || null == _m_sConditionActor || _m_sConditionActor.IsDeath())
            {
                return false;
            }

            if (_actorLogic.ActorRef.id != ActorData.id)
            {
                return false;
            }

            // Removing from the battle list first means a unit already idle fails here, so the
            // have count cannot be raised twice for one unit.
            if (!_m_lBattleActorList.Remove(_actorLogic))
            {
                return false;
            }

            _addDefaultActor(_actorLogic);

            _AddHave(1);

            DLMapPos condX = _m_sConditionActor.CenterPos;
            DLMapPos mapPos = WCGSingleton<WCGBattleMapExpandFieldDealer>.instance.tryGetSingleExpandEmptyPoint(_m_sCardMgr._m_tTeam.BattleMgr.Map, condX.x, condX.z, ActorData.move_type, -1, -1);
            _actorLogic.RecycleTo(mapPos, _timeline);

            return true;
        }

        /// <summary>
        /// Takes _count idle units for use: lowers the have count, then moves the highest-HP idle
        /// units into the battle list and appends them to _recList.
        /// </summary>
        public bool RemoveHave(int _count, List<WCGActorLogic> _recList)
        {
            if (null == _recList)
            {
                return false;
            }

            // The count is checked and lowered before any unit is moved; if it would go below zero
            // nothing changes.
            if (!_RemoveHave(_count))
            {
                return false;
            }

            WCGActorLogic tActorLogic = null;
            for(int i = 0;i < _count;++i)
            {
                tActorLogic = _popMaxHpWaitingActor();
                // If the idle list empties before _count units are taken, this returns false; the
                // have count stays lowered and units already taken stay in the battle list and in
                // _recList.
                if(null == tActorLogic)
                {
                    return false;
                }

                _recList.Add(tActorLogic);
            }

            return true;
        }


        /// <summary>
        /// Gives back units that RemoveHave took: each returns from the battle list to the idle
        /// list, and the have count rises by their number.
        /// </summary>
        public void AddHave(List<WCGActorLogic> _list)
        {
            for (int i = 0; i < _list.Count; ++i)
            {
                // Remove does nothing when the unit is not in the battle list, but the unit still
                // joins the idle list and is counted.
                _m_lBattleActorList.Remove(_list[i]);
                _addDefaultActor(_list[i]);
            }
            _AddHave(_list.Count);
        }

        /// <summary>
        /// Inserts before the first idle unit with a larger Sid, keeping ascending order; e.g. Sids
        /// 3, 7, 9 plus 5 gives 3, 5, 7, 9. Equal Sids go after existing ones. A null unit is
        /// ignored.
        /// </summary>
        protected void _addDefaultActor(WCGActorLogic _actor)
        {
            if (null == _actor)
            {
                return;
            }

            for(int tIndex = 0;tIndex < _m_lDefaultActorList.Count;++tIndex)
            {
                if (_m_lDefaultActorList[tIndex].Sid > _actor.Sid)
                {
                    _m_lDefaultActorList.Insert(tIndex, _actor);
                    return;
                }
            }

            _m_lDefaultActorList.Add(_actor);
        }
        /// <summary>
        /// Scans the idle list for the highest current HP and moves that unit to the battle list.
        /// The strict greater-than means ties keep the earliest entry, which is the lowest Sid
        /// given the list order. Returns null on an empty list.
        /// </summary>
        protected WCGActorLogic _popMaxHpWaitingActor()
        {
            if(_m_lDefaultActorList.Count <= 0)
            {
                return null;
            }

            WCGActorLogic tActorLogic = _m_lDefaultActorList[0];
            int tActorIndex = 0;
            float tMaxHp = tActorLogic.valueMgr.HP;

            float tCurHp = 0.0f;
            for(int i = 1;i < _m_lDefaultActorList.Count;++i)
            {
                tCurHp = _m_lDefaultActorList[i].valueMgr.HP;
                if(tCurHp > tMaxHp)
                {
                    tMaxHp = tCurHp;
                    tActorLogic = _m_lDefaultActorList[i];
                    tActorIndex = i;
                }
            }

            _m_lDefaultActorList.RemoveAt(tActorIndex);
            _m_lBattleActorList.Add(tActorLogic);

            return tActorLogic;
        }

        protected internal void _AddHave(int _count)
        {
            _m_iHaveCount += _count;
        }

        /// <summary>
        /// Subtracts, and restores the old value if the result is negative; e.g. have 2, remove 3
        /// gives -1, so it goes back to 2 and returns false.
        /// </summary>
        protected internal bool _RemoveHave(int _count)
        {
            _m_iHaveCount -= _count;
            if (_m_iHaveCount < 0)
            {
                _m_iHaveCount += _count;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Operation have counts change by one per call and have no lower bound here.
        /// </summary>
        protected internal void _AddOperationHave()
        {
            ++_m_iOperationHaveCount;
        }

        protected internal void _RemoveOperationHave()
        {
            --_m_iOperationHaveCount;
        }

        /// <summary>
        /// 添加生产的数量
        /// </summary>
        /// <param name="_count"></param>
        protected internal void _AddProduce(int _count)
        {
            // No bound is applied to queue changes; callers decide whether the amount is allowed.
            _m_iProduceCount += _count;
        }

        /// <summary>
        /// 删除生产数量
        /// </summary>
        /// <param name="_num"></param>
        protected internal void _RemoveProduce(int _num)
        {
            _m_iProduceCount -= _num;
        }

        /// <summary>
        /// 添加操作阶段生产的数量
        /// </summary>
        /// <param name="_num"></param>
		protected internal void _AddOperationProduce(int _num)
        {
            _m_iOperationProduceCount += _num;
        }
        /// <summary>
        /// 减少操作阶段生产的数量
        /// </summary>
        /// <param name="_num"></param>
		protected internal void _RemoveOperationProduce(int _num)
        {
            _m_iOperationProduceCount -= _num;
        }


        /// <summary>
        /// 检查是否可以生产卡牌了
        /// </summary>
        protected internal void _CheckProduceEnable(long _timeLine)
        {
            // When the condition building is gone and units are still queued, refunds produce_cost
            // once per queued unit through the team's resource manager and empties the queue.
            if (null == _m_sConditionActor && _m_iProduceCount > 0)
            {
                _m_sCardMgr._m_tTeam.ResourceMgr.AddResources(ActorLevel.produce_cost, _m_iProduceCount, _timeLine);
                _m_iProduceCount = 0;
                if (WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.showDebug)
                {
                    StringLog.AddLog(_timeLine, string.Format("清空生产并返还资源 单位id:{0}  生产数量:{1} ", _m_sActorData.id, _m_iProduceCount));
                }
            }
        }

        /// <summary>
        /// 开始生产操作
        /// </summary>
        /// <param name="_timeLine"></param>
        /// <param name="_populationChg"></param>
        /// <returns></returns>
        protected internal bool _CheckStartProduce(long _timeLine, ref int _populationChg)
        {
            // Only one unit per card is in production at a time; a running one blocks a new start.
            if (_m_bInProduce)
            {
                return false;
            }
            if (null == _m_sConditionActor || _m_iProduceCount <= 0)
            {
                return false;
            }

            if (WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.showDebug)
            {
                StringLog.AddLog(_timeLine, string.Format("开始生产 单位id:{0}  生产数量:{1}  拥有数量:{2}", _m_sActorData.id, _m_iProduceCount, _m_iHaveCount));
            }

            // The queue count is not lowered on start; it drops by one only when the unit
            // completes.
            _m_fProduceTime = 0;
            _m_bInProduce = true;
            _m_sConditionActor.workingStateChg(true, _timeLine);
            // Reports the positive population cost to the caller, which adds it to the manager's
            // pending total; completion or cancel reports the negative.
            _populationChg = _m_sLevelInfo.cost_population;
            return true;
        }

        /// <summary>
        /// 生产进度 优先级 减员 >= 补员
        /// </summary>
        /// <param name="_timeLine"></param>
        protected internal bool _CheckProduceProgress(long _timeLine, ref int _populationChg)
        {
            if (!_m_bInProduce)
            {
                return false;
            }

            // The queue was emptied or the building lost mid-production: production stops and its
            // population is handed back, but no unit is made and false is returned.
            if (_m_iProduceCount <= 0 || null == _m_sConditionActor)
            {
                if (WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.showDebug)
                {
                    StringLog.AddLog(_timeLine, string.Format("返还一个生产单位 单位id:{0}  生产数量:{1}  拥有数量:{2}", _m_sActorData.id, _m_iProduceCount, _m_iHaveCount));
                }

                _m_bInProduce = false;
                _populationChg = -_m_sLevelInfo.cost_population;
                return false;
            }

            // PRODUCE_PER values are scaled by 10000, so 5000 means +50%.
            float tOpAccerate = _m_sConditionActor != null ? (_m_sConditionActor.GetProperty(EWCGPropertyType.PRODUCE_PER) / 10000f) : 0.0f;
            float tTeamAccerate = _m_sCardMgr._m_tTeam.GetProperty(EWCGTeamPropertyType.PRODUCE_PER) / 10000f;

            // Each tick adds 100 times the speed factor; e.g. building bonus 5000 and team bonus 0
            // give 100 * 1.5 = 150 per tick, so a produce_time of 600 finishes on the fourth tick.
            _m_fProduceTime += DLCommon.toInt(100f * (1.0f + tOpAccerate + tTeamAccerate));
            if (_m_fProduceTime >= _m_sLevelInfo.produce_time)
            {
                addActor(1, _timeLine);
                // The completion sound plays only for the local player's team.
                if (_m_sCardMgr._m_tTeam == _AWCGGStageBattle.instance.BattleMgr.SelfTeam)
                {
                    WCGPlayOneAudioMonoTask.dealAction(_m_sActorData.production_complete, null, _m_sConditionActor.ViewPos);
                }
                // One queued unit is consumed per completion, after the spawn attempt.
                _RemoveProduce(1);

                if (WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.showDebug)
                {
                    StringLog.AddLog(_timeLine, string.Format("生产完成 单位id:{0}  生产数量:{1}  拥有数量:{2}", _m_sActorData.id, _m_iProduceCount, _m_iHaveCount));
                }

                // Resetting the flag, building state and time lets Tick start the next queued unit
                // in the same tick.
                _m_bInProduce = false;
                _m_sConditionActor.workingStateChg(false, _timeLine);
                _m_fProduceTime = 0;
                _populationChg = -_m_sLevelInfo.cost_population;
                return true;
            }
            return false;
        }

        /// <summary>
        /// 生产完成程度 0~1
        /// </summary>
		public float produceRate
        {
            get
            {
                if (!_m_bInProduce)
                {
                    return 0.0f;
                }

                // A non-positive produce_time returns 0 instead of dividing by it; otherwise e.g.
                // 150 of 600 gives 0.25.
                if (_m_sLevelInfo.produce_time <= 0)
                {
                    return 0.0f;
                }
                return Mathf.Clamp01(((float)_m_fProduceTime) / ((float)_m_sLevelInfo.produce_time));
            }
        }

        /// <summary>
        /// 重置战斗中的单位列表 以及 动态信息 用于逻辑重排
        /// </summary>
        public void resetCardProduceBattleInfo()
        {
            _m_lDefaultActorList.Clear();
            _m_lBattleActorList.Clear();
        }

        /// <summary>
        /// 重排ai 用于逻辑重排
        /// </summary>
        /// <param name="_timeline"></param>
        public void reinitAllAI(long _timeline)
        {
            for (int tIndex = 0; tIndex < _m_lBattleActorList.Count; ++tIndex)
            {
                _m_lBattleActorList[tIndex].AI.reInitAI(_timeline);
            }

            for (int tIndex = 0; tIndex < _m_lDefaultActorList.Count; ++tIndex)
            {
                _m_lDefaultActorList[tIndex].AI.reInitAI(_timeline);
            }
        }

        /// <summary>
        /// 条件建筑死亡
        /// </summary>
        public void _conditionDie(long _timeline)
        {
            // Clearing the building first makes needProduce false and lets _CheckProduceEnable
            // refund the queue on the next Tick.
            _m_sConditionActor = null;

            // 如果条件死了 则当前所有战斗单位 变成待机单位 丢失条件指向
            for (int i = 0; i < _m_lBattleActorList.Count; ++i)
            {
                _m_lBattleActorList[i].setOwner(null);
            }

            // Idle units are switched to BATTLE state before joining the battle list, so a later
            // _actorDeath, which picks the list by op state, looks in the battle list where they
            // now are.
            for (int i = 0; i < _m_lDefaultActorList.Count; ++i)
            {
                _m_lDefaultActorList[i].AI.setOpState(EWCGActorOpState.BATTLE, _timeline);
                _m_lDefaultActorList[i].setOwner(null);
            }
            _m_lBattleActorList.AddRange(_m_lDefaultActorList);
            _m_lDefaultActorList.Clear();

            // With no idle units left the have count is zeroed to match.
            _m_iHaveCount = 0;
        }

        public void _conditionPrimeDie(long _timeline)
        {
            _m_sConditionPrimeActor = null;
        }

        /// <summary>
        /// 条件建筑创建
        /// </summary>
        /// <param name="_building"></param>
        public void _conditionCreate(WCGActorLogic _building)
        {
            // The field is assigned even when null; the loops below run only for a real building
            // and reattach every listed unit to it as owner.
            _m_sConditionActor = _building;
            if (null == _m_sConditionActor)
            {
                return;
            }
            if (null == _m_lBattleActorList)
            {
                return;
            }

            for (int i = 0; i < _m_lBattleActorList.Count; ++i)
            {
                _m_lBattleActorList[i].setOwner(_m_sConditionActor);
            }

            for (int i = 0; i < _m_lDefaultActorList.Count; ++i)
            {
                _m_lDefaultActorList[i].setOwner(_m_sConditionActor);
            }
        }

        /// <summary>
        /// 条件主建筑创建
        /// </summary>
        /// <param name="_building"></param>
        public void _conditionPrimeCreate(WCGActorLogic _building)
        {
            _m_sConditionPrimeActor = _building;
        }

        /// <summary>
        /// 建筑单位创建
        /// </summary>
        /// <param name="_actor"></param>
        public void _actorCreate(WCGActorLogic _actor)
        {
            // BattleCount counts every live unit of this card, idle or not.
            ++_m_iBattleCount;
            // A unit spawned in DEFENCE state is idle and owned; any other state goes straight to
            // the battle list without changing the have count.
            if (_actor.AI.opState == EWCGActorOpState.DEFENCE)
            {
                _addDefaultActor(_actor);
                this._AddHave(1);
            }
            else
            {
                _m_lBattleActorList.Add(_actor);
            }
        }

        /// <summary>
        /// 建筑单位死亡
        /// </summary>
        /// <param name="_actor"></param>
        public void _actorDeath(WCGActorLogic _actor)
        {
            --_m_iBattleCount;
            // Uses the unit's current op state to pick the list; the have count is lowered only
            // for DEFENCE units, and _RemoveHave leaves it unchanged if already zero.
            if (_actor.AI.opState == EWCGActorOpState.DEFENCE)
            {
                _m_lDefaultActorList.Remove(_actor);
                this._RemoveHave(1);
            }
            else
            {
                _m_lBattleActorList.Remove(_actor);
            }
        }

        /// <summary>
        /// Snapshots the real counts, progress and flag; the operation counts and unit lists are
        /// not included.
        /// </summary>
        public ZALSALIO_010_002_Iner_ActorTeamCardInfo toProduceInfo()
        {
            ZALSALIO_010_002_Iner_ActorTeamCardInfo tInfo = new ZALSALIO_010_002_Iner_ActorTeamCardInfo();
            tInfo.setActorId(_m_sActorData.id);
            tInfo.setActorLevel(_m_sLevelInfo.level);
            tInfo.setHaveCount(_m_iHaveCount);
            tInfo.setProduceCount(_m_iProduceCount);
            tInfo.setProduceTime(_m_fProduceTime);
            tInfo.setInProduce(_m_bInProduce);
            return tInfo;
        }

        /// <summary>
        /// Restores the counts, progress and flag onto an existing card; id and level are not read
        /// from the snapshot, so it must be applied to the card of the same id.
        /// </summary>
        public void fromProduceInfo(ZALSALIO_010_002_Iner_ActorTeamCardInfo _info)
        {
            _m_iHaveCount = _info.getHaveCount();
            _m_iProduceCount = _info.getProduceCount();
            _m_fProduceTime = _info.getProduceTime();
            _m_bInProduce = _info.getInProduce();
        }
    }

    //卡牌队伍
    private WCGBattleTeam _m_tTeam;//当前阵营
    /// <summary>
    /// May hold several entries with the same id; the id-based methods act on the first match only.
    /// </summary>
    private List<CardProduce> _m_lProduceList = new List<CardProduce>();

    private long _m_lPopulationCount;   //当前预生产人口数量
    /// <summary>
    /// Reused buffer returned by RemoveHave; its contents are overwritten by the next RemoveHave
    /// call, so callers must copy what they need to keep.
    /// </summary>
    private List<WCGActorLogic> _m_lTmpOpActorList = new List<WCGActorLogic>();

    public System.Action<CardProduce> onProductStateChg; //生产列表改变回调
    public System.Action<CardProduce> onProductDone; //生产完成回调
    public System.Action<WCGActorRefObj, WCGActorLevel, WCGActorRefObj, WCGActorLevel> onCardSelectReplace;//卡牌选择替换回调
    public System.Action<WCGActorRefObj, WCGActorLevel> onAddNewActorToTeam;//在选择界面添加卡牌回调
    public System.Action<long> onPreBuildPopulationCountChg;//预生产人口改变回调

    /// <summary>
    /// Race base units are added first at level 1, then the selected cards at their own levels; ids
    /// that do not resolve are skipped. A null card selection or a team without race data leaves
    /// the list empty, including the race units.
    /// </summary>
    public WCGActorCardMgr(WCGBattleTeam _team, List<WCGLinkActor> _selectCard)
    {
        _m_tTeam = _team;
        if(null == _selectCard)
        {
            return;
        }
        if (_team.RaceObj == null)
        {
            return;
        }
        for (int tActorIndex = 0; tActorIndex < _team.RaceObj.race_actor_list.Count; ++tActorIndex)
        {
            WCGActorRefObj tActorRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_team.RaceObj.race_actor_list[tActorIndex]);

            if (null == tActorRef)
            {
                continue;
            }

            this._m_lProduceList.Add(new CardProduce(tActorRef, 1, this));
        }

        for(int tIndex = 0;tIndex < _selectCard.Count;++tIndex)
        {
            WCGActorRefObj tActorRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_selectCard[tIndex].Id);
            if (null == tActorRef)
            {
                continue;
            }

            this._m_lProduceList.Add(new CardProduce(tActorRef, _selectCard[tIndex].level, this));
        }
    }

    /// <summary>
    /// 预生产卡牌的数量
    /// </summary>
    public int Count
    {
        get { return _m_lProduceList.Count; }
    }

    /// <summary>
    /// 获取指定的下标的数据对象
    /// </summary>
    public CardProduce this[int i]
    {
        get { return _m_lProduceList[i]; }
    }

    /// <summary>
    /// 当前预生产人口数量
    /// </summary>
    public long PopulationCount
    {
        get { return _m_lPopulationCount; }
    }

    /// <summary>
    /// 添加一个新的卡牌到队伍上
    /// </summary>
    /// <param name="_actroRef"></param>
    /// <param name="_actorLevel"></param>
    public void addNewActor(WCGActorRefObj _actroRef, int _actorLevel)
    {
        // The new card is appended with no check for an existing entry of the same id.
        _m_lProduceList.Add(new CardProduce(_actroRef, _actorLevel, this));
        if (null != onAddNewActorToTeam)
        {
            onAddNewActorToTeam(_actroRef, _actroRef.GetLevelInfo(_actorLevel));
        }
    }

    /// <summary>
    /// 替换预生产队列中的指定卡牌
    /// </summary>
    /// <param name="_fromCardId"></param>
    /// <param name="_toCardId"></param>
    public void replaceSelectedCard(long _fromCardId, int _fromCardLevel, long _toCardId, int _toCardLevel)
    {
        // Both ids must resolve, otherwise nothing happens; the level infos come from each ref's
        // GetLevelInfo.
        WCGActorRefObj tFromRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_fromCardId);
        if (null == tFromRef)
        {
            return;
        }

        WCGActorRefObj tToRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_toCardId);
        if (null == tToRef)
        {
            return;
        }
        replaceSelectedCard(tFromRef,tFromRef.GetLevelInfo(_fromCardLevel), tToRef, tToRef.GetLevelInfo( _toCardLevel));
    }

    /// <summary>
    /// 替换预生产队列中的指定卡牌
    /// </summary>
    /// <param name="_fromCardRef"></param>
    /// <param name="_toCardRef"></param>
    public void replaceSelectedCard(WCGActorRefObj _fromCardRef, WCGActorLevel _fromCardLevel, WCGActorRefObj _toCardRef, WCGActorLevel _toCardLevel)
    {
        // The new card is built before the search and is simply dropped when no entry matches.
        CardProduce tNewCard = new CardProduce(_toCardRef, _toCardLevel.level, this);
        CardProduce tOldProduce = null;
        for (int i = 0; i < _m_lProduceList.Count; i++)
        {
            tOldProduce = _m_lProduceList[i];
            if (tOldProduce == null)
            {
                continue;
            }

            // Matches by reference on both the ref object and the level info object, and replaces
            // only the first match; the new card goes to the end of the list, so list order
            // changes.
            if (tOldProduce.ActorData == _fromCardRef && tOldProduce.ActorLevel == _fromCardLevel )
            {
                _m_lProduceList.RemoveAt(i);
                _m_lProduceList.Add(tNewCard);

                if (null != onCardSelectReplace)
                {
                    onCardSelectReplace(_fromCardRef, _fromCardLevel, _toCardRef, _toCardLevel);
                }
                break;
            }
        }
    }

    /// <summary>
    /// 战斗开始初始化参数
    /// </summary>
    public void initCaclPopulationCount()
    {
        _m_lPopulationCount = 0;
        for (int i = 0; i < Count; i++)
        {
            CardProduce tCards = this[i];
            _m_lPopulationCount += tCards.InProduce ? tCards.ActorLevel.cost_population : 0;
        }
    }

    /// <summary>
    /// 添加生产的数量
    /// </summary>
    /// <param name="_num"></param>
    public void AddProduce(long _actorId, int _num)
    {
		// Only the first card with this id is changed and reported; an unknown id does nothing.
		for (int i = 0; i < _m_lProduceList.Count; ++i)
		{
			CardProduce tProduce = _m_lProduceList[i];
			if (tProduce.ID == _actorId)
			{
                tProduce._AddProduce(_num);
                WCGProduceChgMonoTask.dealAction(this, tProduce);
                break;
			}
		}
    }

    /// <summary>
    /// 删除生产数量
    /// </summary>
    /// <param name="_num"></param>
    public void RemoveProduce(long _actorId, int _num)
    {
		for (int i = 0; i < _m_lProduceList.Count; ++i)
		{
			CardProduce tProduce = _m_lProduceList[i];
			if (tProduce.ID == _actorId)
			{
                tProduce._RemoveProduce(_num);
                WCGProduceChgMonoTask.dealAction(this, tProduce);
                break;
			}
		}
    }

    /// <summary>
    /// 添加操作阶段生产的数量
    /// </summary>
    /// <param name="_num"></param>
	public void AddOperationProduce(long _actorId, int _num)
	{
		for (int i = 0; i < _m_lProduceList.Count; ++i)
		{
			CardProduce tProduce = _m_lProduceList[i];
			if (tProduce.ID == _actorId)
			{
                tProduce._AddOperationProduce(_num);
                WCGProduceChgMonoTask.dealAction(this, tProduce);
                break;
			}
		}
	}

    /// <summary>
    /// 减少操作阶段生产的数量
    /// </summary>
    /// <param name="_num"></param>
	public void RemoveOperationProduce(long _actorId, int _num)
	{
		for (int i = 0; i < _m_lProduceList.Count; ++i)
		{
			CardProduce tProduce = _m_lProduceList[i];
			if (tProduce.ID == _actorId)
			{
                tProduce._RemoveOperationProduce(_num);
                WCGProduceChgMonoTask.dealAction(this, tProduce);
                break;
			}
		}
	}

	/// <summary>
	/// Spawns units directly beside the condition building without using the queue, then asks the
	/// team to recompute population.
	/// </summary>
	public void AddCard(long _actorId, int _count, long _timeline)
	{
		for (int i = 0; i < _m_lProduceList.Count; ++i)
		{
			CardProduce tProduce = _m_lProduceList[i];
			if (tProduce.ID == _actorId)
			{
				tProduce.addActor( _count, _timeline);
				_m_tTeam.executePopulationChg();
                WCGProduceChgMonoTask.dealAction(this, tProduce);
                break;
			}
		}
	}

    /// <summary>
    /// 删除卡牌
    /// </summary>
    /// <param name="_count">删除数量</param>
    /// <returns>返回被删除的对象列表</returns>
    public List<WCGActorLogic> RemoveHave(long _actorId, int _count)
    {
		for (int i = 0; i < _m_lProduceList.Count; ++i)
		{
			CardProduce tProduce = _m_lProduceList[i];
			if (tProduce.ID == _actorId)
			{
                _m_lTmpOpActorList.Clear();
                // A failure is only logged; the buffer is still returned and may hold fewer than
                // _count units or none.
                if (!tProduce.RemoveHave(_count, _m_lTmpOpActorList))
                {
                    Debug.LogError("Remove Actor: " + _actorId + " Count: " + _count + " Fail!!!");
                }
                WCGProduceChgMonoTask.dealAction(this, tProduce);
                return _m_lTmpOpActorList;
			}
		}
        // Returns null, not an empty list, when no card has this id.
        return null;
    }

	/// <summary>
	/// 减少操作阶段有的数量
	/// </summary>
	/// <param name="_actorId"></param>
	public void RemoveOperationHave(long _actorId)
	{
		for (int i = 0; i < _m_lProduceList.Count; ++i)
		{
			CardProduce tProduce = _m_lProduceList[i];
			if (tProduce.ID == _actorId)
			{
                tProduce._RemoveOperationHave();
                WCGProduceChgMonoTask.dealAction(this, tProduce);
                break;
			}
		}
	}
	/// <summary>
	/// 增加操作阶段拥有的数量
	/// </summary>
	/// <param name="_actorId"></param>
	public void AddOperationHave(long _actorId)
	{
		for (int i = 0; i < _m_lProduceList.Count; ++i)
		{
			CardProduce tProduce = _m_lProduceList[i];
			if (tProduce.ID == _actorId)
			{
                tProduce._AddOperationHave();
                WCGProduceChgMonoTask.dealAction(this, tProduce);
                break;
			}
		}
	}
    /// <summary>
    /// 判断显示生产的数量是否足够
    /// </summary>
    /// <param name="_actorId"></param>
    /// <param name="_count"></param>
    /// <returns></returns>
	public bool OperationProduceEnough(long _actorId, int _count)
	{
		for (int i = 0; i < _m_lProduceList.Count; ++i)
		{
			CardProduce tProduce = _m_lProduceList[i];
			if (tProduce.ID == _actorId)
			{
                // Compares the view count, which includes operation changes; an unknown id gives
                // false.
                return tProduce.ViewProduceCount >= _count;
			}
		}
        return false;
	}

    /// <summary>
    /// 判断显示拥有的数量是否足够
    /// </summary>
    /// <param name="_actorId"></param>
    /// <param name="_count"></param>
    /// <returns></returns>
    public bool OperationHaveEnough(long _actorId, int _count)
    {
        for(int i = 0;i < _m_lProduceList.Count;++i)
        {
            CardProduce tProduce = _m_lProduceList[i];
            if(tProduce.ID == _actorId)
            {
                return tProduce.ViewHaveCount >= _count;
            }
        }

        return false;
    }

    /// <summary>
    /// 卡牌生产队列中的真实拥有数量
    /// </summary>
    /// <param name="_actorId"></param>
    /// <returns></returns>
    public int CardProduceViewHaveCount(long _actorId)
	{
		for (int i = 0; i < _m_lProduceList.Count; ++i)
		{
			CardProduce tProduce = _m_lProduceList[i];
			if (tProduce.ID == _actorId)
			{
                // Returns the real have count, without the operation count, despite the method's
                // name; unknown ids give 0.
                return tProduce.RealHaveCount;
			}
		}
        return 0;
	}

    public CardProduce GetProduce(long _actorId)
    {
        for (int i = 0; i < _m_lProduceList.Count; ++i)
        {
            CardProduce tProduce = _m_lProduceList[i];
            if (tProduce.ID == _actorId)
            {
                return tProduce;
            }
        }
        return null;
    }

    /// <summary>
    /// 单位死亡
    /// </summary>
    /// <param name="_actor"></param>
    public void ActorDeath(WCGActorLogic _actor, long _timeline)
    {
        // For each card the dying unit is checked as its condition building, then its prime
        // building, then one of its own units; the else-if chain lets a card react to only the
        // first role that matches.
        for (int i = 0; i < _m_lProduceList.Count; ++i)
        {
            CardProduce tProduce = _m_lProduceList[i];
            if (tProduce.ActorLevel.condition_actor.Id == _actor.ActorLevel.id && tProduce.ActorLevel.condition_actor.level == _actor.ActorLevel.level)
            {
                tProduce._conditionDie( _timeline);
                WCGProduceChgMonoTask.dealAction(this, tProduce);
            }
            else if (tProduce.conditionPrimeBuildingLevel != null && tProduce.conditionPrimeBuildingLevel.id == _actor.ActorLevel.id && tProduce.conditionPrimeBuildingLevel.level == _actor.ActorLevel.level)
            {
                tProduce._conditionPrimeDie(_timeline);
                WCGProduceChgMonoTask.dealAction(this, tProduce);
            }
            else if (tProduce.ActorLevel.id == _actor.ActorLevel.id && tProduce.ActorLevel.level == _actor.ActorLevel.level)
            {
                tProduce._actorDeath(_actor);
                WCGProduceChgMonoTask.dealAction(this, tProduce);
            }
        }
    }
    /// <summary>
    /// 单位创建
    /// </summary>
    /// <param name="_actor"></param>
    public void ActorCreate(WCGActorLogic _actor)
    {
        for (int i = 0; i < _m_lProduceList.Count; ++i)
        {
            CardProduce tProduce = _m_lProduceList[i];
            // Matches by level id and level, so a building of the same kind at another level does
            // not become the condition building.
            if (tProduce.ActorLevel.condition_actor.Id == _actor.ActorLevel.id && tProduce.ActorLevel.condition_actor.level == _actor.ActorLevel.level)
            {
                tProduce._conditionCreate(_actor);
                WCGProduceChgMonoTask.dealAction(this, tProduce);

            }
            else if (tProduce.conditionPrimeBuildingLevel != null && tProduce.conditionPrimeBuildingLevel.id == _actor.ActorLevel.id && tProduce.conditionPrimeBuildingLevel.level == _actor.ActorLevel.level)
            {
                tProduce._conditionPrimeCreate(_actor);
                WCGProduceChgMonoTask.dealAction(this, tProduce);

            }
            else if (tProduce.ActorLevel.id == _actor.ActorLevel.id && tProduce.ActorLevel.level == _actor.ActorLevel.level)
            {
                tProduce._actorCreate(_actor);
                WCGProduceChgMonoTask.dealAction(this, tProduce);
            }
        }
    }
    /// <summary>
    /// 开局创建
    /// </summary>
    /// <param name="_actor"></param>
	public void initActorCreate(WCGActorLogic _actor)
    {
        for (int i = 0; i < _m_lProduceList.Count; ++i)
        {
            CardProduce tProduce = _m_lProduceList[i];
			// Two separate checks with no prime-building branch; a unit can be both a card's
			// condition building and one of its units here.
			if (tProduce.ActorLevel.condition_actor.Id == _actor.ActorLevel.id && tProduce.ActorLevel.condition_actor.level == _actor.ActorLevel.level)
			{
				tProduce._conditionCreate(_actor);
                WCGProduceChgMonoTask.dealAction(this, tProduce);
            }
            if (tProduce.ActorLevel.id == _actor.ActorLevel.id && tProduce.ActorLevel.level == _actor.ActorLevel.level)
			{
                tProduce._actorCreate(_actor);
                WCGProduceChgMonoTask.dealAction(this, tProduce);
            }
        }
    }
    /// <summary>
    /// 替换AI
    /// </summary>
    public void reinitChildAI(WCGActorLogic _actor, long _timeline)
    {
        for (int i = 0; i < _m_lProduceList.Count; ++i)
        {
            CardProduce tProduce = _m_lProduceList[i];
            // Resets AI on every listed unit of each card whose condition building matches the
            // given actor.
            if (tProduce.ActorLevel.condition_actor.Id == _actor.ActorLevel.id && tProduce.ActorLevel.condition_actor.level == _actor.ActorLevel.level)
            {
                tProduce.reinitAllAI(_timeline);
            }
        }
    }

    /// <summary>
    /// 回收actor
    /// </summary>
    /// <param name="_actor"></param>
    /// <param name="_timeline"></param>
    public void RecycleActor(WCGActorLogic _actor, long _timeline)
    {
        // The card is found by the unit's ref id; a change is reported only when the recycle
        // succeeds.
        CardProduce tProduce = GetProduce(_actor.ActorRef.id);
        if(tProduce != null && tProduce.recycleActor(_actor, _timeline))
        {
            WCGProduceChgMonoTask.dealAction(this, tProduce);
        }
    }

    /// <summary>
    /// tick 步进处理生产队列
    /// </summary>
    public void Tick(long _timeLine, float _maxPopilation)
    {
        CardProduce tProduce = null;
        // Saved so the team is told about population only when the net total differs after all
        // three passes.
        long tPopulationCount = _m_lPopulationCount;
        int tPopilationChg = 0;

        // Pass one: advances every running production; a completion reports both a change and a
        // done event. Population changes from completions and cancels are added per card.
        for (int i = 0; i < this._m_lProduceList.Count; ++i)
        {
            tProduce = this._m_lProduceList[i];
            if (null == tProduce)
            {
                continue;
            }
            tPopilationChg = 0;
            bool tbChanged = tProduce._CheckProduceProgress(_timeLine, ref tPopilationChg);
            if (tbChanged)
            {
                WCGProduceChgMonoTask.dealAction(this, tProduce);
                if (tbChanged)
                {
                    WCGProduceDoneMonoTask.dealAction(this, tProduce);
                }
            }

            this._m_lPopulationCount += tPopilationChg;
        }

        // Pass two runs after progress, so a card whose building died has its running unit's
        // population returned in pass one and its whole queue refunded here.
        for (int i = 0; i < this._m_lProduceList.Count; ++i)
        {
            tProduce = this._m_lProduceList[i];
            if (null == tProduce)
            {
                continue;
            }

            tProduce._CheckProduceEnable(_timeLine);
        }

        // Pass three starts idle cards in list order and stops at the first check where team
        // population has reached the cap, so earlier cards get priority. A card that completed in
        // pass one can restart here; e.g. a cost-2 unit finishing and restarting gives -2 then +2,
        // a net change of 0, so executePopulationChg is not called.
        for (int i = 0; i < this._m_lProduceList.Count; ++i)
        {
            tProduce = this._m_lProduceList[i];
            if (null == tProduce)
            {
                continue;
            }
            if (_m_tTeam.population >= _maxPopilation)
            {
                break;
            }

            if (tProduce._CheckStartProduce(_timeLine, ref tPopilationChg))
            {
                _m_lPopulationCount += tPopilationChg;
            }
        }

        if (tPopulationCount != _m_lPopulationCount)
        {
            _m_tTeam.executePopulationChg();
        }
    }

    /// <summary>
    /// 重置战斗信息
    /// </summary>
    public void resetBattleInfo()
    {

        CardProduce tProduce = null;
        for (int i = 0; i < this._m_lProduceList.Count; ++i)
        {
            tProduce = this._m_lProduceList[i];
            if (null == tProduce)
            {
                continue;
            }

            // Only unit lists are cleared; counts and progress stay for the next battle state.
            tProduce.resetCardProduceBattleInfo();
        }
    }

    /// <summary>
    /// Clears every callback field so the manager holds no references to subscribers.
    /// </summary>
    public void discard()
    {
        onPreBuildPopulationCountChg = null;
        onProductDone = null;
        onProductStateChg = null;
        onCardSelectReplace = null;
        onAddNewActorToTeam = null;
    }

    /// <summary>
    /// 检查队伍中卡牌库是否还有没有消费完的生产目标
    /// </summary>
    /// <returns></returns>
    public bool hasPendingProduction()
    {
		CardProduce tProduce = null;
        for (int i = 0; i < this._m_lProduceList.Count; ++i)
        {
            tProduce = this._m_lProduceList[i];
            if (null == tProduce)
            {
                continue;
            }
			//目标生产数量大于1 或者 正在生产中的生产目标数量大于0
			if (tProduce.produceCount > 1 || ( tProduce.produceCount>0 && !tProduce.InProduce ))
			{
				return true;
			}
        }

        return false;
    }
}
