/*
 * Preloads and caches what a battle needs (terrain, actor models, effect prefabs, AI scripts and
 * auto-battle scripts), so GetTerrain, GetModel, GetSfx, GetAI and GetABRef later only read
 * dictionaries. PreloadMap walks the map's mobs and each opponent's race, actors, heroes and
 * auto-battle id. Each actor then fans out into its model, two AI files, every sfx reachable from
 * its skills and bullets, and its linked actors, recursing through PreloadActor. Progress is
 * tracked with ALStepCounter objects: each loader gets an addDoneStepCount callback and calls it
 * whether it loaded, hit the cache or skipped a missing id, so step totals are computed to match
 * those calls. Model, sfx and terrain loads finish in resource-core callbacks, while AI and
 * auto-battle text is read from the patch directory synchronously.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using GarvaFen;

/// <summary>
/// One instance serves one battle through its WCGBattleMgr, and every cache below keeps its
/// contents until ClearCache.
/// </summary>
public class WCGPreLoadMgr {
    /// <summary>
    /// 预加载的Actor信息
    /// </summary>
    public class WCGPreloadActorInfo {
        /// <summary>
        /// Actor等级信息
        /// </summary>
        private WCGActorLevel _m_alActorLevel = null;

        /// <summary>
        /// 完成回调
        /// </summary>
        private System.Action _m_dDoneDelegate = null;

        /// <summary>
        /// 加载完成?
        /// </summary>
        private bool _m_bIsDone = false;

        /// <summary>
        /// Constructor
        /// </summary>
        public WCGPreloadActorInfo(WCGActorLevel _actorLvl) {
            // A new entry starts not done and with no callbacks; PreloadActor and LoadActor list
            // it before any of its loads start.
            _m_alActorLevel = _actorLvl;
            _m_dDoneDelegate = null;
            _m_bIsDone = false;
        }

        public WCGActorLevel actorLevel {
            get {
                return _m_alActorLevel;
            }
        }

        public bool isDone {
            get {
                return _m_bIsDone;
            }
        }

        /// <summary>
        /// 注册完成回调
        /// </summary>
        public void regDoneDelegate(System.Action _done) {
            if (_done == null)
                return;

            // A callback registered after setDone runs at once instead of being queued, so late
            // waiters from LoadActor still get called.
            if (_m_bIsDone) {
                _done();
                return;
            }

            // Before completion, callbacks are chained into one multicast delegate and run in
            // registration order when setDone fires.
            this._m_dDoneDelegate += _done;
        }

        /// <summary>
        /// 加载完成了
        /// </summary>
        public void setDone() {
            // The flag is set before the callbacks run, so a callback that registers another one
            // sees it invoked immediately.
            this._m_bIsDone = true;
            if (this._m_dDoneDelegate != null)
                this._m_dDoneDelegate();
        }
    }

    /// <summary>
    /// 对战管理器
    /// </summary>
    private WCGBattleMgr _m_sBattleMgr = null;

    /// <summary>
    /// 预Load回来的Actor信息
    /// </summary>
    private List<WCGPreloadActorInfo> _m_lPreLoadedActorList = new List<WCGPreloadActorInfo>();

    /// <summary>
    /// Map of model objects
    /// </summary>
    private Dictionary<long, GameObject> _m_dModelMap = new Dictionary<long, GameObject>();

    /// <summary>
    /// Map of AIRef
    /// </summary>
    private Dictionary<int, WCGMainAIRef> _m_dAIRefMap = new Dictionary<int, WCGMainAIRef>();
    /// <summary>
    /// Auto-battle scripts parsed from ab_battle files, keyed by their index; filled by
    /// __OnAB_BattleLoaded and read by GetABRef.
    /// </summary>
    private Dictionary<int, LANRARIAAutoBattleRef> _m_dABRefMap = new Dictionary<int, LANRARIAAutoBattleRef>();

    /// <summary>
    /// Map of Sfx Mono Objects
    /// </summary>
    private Dictionary<long, WCGSfxMono> _m_lSfxMap = new Dictionary<long, WCGSfxMono>();

    /// <summary>
    /// 地型资源Map
    /// </summary>
    private Dictionary<long, WCGSOTerrain> _m_dTerrainMap = new Dictionary<long, WCGSOTerrain>();

    /// <summary>
    /// Total resource obj list
    /// </summary>
    private ALResObjListContainer _m_alResObjList = new ALResObjListContainer();

    /// <summary>
    /// Steps of the running map preload, for its progress.
    /// </summary>
    private ALStepCounter _m_scMapLoad;

    /// <summary>
    /// How far the map preload is, from 0 to 1.
    /// </summary>
    public float mapLoadProcess {
        // Done steps over total steps: 15 of 20 gives 0.75. Before any map preload, or while the
        // total is zero, it reports 0 instead of dividing by zero.
        get { return (_m_scMapLoad == null || _m_scMapLoad.totalStepCount <= 0) ? 0f : (float)_m_scMapLoad.doneStepCount / _m_scMapLoad.totalStepCount; }
    }

    public WCGPreLoadMgr(WCGBattleMgr _mgr) {
        // PreloadMap reads MapRef, BattleInfo and PreloadMgr from this manager.
        this._m_sBattleMgr = _mgr;
    }

    /// <summary>
    /// 预加载本地图
    /// </summary>
    public void PreloadMap(System.Action _loadedCall) {
        // Returns without calling _loadedCall, so a caller waiting on it gets no completion when
        // the battle or map data is missing.
        if (_m_sBattleMgr == null || _m_sBattleMgr.MapRef == null)
            return;

        // Each opponent adds one step per actor and hero, one for its race and one for its
        // auto-battle script. Opponents with 3 actors plus 1 hero and with 2 actors plus 0 heroes
        // give (3+1+1)+(2+0+1)=8 in the loop, then +2 = 10.
        int count = 0;
        List<_AWCGOpponent> orgOppList = _m_sBattleMgr.BattleInfo.opponentList;

        for (int i=0; i<orgOppList.Count; i++) {
            count += orgOppList[i].actorIds.Count;
            count += orgOppList[i].heroIds.Count;
            count++;
        }

        count += orgOppList.Count;

        List<WCGMobObj> battleActors = _m_sBattleMgr.MapRef.mobList;
        // The counter is stored before loading starts so mapLoadProcess can report progress. Its
        // total is 1 for the terrain, one per map mob and the opponent count above, and every
        // branch below completes exactly one step per counted item.
        ALStepCounter sc = new ALStepCounter();
        _m_scMapLoad = sc;
        sc.resetStepInfo();
        sc.chgTotalStepCount(1);
        sc.chgTotalStepCount(battleActors.Count);
        sc.chgTotalStepCount(count);
        sc.regAllDoneDelegate(_loadedCall);

        //加载地形
        _preloadTearrain(_m_sBattleMgr.MapRef.terrian, sc.addDoneStepCount);

        WCGActorRefObj actorRef = null;
        WCGActorLevel level = null;

        for (int i = 0; i < battleActors.Count; i++) {
            WCGMobObj battleGod = battleActors[i];
            actorRef = WCGRefCoreMgr.instance.actorMap.getRef(battleGod.mobId);
            // A mob whose actor id has no definition still completes its step so the total can be
            // reached.
            if (actorRef == null) {
                sc.addDoneStepCount();
                continue;
            }

            // A null level is accepted here; PreloadActor completes the step at once for it.
            level = actorRef.GetLevelInfo(battleGod.level);
            _m_sBattleMgr.PreloadMgr.PreloadActor(actorRef, level, sc.addDoneStepCount);
        }
        
        for (int i=0; i<orgOppList.Count; i++) {
            _AWCGOpponent orgOpp = orgOppList[i];
            // The race lookup may yield null; PreloadRace then completes the step at once, keeping
            // one race step per opponent.
            _m_sBattleMgr.PreloadMgr.PreloadRace(WCGRefCoreMgr.instance.raceMap.getRef(orgOpp.raceId), sc.addDoneStepCount);
            
            for (int j=0; j<orgOpp.actorIds.Count; j++) {
                WCGLinkActor linkGod = orgOpp.actorIds[j];
                actorRef = WCGRefCoreMgr.instance.actorMap.getRef(linkGod.Id);
                if (actorRef == null) {
                    sc.addDoneStepCount();
                    continue;
                }

                level = actorRef.GetLevelInfo(linkGod.level);
                _m_sBattleMgr.PreloadMgr.PreloadActor(actorRef, level, sc.addDoneStepCount);
            }

            for (int j = 0; j < orgOpp.heroIds.Count; j++)
            {
                WCGLinkActor linkGod = orgOpp.heroIds[j];
                actorRef = WCGRefCoreMgr.instance.actorMap.getRef(linkGod.Id);
                if (actorRef == null)
                {
                    sc.addDoneStepCount();
                    continue;
                }

                level = actorRef.GetLevelInfo(linkGod.level);
                _m_sBattleMgr.PreloadMgr.PreloadActor(actorRef, level, sc.addDoneStepCount);
            }
            // Completes the opponent's second step; an index of 0 or below, a cached script or a
            // missing file all still complete it.
            PreloadAutoBattleRef(orgOpp.AutoBattleID, sc.addDoneStepCount);
        }

    }

    /// <summary>
    /// 预资源文明资源
    /// </summary>
    public void PreloadRace(WCGRaceRefObj _raceRef, System.Action _loadedCall) {
        // A null race completes at once so the caller's step counter still advances.
        if (_raceRef == null) {
            if (_loadedCall != null)
                _loadedCall();
            return;
        }

        ALStepCounter sc = new ALStepCounter();
        sc.resetStepInfo();
        // The three fixed ids plus both lists, each preloaded at level 1; a race with 4 actors and
        // 2 units gives 3 + 4 + 2 = 9 steps.
        sc.chgTotalStepCount(3 + _raceRef.race_actor_list.Count + _raceRef.race_unit_list.Count);
        sc.regAllDoneDelegate(_loadedCall);

        PreloadActor(_raceRef.race_city_id, 1, sc.addDoneStepCount);
        PreloadActor(_raceRef.race_broken_mine_id, 1, sc.addDoneStepCount);
        PreloadActor(_raceRef.race_mine_id, 1, sc.addDoneStepCount);

        for (int i = 0; i < _raceRef.race_actor_list.Count; i++) {
            PreloadActor(_raceRef.race_actor_list[i], 1, sc.addDoneStepCount);
        }

        for (int i = 0; i < _raceRef.race_unit_list.Count; i++) {
            PreloadActor(_raceRef.race_unit_list[i], 1, sc.addDoneStepCount);
        }
    }

    public void PreloadActor(long _actorId, int _level, System.Action _loadedCall) {
        // An id of 0 means no actor and completes at once; unknown ids or levels are logged and
        // also complete, so callers' counters do not wait on them.
        if (_actorId == 0) {
            if (_loadedCall != null)
                _loadedCall();
            return;
        }

        WCGActorRefObj actorRef = WCGRefCoreMgr.instance.actorMap.getRef(_actorId);
        if (actorRef == null) {
            Debug.LogError("Can not find Actor: " + _actorId);
            if (_loadedCall != null)
                _loadedCall();
            return;
        }

        WCGActorLevel level = actorRef.GetLevelInfo(_level);
        if (level == null) {
            Debug.LogError("Can not find Actor: " + _actorId + " Level: " + _level);
            if (_loadedCall != null)
                _loadedCall();
            return;
        }

        // Resolves ids to objects and leaves all loading and de-duplication to the object
        // overload.
        PreloadActor(actorRef, level, _loadedCall);
    }

    
    /// <summary>
    /// 预加载Actor
    /// </summary>
    public void PreloadActor(WCGActorRefObj _actorRef, WCGActorLevel _actorLevel, System.Action _loadedCall) {
        // A null level has nothing to load; the step completes so counters relying on this call
        // still advance.
        if (_actorLevel == null) {
            if (_loadedCall != null)
                _loadedCall();
            return;
        }

        WCGPreloadActorInfo alreadyGotInfo = this.getActorPreloadInfo(_actorLevel);
        // An entry counts as preloaded even while its own loads are still running, so _loadedCall
        // fires here at once; LoadActor instead waits on the entry via regDoneDelegate.
        if (alreadyGotInfo != null) {
            if (_loadedCall != null)
                _loadedCall();
            return;
        }

        //计算步数
        int stepCount = 0;
        // Six fixed steps, one per load call below (model, attack AI, passive AI and the three
        // single linked-actor checks), plus one per extra linked actor.
        stepCount++;                //加载模型
        stepCount++;                //加载AI
        stepCount++;                //加载被动技AI
        stepCount++;                //条件部队检测
        stepCount++;                //进化部队检测
        stepCount++;                //前置建筑检测
        stepCount += _actorLevel.linked_actor_list.Count;  //绑定的部队数量

        // Collects every sfx id this actor may play: linked effects, birth and death effects, and
        // for each skill at its level the self, target, bullet and bullet-hit effects of both
        // effect lists. Duplicates and ids of 0 or below stay in the list, since each entry is its
        // own step.
        List<long> sfx_ids = new List<long>();
        WCGActorSkill actor_skill = null;
        WCGSkillRefObj skillRef = null;
        WCGSkillLevelObj skillLevelRef = null;
        WCGSkillActiveEffect asa = null;
        sfx_ids.AddRange(_actorLevel.link_effect_list);
        sfx_ids.Add(_actorRef.birth_sfx_id);
        sfx_ids.Add(_actorRef.death_sfx_id);

        for (int i = 0; i < _actorLevel.skill_info_list.Count; i++) {
            actor_skill = _actorLevel.skill_info_list[i];

            skillRef = WCGRefCoreMgr.instance.skillMap.getRef(actor_skill.skillId);
            // Skills or skill levels missing from the reference data are skipped and add no steps.
            if (skillRef == null)
                continue;

            skillLevelRef = skillRef.getLevelInfo(actor_skill.level);
            if (skillLevelRef == null)
                continue;

            for (int j = 0; j < skillLevelRef.active_effect_list_groups.Count; j++) {
                WCGSkillActiveEffectGroup asaEffectGroup = skillLevelRef.active_effect_list_groups[j];

                for (int k = 0; k < asaEffectGroup.chanceList.Count; k++) {
                    asa = asaEffectGroup.chanceList[k];

                    if (asa.self_sfx_id.Count > 0) {
                        //效果自身特效
                        sfx_ids.AddRange(asa.self_sfx_id);
                    }

                    if (asa.target_sfx_Id.Count > 0) {
                        //目标身上的特效
                        sfx_ids.AddRange(asa.target_sfx_Id);
                    }

                    //弹道挂点的特效
                    if (asa.bullet_id > 0) {
                        // Only a positive bullet id is looked up; a missing bullet adds nothing, a
                        // found one adds its sfx list and its hit sfx.
                        WCGBulletRefObj bulletRef = WCGRefCoreMgr.instance.bulletMap.getRef(asa.bullet_id);
                        if (bulletRef != null) {
                            sfx_ids.AddRange(bulletRef.sfx_id);
                            sfx_ids.Add(bulletRef.hit_sfx_id);
                        }
                    }
                }

                for (int k = 0; k < asaEffectGroup.noChanceList.Count; k++) {
                    asa = asaEffectGroup.noChanceList[k];

                    if (asa.self_sfx_id.Count > 0) {
                        //效果自身特效
                        sfx_ids.AddRange(asa.self_sfx_id);
                    }

                    if (asa.target_sfx_Id.Count > 0) {
                        //目标身上的特效
                        sfx_ids.AddRange(asa.target_sfx_Id);
                    }

                    //弹道挂点的特效
                    if (asa.bullet_id > 0) {
                        WCGBulletRefObj bulletRef = WCGRefCoreMgr.instance.bulletMap.getRef(asa.bullet_id);
                        if (bulletRef != null) {
                            sfx_ids.AddRange(bulletRef.sfx_id);
                            sfx_ids.Add(bulletRef.hit_sfx_id);
                        }
                    }
                }
            }
        }

        // With 2 linked effects plus birth and death there are 4 ids; one skill effect with 1 self
        // sfx and a bullet holding 2 sfx plus its hit sfx adds 4, giving 8. With 1 extra linked
        // actor the total is 6 + 1 + 8 = 15.
        stepCount += sfx_ids.Count;

        alreadyGotInfo = new WCGPreloadActorInfo(_actorLevel);
        alreadyGotInfo.regDoneDelegate(_loadedCall);
        // The entry is listed before any load starts, so a linked actor that leads back to this
        // level finds it and completes at once instead of recursing forever.
        _m_lPreLoadedActorList.Add(alreadyGotInfo);

        ALStepCounter sc = new ALStepCounter();
        sc.resetStepInfo();
        sc.chgTotalStepCount(stepCount);
        // When every step of this actor is done, setDone runs all callbacks registered on the
        // entry, including this call's _loadedCall.
        sc.regAllDoneDelegate(alreadyGotInfo.setDone);

        //开始预加载
        //预加载模型
        _preLoadModel(_actorLevel.model, sc.addDoneStepCount);

        //预加载AI文本
        _preLoadAI(_actorLevel.aiId, sc.addDoneStepCount);

        //预加载被动技AI文本
        _preLoadAI(_actorLevel.defence_ai_id, sc.addDoneStepCount);

        //预加载绑定的特效
        for (int i = 0; i < sfx_ids.Count; i++)
        {
            long id = sfx_ids[i];
            // Ids of 0 or below and ids without an sfx definition complete their step directly,
            // keeping the count matched.
            if (id <= 0)
            {
                sc.addDoneStepCount();
                continue;
            }

            WCGSfxRefObj sfxRef = WCGRefCoreMgr.instance.sfxMap.getRef(id);
            if (sfxRef == null)
            {
                sc.addDoneStepCount();
                continue;
            }

            // preLoadSfx completes the step from the resource-core callback after OnSfxLoaded
            // caches the effect.
            preLoadSfx(sfxRef.sfx_index, sc.addDoneStepCount);
        }

        //预加载条件部队检测
        _preLoadLinkActor(_actorLevel.condition_actor, sc.addDoneStepCount);

        //预加载进化部队
        _preLoadLinkActor(_actorLevel.evolve_actor, sc.addDoneStepCount);

        //预加载前置建筑
        _preLoadLinkActor(_actorLevel.premise_building, sc.addDoneStepCount);

        //预加载绑定的额外部队
        for (int i = 0; i < _actorLevel.linked_actor_list.Count; i++) {
            // Each extra linked actor is preloaded recursively and completes one of the steps
            // counted from linked_actor_list.
            _preLoadLinkActor(_actorLevel.linked_actor_list[i], sc.addDoneStepCount);
        }
    }

    /// <summary>
    /// Public entry point for the auto-battle script loader; completion works as in
    /// _preLoadAB_Battle.
    /// </summary>
    public void PreloadAutoBattleRef(int _abRefIdx, Action _loadedCall)
    {
        //load txt file
        _preLoadAB_Battle(_abRefIdx, _loadedCall);
    }

    /// <summary>
    /// Null text is ignored and the first parsed script per index is kept; a parse exception is
    /// logged and leaves no entry, so a later preload of the same index reads the file again.
    /// </summary>
    private void __OnAB_BattleLoaded(int _abRefIdx, String _aiTxt)
    {
        if (_aiTxt == null)
            return;

        if (_m_dABRefMap.ContainsKey(_abRefIdx))
            return;

        try
        {
            LANRARIAAutoBattleRef newABRef = LANRARIAAutoBattleRef.read(_aiTxt, _abRefIdx);
            _m_dABRefMap[_abRefIdx] = newABRef;
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
    }
    /// <summary>
    /// 预加载行为树
    /// </summary>
    protected internal void _preLoadAB_Battle(int _abRefIdx, System.Action _loadedCall)
    {
        // An index of 0 or below means no script, and a cached index completes at once without
        // touching the disk.
        if (_abRefIdx <= 0)
        {
            if (_loadedCall != null)
                _loadedCall();
            return;
        }

        if (_m_dABRefMap.ContainsKey(_abRefIdx))
        {
            if (_loadedCall != null)
                _loadedCall();
            return;
        }

        ALResourcePatchInfo resDes = WCGGameResCore.instance._patchInfo;

        // The file is read synchronously from the local patch directory (index 12 reads
        // ab_battle/ab_12 under it), so _loadedCall runs before this method returns.
        string abFile = resDes.patchLocalFullPath + "/ab_battle/ab_" + _abRefIdx;
        // A missing file is logged but still completes the step, so the counter is not stalled.
        if (!File.Exists(abFile))
        {
            if (_loadedCall != null)
                _loadedCall();
            Debug.LogError("ab_battle file not exist" + _abRefIdx + " Error!");
            return;
        }

        StreamReader read = new StreamReader(abFile);
        if (read == null)
        {
            if (_loadedCall != null)
                _loadedCall();
            Debug.LogError("read ab_battle " + _abRefIdx + " Error!");
            return;
        }

        String aiTxt = read.ReadToEnd();

        __OnAB_BattleLoaded(_abRefIdx, aiTxt);

        read.Close();
        read.Dispose();

        // The step completes after parsing whether or not parsing succeeded.
        if (_loadedCall != null)
            _loadedCall();
    }


    /// <summary>
    /// Public wrapper over _preLoadAI; every path is synchronous, so _loadedCall has run by the
    /// time it returns.
    /// </summary>
    public void loadAI(int _aiId, System.Action _loadedCall)
    {
        _preLoadAI(_aiId, _loadedCall);
    }
    /// <summary>
    /// Load actor source only, not activate actor
    /// </summary>
    public void LoadActor(WCGActorRefObj _actorRef, WCGActorLevel _actorLevel, System.Action _loadedCall)
    {
        // Same sfx collection and counting as PreloadActor, but extra linked actors are neither
        // counted nor loaded.
        if (_actorLevel == null)
        {
            if (_loadedCall != null)
                _loadedCall();
            return;
        }

        WCGPreloadActorInfo alreadyGotInfo = this.getActorPreloadInfo(_actorLevel);
        if (alreadyGotInfo != null)
        {
            // Registers on the existing entry instead of completing at once, so the caller hears
            // back only after that entry's resources are cached.
            alreadyGotInfo.regDoneDelegate(_loadedCall);
            return;
        }


        //计算步数
        int stepCount = 0;
        // Six fixed steps matching the six load calls below; there is no linked_actor_list step
        // here.
        stepCount++;                //加载模型
        stepCount++;                //加载AI
        stepCount++;                //加载被动技AI
        stepCount++;                //条件部队检测
        stepCount++;                //进化部队检测
        stepCount++;                //前置建筑检测

        List<long> sfx_ids = new List<long>();
        WCGActorSkill actor_skill = null;
        WCGSkillRefObj skillRef = null;
        WCGSkillLevelObj skillLevelRef = null;
        WCGSkillActiveEffect asa = null;
        sfx_ids.AddRange(_actorLevel.link_effect_list);
        sfx_ids.Add(_actorRef.birth_sfx_id);
        sfx_ids.Add(_actorRef.death_sfx_id);

        for (int i = 0; i < _actorLevel.skill_info_list.Count; i++)
        {
            actor_skill = _actorLevel.skill_info_list[i];

            skillRef = WCGRefCoreMgr.instance.skillMap.getRef(actor_skill.skillId);
            if (skillRef == null)
                continue;

            skillLevelRef = skillRef.getLevelInfo(actor_skill.level);
            if (skillLevelRef == null)
                continue;

            for (int j = 0; j < skillLevelRef.active_effect_list_groups.Count; j++)
            {
                WCGSkillActiveEffectGroup asaEffectGroup = skillLevelRef.active_effect_list_groups[j];

                for (int k = 0; k < asaEffectGroup.chanceList.Count; k++)
                {
                    asa = asaEffectGroup.chanceList[k];

                    if (asa.self_sfx_id.Count > 0)
                    {
                        //效果自身特效
                        sfx_ids.AddRange(asa.self_sfx_id);
                    }

                    if (asa.target_sfx_Id.Count > 0)
                    {
                        //目标身上的特效
                        sfx_ids.AddRange(asa.target_sfx_Id);
                    }

                    //弹道挂点的特效
                    if (asa.bullet_id > 0)
                    {
                        WCGBulletRefObj bulletRef = WCGRefCoreMgr.instance.bulletMap.getRef(asa.bullet_id);
                        if (bulletRef != null)
                        {
                            sfx_ids.AddRange(bulletRef.sfx_id);
                            sfx_ids.Add(bulletRef.hit_sfx_id);
                        }
                    }
                }

                for (int k = 0; k < asaEffectGroup.noChanceList.Count; k++)
                {
                    asa = asaEffectGroup.noChanceList[k];

                    if (asa.self_sfx_id.Count > 0)
                    {
                        //效果自身特效
                        sfx_ids.AddRange(asa.self_sfx_id);
                    }

                    if (asa.target_sfx_Id.Count > 0)
                    {
                        //目标身上的特效
                        sfx_ids.AddRange(asa.target_sfx_Id);
                    }

                    //弹道挂点的特效
                    if (asa.bullet_id > 0)
                    {
                        WCGBulletRefObj bulletRef = WCGRefCoreMgr.instance.bulletMap.getRef(asa.bullet_id);
                        if (bulletRef != null)
                        {
                            sfx_ids.AddRange(bulletRef.sfx_id);
                            sfx_ids.Add(bulletRef.hit_sfx_id);
                        }
                    }
                }
            }
        }

        // Total is 6 plus the sfx ids; with the 8 ids of the PreloadActor example this gives 14.
        stepCount += sfx_ids.Count;

        alreadyGotInfo = new WCGPreloadActorInfo(_actorLevel);
        alreadyGotInfo.regDoneDelegate(_loadedCall);
        // Listed before loading starts, for the same recursion reason as in PreloadActor.
        _m_lPreLoadedActorList.Add(alreadyGotInfo);

        ALStepCounter sc = new ALStepCounter();
        sc.resetStepInfo();
        sc.chgTotalStepCount(stepCount);
        sc.regAllDoneDelegate(alreadyGotInfo.setDone);

        //开始预加载
        //预加载模型
        _preLoadModel(_actorLevel.model, sc.addDoneStepCount);

        //预加载AI文本
        _preLoadAI(_actorLevel.aiId, sc.addDoneStepCount);

        //预加载被动AI文本
        _preLoadAI(_actorLevel.defence_ai_id, sc.addDoneStepCount);

        //预加载绑定的特效
        for (int i = 0; i < sfx_ids.Count; i++)
        {
            long id = sfx_ids[i];
            // Invalid or undefined sfx ids complete their step directly.
            if (id <= 0)
            {
                sc.addDoneStepCount();
                continue;
            }

            WCGSfxRefObj sfxRef = WCGRefCoreMgr.instance.sfxMap.getRef(id);
            if (sfxRef == null)
            {
                sc.addDoneStepCount();
                continue;
            }

            preLoadSfx(sfxRef.sfx_index, sc.addDoneStepCount);
        }

        //预加载条件部队检测
        _preLoadLinkActor(_actorLevel.condition_actor, sc.addDoneStepCount);

        //预加载进化部队
        _preLoadLinkActor(_actorLevel.evolve_actor, sc.addDoneStepCount);

        //预加载前置建筑
        _preLoadLinkActor(_actorLevel.premise_building, sc.addDoneStepCount);
    }

    /// <summary>
    /// True as soon as an entry exists, even while its loads are still running; isDone on the entry
    /// tells completion.
    /// </summary>
    public bool isActorPreloaded(WCGActorLevel _actorLevel) {
        WCGPreloadActorInfo alreadyGotInfo = this.getActorPreloadInfo(_actorLevel);
        if (alreadyGotInfo == null)
            return false;
        return true;
    }

    /// <summary>
    /// 获取actor的预加载信息
    /// </summary>
    public WCGPreloadActorInfo getActorPreloadInfo(WCGActorLevel _actorLevel) {
        // Linear search over all entries matching the level object with ==, so its cost grows with
        // the number of preloaded actors.
        if (_actorLevel == null)
            return null;

        for (int i = 0; i < _m_lPreLoadedActorList.Count; i++) {
            if (_m_lPreLoadedActorList[i].actorLevel == _actorLevel)
                return _m_lPreLoadedActorList[i];
        }
        return null;
    }

    private void _preloadTearrain(WCGGTerrainIndex _terrainId, System.Action _loadedCall) {
        // A null terrain index completes at once; otherwise the step completes in the resource
        // core's callback after OnTerrainLoaded caches the terrain.
        if (_terrainId == null) {
            if (_loadedCall != null)
                _loadedCall();
            return;
        }

        WCGTerrainResCore.instance.loadObj(_terrainId, (_ATALObjResObj<WCGSOTerrain> x) => {
            OnTerrainLoaded(x);
            if (_loadedCall != null)
                _loadedCall();
        });
    }


    protected void _preLoadLinkActor(WCGLinkActor _linkActor, System.Action _loadedCall) {
        // Preloads the linked actor at its own level through PreloadActor; an unknown id completes
        // the step at once.
        WCGActorRefObj actorRef = WCGRefCoreMgr.instance.actorMap.getRef(_linkActor.Id);

        if (actorRef != null) {
            WCGActorLevel lvl = actorRef.GetLevelInfo(_linkActor.level);
            PreloadActor(actorRef, lvl, _loadedCall);
        } else {
            _loadedCall();
        }
    }


    /// <summary>
    /// 预加载指定AI文本
    /// </summary>
    protected internal void _preLoadAI(int _aiId, System.Action _loadedCall) {
        // AI ids of 0 or below mean no AI, and an already parsed id is not read again; both
        // complete immediately.
        if (_aiId <= 0) {
            if (_loadedCall != null)
                _loadedCall();
            return;
        }

        if (_m_dAIRefMap.ContainsKey(_aiId)) {
            if (_loadedCall != null)
                _loadedCall();
            return;
        }

        ALResourcePatchInfo resDes = WCGGameResCore.instance._patchInfo;

        // Synchronous read of ai/ai_<id> under the patch directory; a missing file is logged and
        // still completes the step.
        string aiFile = resDes.patchLocalFullPath + "/ai/ai_" + _aiId;
        if (!File.Exists(aiFile)) {
            if (_loadedCall != null) {
                _loadedCall();
            }
            Debug.LogError("ai file not exist" + _aiId + " Error!");
            return;
        }

        StreamReader read = new StreamReader(aiFile);

        if (read == null) {
            if (_loadedCall != null)
                _loadedCall();
            Debug.LogError("read ai " + _aiId + " Error!");
            return;
        }

        String aiTxt = read.ReadToEnd();

        this.__OnAILoaded(_aiId, aiTxt);

        read.Close();
        read.Dispose();

        // Completes after __OnAILoaded, whether or not the text parsed.
        if (_loadedCall != null)
            _loadedCall();
    }


    public void preLoadSfx(WCGGSfxIndex _sfxIndex, System.Action _loadedCall)
    {
        if (_sfxIndex == null) {
            if (_loadedCall != null)
                _loadedCall();
            return;
        }
        // Completion waits for the sfx resource core's callback; OnSfxLoaded caches the effect
        // before _loadedCall runs.
        WCGGSfxResCore.instance.loadObj(_sfxIndex, (_ATALObjResObj<GameObject> resObj) => {
            this.OnSfxLoaded(resObj);
            if (_loadedCall != null)
                _loadedCall();
        });
    }

    /// <summary>
    /// 预加载指定的模型
    /// </summary>
    protected internal void _preLoadModel(WCGModelIndex _model, System.Action _loadedCall) {
        if (_model == null) {
            if (_loadedCall != null)
                _loadedCall();
            return;
        }

        // The model is created and cached in __OnModelLoaded before the step completes.
        WCGGModelResCore.instance.loadObj(_model, (_ATALObjResObj<GameObject> modelResObj) => {
            this.__OnModelLoaded(modelResObj);
            if (_loadedCall != null)
                _loadedCall();
        });
    }

    /// <summary>
    /// 地形资源加载完成呢
    /// </summary>
    private void OnTerrainLoaded(_ATALObjResObj<WCGSOTerrain> _terrainResObj) {
        if (_terrainResObj == null)
            return;

        // Terrains, models and sfx share this key, ALCommon.mergeInt of mainId and subId, which
        // the getters rebuild from an index. The first object created for a key is kept and later
        // loads for it are ignored.
        long resIndex = ALCommon.mergeInt(_terrainResObj.mainId, _terrainResObj.subId);
        if (_m_dTerrainMap.ContainsKey(resIndex))
            return;

        // createObj is given _m_alResObjList, the container ClearCache discards.
        _m_dTerrainMap[resIndex] = _terrainResObj.createObj(_m_alResObjList);
    }

    /// <summary>
    /// 模型资源加载完成
    /// </summary>
    private void __OnModelLoaded(_ATALObjResObj<GameObject> _modelResObj) {
        if (_modelResObj == null)
            return;

        long resIndex = ALCommon.mergeInt(_modelResObj.mainId, _modelResObj.subId);
        if (_m_dModelMap.ContainsKey(resIndex))
            return;

        _m_dModelMap[resIndex] = _modelResObj.createObj(_m_alResObjList);
    }

    /// <summary>
    /// AI加载完成
    /// </summary>
    private void __OnAILoaded(int _aiId, String _aiTxt) {
        if (_aiTxt == null)
            return;

        if (_m_dAIRefMap.ContainsKey(_aiId))
            return;

        // A parse error is logged and leaves no entry, so GetAI returns null and a later
        // _preLoadAI reads the file again.
        try {
            WCGMainAIRef newAIRef = WCGMainAIRef.read(_aiTxt, _aiId);
            _m_dAIRefMap[_aiId] = newAIRef;
        } catch (Exception e) {
            Debug.LogException(e);
        }
    }

    /// <summary>
    /// 特效资源加载完成
    /// </summary>
    private void OnSfxLoaded(_ATALObjResObj<GameObject> _resObj) {
        if (_resObj == null) {
            Debug.LogError("Load sfx res obj is null!");
            return;
        }

        long resIndex = ALCommon.mergeInt(_resObj.mainId, _resObj.subId);
        if (_m_lSfxMap.ContainsKey(resIndex))
            return;

        GameObject sfxGameObj = _resObj.createObj(_m_alResObjList);
        if (null == sfxGameObj) {
            // A null stored under the key marks an effect that was tried and gave no object;
            // GetSfx then returns true with a null component, while a key never loaded returns
            // false.
            _m_lSfxMap[resIndex] = null;
            return;
        }

        WCGSfxMono sfxMono = sfxGameObj.GetComponent<WCGSfxMono>();
        if (null == sfxMono) {
            Debug.LogError("Sfx: " + _resObj.mainId + " - " + _resObj.subId + " GetComponent<WCGSfxMono> Error!");
            // An object without WCGSfxMono is discarded and recorded as null, so later loads of
            // the same key are not created again.
            _resObj.discard();
            _m_lSfxMap[resIndex] = null;
            return;
        }

        //加入到特效map中
        _m_lSfxMap[resIndex] = sfxMono;
    }


    /// <summary>
    /// 清理缓存
    /// </summary>
    public void ClearCache() {
        // Entries and all five caches are emptied and the shared resource container discarded
        // together. _m_scMapLoad is kept, so mapLoadProcess still shows the last map's progress.
        _m_lPreLoadedActorList.Clear();
        _m_dModelMap.Clear();
        _m_dAIRefMap.Clear();
        _m_lSfxMap.Clear();
        _m_dTerrainMap.Clear();
        _m_dABRefMap.Clear();
        _m_alResObjList.discard();
    }

    /// <summary>
    /// 获取预先加载的地形
    /// </summary>
    public WCGSOTerrain GetTerrain(WCGGTerrainIndex _terrain) {
        if (_terrain == null)
            return null;

        // Rebuilds the cache key from the index; a miss is logged and returns null.
        long resIndex = ALCommon.mergeInt(_terrain.mainId, _terrain.subId);
        WCGSOTerrain retModel = null;
        _m_dTerrainMap.TryGetValue(resIndex, out retModel);
        if (retModel == null) {
            Debug.LogError(_terrain.mainId + " - " + _terrain.subId + "地形资源不存在");
        }
        return retModel;
    }

    /// <summary>
    /// 获取预先加载的模型
    /// </summary>
    public GameObject GetModel(WCGModelIndex _modelIndex, bool _log = true) {

        if (_modelIndex == null)
            return null;

        long resIndex = ALCommon.mergeInt(_modelIndex.mainId, _modelIndex.subId);
        GameObject retModel = null;
        _m_dModelMap.TryGetValue(resIndex, out retModel);
        // A miss is logged only for a positive mainId with logging on, so an index with mainId 0
        // or below is treated as having no model.
        if (_modelIndex.mainId > 0 && retModel == null && _log) {
            Debug.LogError(_modelIndex + "模型资源不存在");
        }
        return retModel;
    }

    /// <summary>
    /// 获取指定AIRef
    /// </summary>
    public WCGMainAIRef GetAI(int _ai_id, bool _log = true) {
        WCGMainAIRef aiRef = null;
        _m_dAIRefMap.TryGetValue(_ai_id, out aiRef);
        // An id of 0 or below returns null silently; pass false for _log when a missing AI is
        // expected.
        if (_ai_id > 0 && aiRef == null && _log) {
            Debug.LogError(_ai_id + "ai资源不存在，请检查预加载是否有加载本AI");
        }

        return aiRef;
    }

    public bool GetSfx(WCGGSfxIndex _sfx, out WCGSfxMono _go) {
        _go = null;
        if (_sfx == null) {
            // A null index means no effect and counts as success with a null component.
            return true;
        }
        long resIndex = ALCommon.mergeInt(_sfx.mainId, _sfx.subId);
        if (!_m_lSfxMap.TryGetValue(resIndex, out _go)) {
            Debug.LogError("特效资源不存在，请检查预加载是否有加载 index:" + _sfx);
            return false;
        }

        return true;
    }

    /// <summary>
    /// 获取指定的自动战斗Ref
    /// </summary>
    public LANRARIAAutoBattleRef GetABRef(int _refIdx)
    {
        LANRARIAAutoBattleRef abRef = null;
        // Unlike the other getters, a miss is not logged and simply returns null.
        _m_dABRefMap.TryGetValue(_refIdx, out abRef);
        return abRef;
    }
}
