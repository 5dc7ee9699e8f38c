/*
 * Holds one side of a battle: its team properties, population caps, main city level, resources and
 * the managers for actors, cards, heroes, team skills, battle tasks and statistics, each of which
 * gets this team as owner. Tick drives the managers' logic each frame, while ViewTick forwards
 * population changes to listeners through dirty flags set by the logic side. Population caps come
 * from team properties and are recomputed whenever a population property changes, which in turn
 * re-picks the population step and its resource multiplier. toTeamInfo and fromTeamInfo write and
 * restore the team for reconnects, and fromTeamInfo ends with InitTeam so that derived values are
 * rebuilt.
 */
using System;
using System.Collections.Generic;
using ZALSALIO.p010_BattleOp;
using UnityEngine;

public class WCGBattleTeam {
    //参数
    private WCGBattleMgr _m_sBattleMgr;             //战斗管理
    private EWCGTeamState _m_eTeamState;            //队伍状态
    private int _m_iMainCityLevel;                  //主城级别
    private WCGCityLevelPopulationStep _m_psCurPopulationStepInfo;  //当前主城对应的人口阶梯数据
    private WCGPopulationStep _m_psPopulationStep;                  //当前对应的人口阶梯
    private WCGTeamPropertyMgr _m_sTeamProperty;                    //属性管理
    private Action<EWCGTeamPropertyType, float> _m_dPropertyChgDelegate;    //属性变化回调
    private WCGTeamPropertyContainer _m_sBasicProperty;             //基础队伍属性容器
    private _AWCGOpponent _m_oPlayerInfo;                           //玩家信息
    private WCGBattleCampInfo _m_ciCampInfo;        //阵营信息
    private bool _m_bIsShareTeam;                    //用于标示是否为公共队伍
    private WCGMapGroupObj _m_sGroupObj;            //強引用对应的Group数据
    private List<WCGBattleTeam> _m_lShareResTeamList;  //公共资源队伍数组
    private WCGRaceRefObj _m_sRaceObj;              //所对应的种族参考数据
    private WCGActorLogicMgr _m_sActorMgr;          //实体管理
    private WCGActorResourceMgr _m_sResourceMgr;    //资源管理
    private WCGActorCardMgr _m_sProduceMgr;     //单位生产管理
    private WCGActorHeroMgr _m_hmHeroMgr;       //英雄管理
    private WCGTeamSkillMgr _m_tsSkillMgr;      //队伍技能管理
    private WCGBattleDataAnalysisMgr _m_sDataAnalysisMgr;   //战斗数据统计管理
    private WCGBattleTaskMgr _m_btmBattleTaskMgr;   // the group's battle tasks (battle_task_id)
    private float _m_lMaxEnablePopulation;              //可用的总人口
    private float _m_lMaxpopulation;                    //最大人口数
    private float _m_fPopulationResRewardPer;           //人口阶梯 对应的 资源收集比率
    private bool _m_bCurIsChg;                  //人口变化

    //逻辑回调
    public Action<long, float> onPopulationCountChg;                    //人口数变化
    public Action<WCGActorLogic, EWCGActorChgType> _m_dActorListChg;    //actorList变化
    public Action<EWCGTeamValueType, float> TeamValueTypeChg;                    //值类型变化
    private bool _m_bIsPopulationStepChg;           //人口阶梯是否发生变化
    public Action<WCGPopulationStep> onPopulationResRewardPerChg;       //人口阶梯 对应的 资源收集比率变化

    /// <summary>
    /// Builds a player-controlled team; the race comes from the player's raceId, and the card and
    /// hero managers are seeded from the player's actorIds and heroIds. The basic property
    /// container is registered before the change delegate is hooked, and the population reward
    /// multiplier starts at 1 until a population step is chosen.
    /// </summary>
    public WCGBattleTeam(WCGBattleMgr _battleMgr, _AWCGOpponent _player, WCGMapGroupObj _groupObj) {
        _m_sBattleMgr = _battleMgr;
        _m_oPlayerInfo = _player;
        _m_sGroupObj = _groupObj;
        _m_lShareResTeamList = new List<WCGBattleTeam>();
        _m_sRaceObj = _player != null ? WCGSingleton<WCGRefCoreMgr>.instance.raceMap.getRef(_player.raceId) : null;
        _m_sActorMgr = new WCGActorLogicMgr(this);
        _m_sResourceMgr = new WCGActorResourceMgr(this);
        _m_sProduceMgr = new WCGActorCardMgr(this, _player.actorIds);
        _m_sTeamProperty = new WCGTeamPropertyMgr();
        _m_ciCampInfo = null;
        _m_bIsShareTeam = false;
        _m_tsSkillMgr = new WCGTeamSkillMgr(this, null);

        _m_sBasicProperty = new WCGTeamPropertyContainer();
        _m_sTeamProperty.regPropertyContainer(_m_sBasicProperty);

        _m_hmHeroMgr = new WCGActorHeroMgr(this);
        _m_sDataAnalysisMgr = new WCGBattleDataAnalysisMgr(this);
        _m_btmBattleTaskMgr = new WCGBattleTaskMgr(this);
        _m_btmBattleTaskMgr.init();
        _m_hmHeroMgr.initHeroList(_player.heroIds);

        _m_sTeamProperty.propertyChgDelegate += this.onTeamPropertyChg;
        _m_iMainCityLevel = 1;
        _m_fPopulationResRewardPer = 1;
    }

    /// <summary>
    /// Builds a team with no player, taking its race from the group's default_race and starting the
    /// card manager with no actor ids. A null group returns at once, so every field keeps its
    /// default and no manager is created.
    /// </summary>
    public WCGBattleTeam(WCGBattleMgr _battleMgr, WCGMapGroupObj _groupObj) {
        if (_groupObj == null) {
            return;
        }

        _m_sBattleMgr = _battleMgr;
        _m_oPlayerInfo = null;
        _m_sGroupObj = _groupObj;
        _m_lShareResTeamList = new List<WCGBattleTeam>();
        _m_sRaceObj = WCGSingleton<WCGRefCoreMgr>.instance.raceMap.getRef(_groupObj.default_race);
        _m_sActorMgr = new WCGActorLogicMgr(this);
        _m_sResourceMgr = new WCGActorResourceMgr(this);
        _m_sProduceMgr = new WCGActorCardMgr(this, null);
        _m_sTeamProperty = new WCGTeamPropertyMgr();
        _m_ciCampInfo = null;
        _m_bIsShareTeam = false;
        _m_tsSkillMgr = new WCGTeamSkillMgr(this, null);

        _m_sBasicProperty = new WCGTeamPropertyContainer();
        _m_sTeamProperty.regPropertyContainer(_m_sBasicProperty);

        _m_hmHeroMgr = new WCGActorHeroMgr(this);
        _m_sDataAnalysisMgr = new WCGBattleDataAnalysisMgr(this);
        _m_btmBattleTaskMgr = new WCGBattleTaskMgr(this);
        _m_btmBattleTaskMgr.init();

        _m_sTeamProperty.propertyChgDelegate += this.onTeamPropertyChg;

        _m_iMainCityLevel = 1;
    }

    //战斗管理
    public WCGBattleMgr BattleMgr {
        get { return _m_sBattleMgr; }
    }

    //当前主城对应的人口阶梯信息
    public WCGCityLevelPopulationStep curPopulationStepInfo {
        get { return _m_psCurPopulationStepInfo; }
    }

    //阵营信息
    public WCGBattleCampInfo campInfo {
        get { return _m_ciCampInfo; }
    }

    public WCGMapGroupObj GroupObj {
        get { return _m_sGroupObj; }
    }

    public List<WCGBattleTeam> shareaResTeamList {
        get { return _m_lShareResTeamList; }
    }

    public WCGRaceRefObj RaceObj {
        get { return _m_sRaceObj; }
    }

    //WCGActorCardMgr
    public WCGActorCardMgr CardMgr {
        get { return _m_sProduceMgr; }
    }

    //WCGActorResourceMgr
    public WCGActorResourceMgr ResourceMgr {
        get { return _m_sResourceMgr; }
    }

    //WCGTeamPropertyMgr
    public WCGTeamPropertyMgr TeamPropertyMgr {
        get { return _m_sTeamProperty; }
    }

    //属性变化回调
    public Action<EWCGTeamPropertyType, float> propertyChgDelegate {
        get { return _m_dPropertyChgDelegate; }
        set { _m_dPropertyChgDelegate = value; }
    }

    //WCGActorLogicMgr
    public WCGActorLogicMgr ActorMgr {
        get { return _m_sActorMgr; }
    }

    public WCGActorHeroMgr heroMgr {
        get { return _m_hmHeroMgr; }
    }

    //WCGTeamSkillMgr
    public WCGTeamSkillMgr SkillMgr {
        get { return _m_tsSkillMgr; }
    }

    public WCGBattleDataAnalysisMgr DataAnalysisMgr {
        get { return _m_sDataAnalysisMgr; }
        set { _m_sDataAnalysisMgr = value; }
    }

    private WCGBattleTeamAIValueMgr _m_tAIValueMgr;   //队伍中各单位的AI变量
    public WCGBattleTeamAIValueMgr teamAiValueMgr {
        // Created on first access and then reused.
        get { return _m_tAIValueMgr ?? (_m_tAIValueMgr = new WCGBattleTeamAIValueMgr(this)); }
    }
    public WCGBattleTaskMgr BattleTaskMgr {
        get { return _m_btmBattleTaskMgr; }
    }

    public _AWCGOpponent Player {
        get { return _m_oPlayerInfo; }
    }

    //主城级别
    public int mainCityLvl {
        get { return _m_iMainCityLevel; }
    }

    //用于标示是否为公共队伍
    public bool IsShareTeam {
        get { return _m_bIsShareTeam; }
    }

    //人口阶梯 对应的 资源收集比率
    public float PopulationResRewardPer {
        get { return _m_fPopulationResRewardPer; }
    }

    public float maxPopulation {
        get { return _m_lMaxpopulation; }
    }

    public float maxEnablePopulation {
        get { return _m_lMaxEnablePopulation; }
    }

    public long population {
        // Population counts both what the card manager holds and the live actors.
        get { return CardMgr.PopulationCount + _m_sActorMgr.PopulationCount; }
    }

    public float populationPer {
        // Ratio in units of 1/10000; for example, 30 population against a max of 120 gives
        // 30*10000/120 = 2500. A max of zero or less yields 0.
        get { return _m_lMaxpopulation > 0 ? (population * 10000L / _m_lMaxpopulation) : 0; }
    }

    public float enablePopulationPer {
        get { return _m_lMaxEnablePopulation > 0 ? (population * 10000L / _m_lMaxEnablePopulation) : 0; }
    }

    public float surplusPopulation {
        // Goes negative when population exceeds the usable cap.
        get { return _m_lMaxEnablePopulation - population; }
    }

    //---------------------------------------------------------------------
    public WCGTeamPropertyContainer teamPropertyContainer {
        get { return _m_sBasicProperty; }
    }

    //---------------------------------------------------------------------
    public EWCGTeamState TeamState {
        get { return _m_eTeamState; }
        set { _m_eTeamState = value; }
    }

    //设置阵营信息
    public void setCamp(WCGBattleCampInfo _campInfo) {
        // A null camp clears the share flag but keeps any camp set earlier.
        if (_campInfo == null) {
            _m_bIsShareTeam = false;
            return;
        }

        _m_ciCampInfo = _campInfo;
        _m_bIsShareTeam = _m_ciCampInfo.CheckShareTeam(this);
    }

    //[临时方法] 新手引导部分用到 ~ 模拟发消息用于初始化
    public void InitTeam() {
        _m_sTeamProperty.initProperties();

        // Property percentages are in units of 1/10000. For example, POPULATION 100 with
        // POPULATION_PER 2000 gives 100*12000/10000 = 120; with a max of 150 the usable cap is
        // min(120, 150) = 120.
        float curMaxPopulation = GetProperty(EWCGTeamPropertyType.POPULATION) * (10000f +
            GetProperty(EWCGTeamPropertyType.POPULATION_PER)) / 10000f;
        _m_lMaxpopulation = GetProperty(EWCGTeamPropertyType.POPULATION_MAX) * (10000f +
            GetProperty(EWCGTeamPropertyType.POPULATION_MAX_PER)) / 10000f;
        _m_lMaxEnablePopulation = Math.Min(curMaxPopulation, _m_lMaxpopulation);

        //不要在initProperties前就执行
        executePopulationChg();

        // Loads the step table for the current level and refreshes the reward multiplier again;
        // the refresh inside executePopulationChg does nothing while no step table has been loaded
        // yet.
        SetCityLevel(_m_iMainCityLevel);

        // The share-resource list is rebuilt from the group's ids, skipping any id the battle
        // manager has no team for.
        _m_lShareResTeamList.Clear();
        for (int i = 0; i < GroupObj.share_res_group.Count; ++i) {
            WCGBattleTeam curTeam = BattleMgr.GetTeam(GroupObj.share_res_group[i]);
            if (curTeam == null) {
                continue;
            }

            _m_lShareResTeamList.Add(curTeam);
        }
    }

    /// <summary>
    /// 追加AI队伍的CptLvlCard
    /// </summary>
    public void tryInitAiExtraCarryUnit(long _timeLine, List<WCGSimpleActorInfo> _CptLvlExtraCarry) {
        if (_CptLvlExtraCarry == null) {
            return;
        }

        // Only AI-controlled players get the extra unit.
        if (this.Player == null || !this.Player.IsAi) {
            return;
        }

        //解析战斗配置表失败，EWCGDifficultyLevel与level.json中AI难度配置可能搞错了
        if (_CptLvlExtraCarry.Count <= (int)this.Player.Difficulty) {
            UnityEngine.Debug.LogError("EWCGDifficulty枚举和AI难度等级携带单位List对不上! difficult: " + this.Player.Difficulty);
            return;
        }
        WCGSimpleActorInfo cptLvlCarry = _CptLvlExtraCarry[(int)this.Player.Difficulty];
        if (cptLvlCarry == null) {
            return;
        }
        // The extra unit is created at map position (0, 0) in the DEFENCE operation state.
        this.BattleMgr.CreateActor(new DLMapPos(0, 0), this, cptLvlCarry.actorID, cptLvlCarry.actorLevel, null, null, EWCGActorOpState.DEFENCE, _timeLine);
    }

    //同步计算
    public void Tick(long _timeLine) {
        // The card manager gets the usable population cap so production can be limited by it.
        _m_sProduceMgr.Tick(_timeLine, _m_lMaxEnablePopulation);
        heroMgr.Tick(_timeLine);
        _m_tsSkillMgr.Tick(_timeLine);
        _m_btmBattleTaskMgr.tick(_timeLine);
    }

    //异步计算  -- 检测各种值是否改变，如果发生改变，该ValueGraph的MonoControllerTask将会被执行
    public void ViewTick() {
        // Dirty flags let several changes within one logic frame reach listeners once; the flags
        // are cleared even when no listener is attached.
        if (this._m_bCurIsChg) {
            if (this.onPopulationCountChg != null) {
                this.onPopulationCountChg(this.population, this._m_lMaxEnablePopulation);
            }
            this._m_bCurIsChg = false;
        }


        if (this._m_bIsPopulationStepChg) {
            if (this.onPopulationResRewardPerChg != null) {
                // Passes the new step, which may be null when no step matches.
                this.onPopulationResRewardPerChg(this._m_psPopulationStep);
            }

            this._m_bIsPopulationStepChg = false;
        }
    }

    public void CalculateProperty() {
        // Recomputes properties whose inputs changed; resulting changes come back through
        // onTeamPropertyChg.
        _m_sTeamProperty.calculateChgProperties();
    }

    //获取数值
    public float GetValue(EWCGTeamValueType _type) {
        if (_type == EWCGTeamValueType.MAIN_CITY_LV) {
            return _m_iMainCityLevel;
        }
        else if (_type == EWCGTeamValueType.POPULATION) {
            return population;
        }
        else if (_type == EWCGTeamValueType.POPULATION_MAX) {
            return _m_lMaxpopulation;
        }
        else if (_type == EWCGTeamValueType.POPULATION_PER) {
            return populationPer;
        }
        else if (_type == EWCGTeamValueType.POPULATION_ENABLE_MAX) {
            return _m_lMaxEnablePopulation;
        }
        else if (_type == EWCGTeamValueType.POPULATION_ENABLE_PER) {
            return enablePopulationPer;
        }
        else if (_type == EWCGTeamValueType.GOLD) {
            return _m_sResourceMgr.GetValue(EWCGResouceType.GOLD);
        }
        else if (_type == EWCGTeamValueType.ROUGH) {
            return _m_sResourceMgr.GetValue(EWCGResouceType.ROUGH);
        }
        else if (_type == EWCGTeamValueType.SCORE) {
            return _m_sResourceMgr.GetValue(EWCGResouceType.SCORE);
        }
        else if (_type == EWCGTeamValueType.SURPLUS_POPU) {
            return surplusPopulation;
        }
        else if (_type == EWCGTeamValueType.TIME) {
            // Battle process time is divided by 1000 before it is returned.
            return BattleMgr.battleProcessTime / 1000f;
        }
        else if (_type == EWCGTeamValueType.SOUL) {
            return _m_sResourceMgr.GetValue(EWCGResouceType.SOUL);
        }
        else if (_type == EWCGTeamValueType.ID) {
            // Group id returned as a float.
            return _m_sGroupObj.id;
        }
        else if (_type == EWCGTeamValueType.NB_BUILDING_LV_1) {
            return getNotBuildBuildingNum(1);
        }
        else if (_type == EWCGTeamValueType.NB_BUILDING_LV_2) {
            return getNotBuildBuildingNum(2);
        }
        else if (_type == EWCGTeamValueType.NB_BUILDING_LV_3) {
            return getNotBuildBuildingNum(3);
        }
        else if (_type == EWCGTeamValueType.CARD_HAVE_COUNT) {
            return getArmyHaveCount();
        }
        else if (_type == EWCGTeamValueType.CARD_BATTLE_COUNT) {
            return getArmyBattleCount();
        }
        else if (_type == EWCGTeamValueType.PRODUCE_HOUSE_COUNT) {
            return getProduceHouseCount();
        }

        //无效的类型
        return 0f;
    }

    #region 自定义GetValue
    /// <summary>
    /// 升级至_level级的可建造建筑数量
    /// </summary>
    private float getNotBuildBuildingNum(int _level) {
        // Counts NORMAL cards whose recommend_condition equals _level and whose ConditionActor and
        // ConditionPrimeActor are both null.
        int ret = 0;
        for (int i = 0; i < this.CardMgr.Count; i++) {
            var cardProduce = this.CardMgr[i];
            //对应level，且还未解锁
            if (cardProduce.ActorData.actor_type == EWCGActorType.NORMAL
                && cardProduce.ActorData.recommend_condition == _level
                && cardProduce.ConditionActor == null  // 当前已有建筑
                && cardProduce.ConditionPrimeActor == null // 时空船上
                ) {
                ret++;
            }
        }
        return ret;
    }

    /// <summary>
    /// 单位现有数量
    /// </summary>
    private int getArmyHaveCount() {
        int amount = 0;
        for (int i = 0; i < this.CardMgr.Count; i++) {
            if (this.CardMgr[i].ActorData.actor_type == EWCGActorType.NORMAL) {
                // Sums RealHaveCount over NORMAL cards only.
                amount += this.CardMgr[i].RealHaveCount;
            }
        }
        return amount;
    }

    /// <summary>
    /// 单位战斗力
    /// </summary>
    private int getArmyBattleCount() {
        int amount = 0;
        for (int i = 0; i < this.CardMgr.Count; i++) {
            if (this.CardMgr[i].ActorData.actor_type == EWCGActorType.NORMAL) {
                amount += this.CardMgr[i].BattleCount;
            }
        }
        return amount;
    }

    /// <summary>
    /// 生产屋数量
    /// </summary>
    private int getProduceHouseCount() {
        int amount = 0;
        for (int i = 0; i < this.ActorMgr.Count; i++) {
            // Counts only HOUSE units whose operation is currently in progress.
            if (this.ActorMgr[i].ActorRef.actor_unit_type == EWCGActorUnitType.HOUSE
                && this.ActorMgr[i].OperationInfo.isOpIng) {
                amount++;
            }
        }
        return amount;

    }
    #endregion

    public float GetProperty(EWCGTeamPropertyType _type) {
        // Reads the value already calculated by the property manager.
        return _m_sTeamProperty.getValue(_type);
    }

    //设置主城级别
    public void SetCityLevel(int _level) {
        int preMainCityLv = _m_iMainCityLevel;
        _m_iMainCityLevel = _level;
        // The step table is reloaded on every call, even when the level does not change.
        _m_psCurPopulationStepInfo = _m_sBattleMgr.MapRef.getPopulationStepInfo(_m_iMainCityLevel);

        this.refreshPopulationResRewardPer();

        if (_m_iMainCityLevel > preMainCityLv) {
            // The value-change event fires only when the level rises; setting the same or a lower
            // level updates the step data silently.
            WCGTeamValueTypeChgMonoTask.dealAction(this, EWCGTeamValueType.MAIN_CITY_LV, _m_iMainCityLevel);
        }
    }

    //资源收集
    public float collectRes(EWCGResouceType _resType, float _resCount, long _timeline) {
        // Scales by the population step multiplier first; for example, 10 resources at a
        // multiplier of 0.8 cache 8.
        float resCacheCount = _resCount * this.PopulationResRewardPer;   // 资源缓存量

        float collectPer = 0f;  //资源收集比

        if (_resType == EWCGResouceType.GOLD) {
            // Only GOLD and ROUGH get a property bonus; other types keep collectPer at 0.
            collectPer = this.GetProperty(EWCGTeamPropertyType.COLLECT_PER);
        }
        else if (_resType == EWCGResouceType.ROUGH) {
            collectPer = this.GetProperty(EWCGTeamPropertyType.ROUGH_COLLECT_PER);
        }

        // collectPer is in units of 1/10000, so 500 turns 8 into 8 * 1.05 = 8.4, which is added
        // and returned.
        resCacheCount *= (1f + collectPer / 10000f);

        ResourceMgr.AddResources(_resType, resCacheCount, _timeline);

        return resCacheCount;
    }

    public bool CanProduceActor(WCGActorLevel _actorLevel) {
        if (_actorLevel == null)
            return false;

        //将原来的special_condition修改为condition_actor
        return ActorMgr.GetActorCount(_actorLevel.condition_actor) > 0;
    }

    public void RemoveActor(WCGActorLogic _actor, long _timeline) {
        // The other managers and the removal event run only when the actor manager reports that it
        // removed the actor.
        if (_m_sActorMgr.RemoveActor(_actor, _timeline)) {
            _m_hmHeroMgr.ActorDeath(_actor, _timeline);
            _m_sProduceMgr.ActorDeath(_actor, _timeline);
            WCGActorChgMonoTask.dealAction(this, _actor, EWCGActorChgType.REMOVE);
        }
    }

    public void AddActor(WCGActorLogic _actor, long _timeline) {
        // Card and hero managers see the actor before it joins the actor list, then battle tasks
        // are told and the ADD event is raised.
        _m_sProduceMgr.ActorCreate(_actor);
        _m_hmHeroMgr.ActorCreate(_actor, _timeline);
        _m_sActorMgr.AddActor(_actor);
        _m_btmBattleTaskMgr.onActorCreate(_actor, _timeline);
        WCGActorChgMonoTask.dealAction(this, _actor, EWCGActorChgType.ADD);
    }

    public void initAddActor(WCGActorLogic _actor, long _timeline) {
        // Setup variant of AddActor that skips battle tasks and the ADD event.
        _m_sProduceMgr.initActorCreate(_actor);
        _m_hmHeroMgr.initActorCreate(_actor, _timeline);
        _m_sActorMgr.initAddActor(_actor);
    }

    //包含队伍属性值及对应的策划表参数全部值变化的回调
    public void onTeamPropertyChg(EWCGTeamPropertyType _teamPropertyType, float _value) {
        // Every property change is forwarded; only the four population properties below also
        // recompute the caps.
        WCGTeamPropertyChgMonoTask.dealAction(this, _teamPropertyType, _value);

        //人口变化
        if (_teamPropertyType == EWCGTeamPropertyType.POPULATION
            || _teamPropertyType == EWCGTeamPropertyType.POPULATION_PER
            || _teamPropertyType == EWCGTeamPropertyType.POPULATION_MAX
            || _teamPropertyType == EWCGTeamPropertyType.POPULATION_MAX_PER
            ) {
            // Same cap formula as in InitTeam, so both paths give the same caps.
            float curMaxPopulation = GetProperty(EWCGTeamPropertyType.POPULATION) * (10000f +
                GetProperty(EWCGTeamPropertyType.POPULATION_PER)) / 10000f;
            _m_lMaxpopulation = GetProperty(EWCGTeamPropertyType.POPULATION_MAX) * (10000f
                + GetProperty(EWCGTeamPropertyType.POPULATION_MAX_PER)) / 10000f;
            _m_lMaxEnablePopulation = Math.Min(curMaxPopulation, _m_lMaxpopulation);

            this.executePopulationChg();
        }
    }

    //回调属性变化
    public void dealPropertyChg(EWCGTeamPropertyType _type, float _newValue) {
        // This delegate is separate from the property manager's own propertyChgDelegate and is
        // only called through this method.
        if (_m_dPropertyChgDelegate != (null)) {
            _m_dPropertyChgDelegate(_type, _newValue);
        }
    }

    //外部执行人口变化
    public void executePopulationChg() {
        //设置变化
        this._m_bCurIsChg = true;

        // Population changes can move the team to another step, so the multiplier is refreshed
        // along with the dirty flag.
        this.refreshPopulationResRewardPer();
    }

    //人口对应的收集资源变化刷新
    public void refreshPopulationResRewardPer() {
        if (this.curPopulationStepInfo != null) {
            // The step is chosen from populationPer, which is in units of 1/10000 of the max
            // population.
            WCGPopulationStep newPopulationStep = this.curPopulationStepInfo.getWCGPopulationResRewardPer(this.populationPer);

            if (newPopulationStep != null) {
                // resRewardPer is in units of 1/10000; for example, 8000 becomes 0.8.
                this._m_fPopulationResRewardPer = newPopulationStep.resRewardPer / 10000f;
            }
            else {
                this._m_fPopulationResRewardPer = 1;
            }

            //人口阶梯发生了变化
            if (this._m_psPopulationStep != newPopulationStep) {
                this._m_bIsPopulationStepChg = true;
            }

            this._m_psPopulationStep = newPopulationStep;
        }
    }

    public void discard() {
        // Clears the public listeners, then discards the resource, card and battle task managers.
        onPopulationCountChg = null;
        onPopulationResRewardPerChg = null;
        TeamValueTypeChg = null;
        this._m_dActorListChg = null;
        _m_sResourceMgr.discard();
        _m_sProduceMgr.discard();
        _m_btmBattleTaskMgr.discard();
    }

    //是否有英雄可解锁
    public bool CanUnlockHero() {
        // True while the HERO_NUM property exceeds the number of unlocked heroes.
        return GetProperty(EWCGTeamPropertyType.HERO_NUM) > this.heroMgr.unlockCount;
    }

    public void UseSkill(_AWCGAIBasicTarInfo _target, long _skillId, bool _isFreeUse, long _timeline) {
        _m_tsSkillMgr.UseSkill(_target, _skillId, _isFreeUse, _timeline);
    }


    //战斗数据统计相关
    public void setDataWithTeamDataInfo(Common.ZALSALIO_Stastics_TeamDataItem _data) {
        // A fresh manager is created on every call, dropping statistics gathered so far but the
        // completed operations, which the server does not send.
        List<WCGBattleDataAnalysisMgr.OperationCompleteData> opDataList = this.DataAnalysisMgr.OperationDataList;
        this.DataAnalysisMgr = new WCGBattleDataAnalysisMgr(this);
        // The completed operations are copied from the old manager into the new one before the
        // server data is added.
        this.DataAnalysisMgr.OperationDataList.AddRange(opDataList);
        List<Common.ZALSALIO_Stastics_ActorBattleData> list = _data.getActorBattleDataList();
        for (int i = 0; i < list.Count; i++) {
            Common.ZALSALIO_Stastics_ActorBattleData itemData = list[i];
            this.DataAnalysisMgr.addActorDataItem(new WCGBattleDataAnalysisMgr.NormalActorBattleData(itemData.getActorId(), itemData.getActorLevel(), itemData.getDataList(), this.DataAnalysisMgr));
        }
        list = _data.getHeroBattleDataList();
        for (int i = 0; i < list.Count; i++) {
            Common.ZALSALIO_Stastics_ActorBattleData itemData = list[i];
            this.DataAnalysisMgr.addHeroDataItem(new WCGBattleDataAnalysisMgr.HeroActorBattleData(itemData.getActorId(), itemData.getActorLevel(), itemData.getDataList(), this.DataAnalysisMgr));
        }

        List<Common.ZALSALIO_Stastics_ResourceBattleData> resList = _data.getResDataList();
        for (int i = 0; i < resList.Count; i++) {
            Common.ZALSALIO_Stastics_ResourceBattleData itemData = resList[i];
            // Resource entries are updated by their position in the received list.
            this.DataAnalysisMgr.UpdataResDataItem(new WCGBattleDataAnalysisMgr.ResourceBattleData(itemData.getDataList(), itemData.getResAbout()), i);
        }
    }

    //断线重连时用的组消息
    public ZALSALIO_010_002_Iner_Team toTeamInfo() {
        ZALSALIO_010_002_Iner_Team teamInfo = new ZALSALIO_010_002_Iner_Team();
        teamInfo.setGroupId(_m_sGroupObj.id);
        teamInfo.setTeamState((int)_m_eTeamState);
        teamInfo.setMainCityLvl(_m_iMainCityLevel);
        // Resources are written in enum order from 0 to g_ResourceTypeCount - 1, which
        // fromTeamInfo reads back by the same index.
        for (int i = 0; i < WCGActorResourceMgr.g_ResourceTypeCount; i++) {
            teamInfo.addResourceList(_m_sResourceMgr.GetValue((EWCGResouceType)i));
        }

        int j;
        for (j = 0; j < _m_sProduceMgr.Count; j++) {
            teamInfo.addCardInfoList(_m_sProduceMgr[j].toProduceInfo());
        }

        for (j = 0; j < _m_hmHeroMgr.Count; j++) {
            teamInfo.addHeroInfoList(_m_hmHeroMgr[j].toHeroInfo());
        }

        for (j = 0; j < _m_tsSkillMgr.Count; j++) {
            teamInfo.addTeamSkillInfoList(_m_tsSkillMgr[j].toSkillInfo());
        }

        return teamInfo;
    }

    public void fromTeamInfo(ZALSALIO_010_002_Iner_Team _info) {
        // State and level are set directly here; InitTeam below calls SetCityLevel with the same
        // level, so no level-up event fires.
        _m_eTeamState = (EWCGTeamState)_info.getTeamState();
        _m_iMainCityLevel = _info.getMainCityLvl();
        // Resets resource info before writing each saved value by index.
        _m_sResourceMgr.resetResourceInfo();
        for (int j = 0; j < WCGActorResourceMgr.g_ResourceTypeCount; j++) {
            _m_sResourceMgr.SetValue((EWCGResouceType)j, _info.getResourceList()[j]);
        }

        //更新ProduceCard的数量情况
        for (int i = 0, iLen = _info.getCardInfoList().Count; i < iLen; i++) {
            ZALSALIO_010_002_Iner_ActorTeamCardInfo cardInfo = _info.getCardInfoList()[i];
            // Cards are matched by actor id; an entry with no matching card is logged and skipped.
            WCGActorCardMgr.CardProduce cardProduce = _m_sProduceMgr.GetProduce(cardInfo.getActorId());
            if (cardProduce == null) {
                UnityEngine.Debug.LogError("获取不到CardProduce， actorId:  " + cardInfo.getActorId());
            }
            else {
                cardProduce.fromProduceInfo(cardInfo);
            }
        }

        //不要忘了计算人口数
        this._m_sProduceMgr.initCaclPopulationCount();

        //因为生成的时候英雄和卡牌都添加进WCGActorLogic，所以这里可以直接查询
        for (int i = 0; i < _info.getHeroInfoList().Count; i++) {
            ZALSALIO_010_002_Iner_ActorTeamHeroInfo heroInfo = _info.getHeroInfoList()[i];
            WCGActorHeroMgr.WCGActorHeroInfo actorHeroInfo = _m_hmHeroMgr.getActorHeroInfo(heroInfo.getActorId());
            if (actorHeroInfo == null) {
                UnityEngine.Debug.LogError("获取不到WCGActorHeroInfo， actorId:  " + heroInfo.getActorId());
            }
            else {
                actorHeroInfo.fromHeroInfo(heroInfo);
            }
        }

        //队伍技能的冷却和战斗加成BUff相关
        _m_tsSkillMgr.clearTeamExtSkillInfo();  //清空SkillInfo内容
        for (int i = 0; i < _info.getTeamSkillInfoList().Count; i++) {
            ZALSALIO_010_002_Iner_ActorTeamSkillInfo skillInfo = _info.getTeamSkillInfoList()[i];

            if (skillInfo == null) {
                continue;
            }
            _m_tsSkillMgr.initRaceSkillWithReconnect(skillInfo);
        }

        // Rebuilds properties, population caps, step data and the share-resource list from the
        // restored state.
        this.InitTeam();
    }

    protected internal void _excuteChgCall(WCGActorLogic _actor, EWCGActorChgType _chgType) {
        // A null actor is ignored and listeners are not called.
        if (_actor == null) {
            return;
        }

        if (_m_dActorListChg != null) {
            _m_dActorListChg(_actor, _chgType);
        }
    }

    /// <summary>
    /// 是否是够该数量可用人口
    /// </summary>
    public bool isPopulationEnough(int _needCount) {
        // For example, a usable cap of 50 with 45 population has 5 spare, so a need of 5 passes
        // and a need of 6 fails.
        return this.surplusPopulation >= _needCount;
    }


    /// <summary>
    /// 主城等级是否大于建筑所需等级
    /// </summary>
    /// <param name="_building">参考数据</param>
    /// <returns>是否解锁</returns>
    public bool isUnlockBuilding(WCGActorRefObj _building) {
        // Only BUILDING actors can be unlocked, once the main city level reaches their
        // recommend_condition.
        if (_building == null || _building.actor_type != EWCGActorType.BUILDING) {
            return false;
        }
        return this.mainCityLvl >= _building.recommend_condition;
    }

    /// <summary>
    /// 生成新的卡牌
    /// </summary>
    /// <param name="_cardId">卡牌ID</param>
    /// <param name="_cardLevel">卡牌等级</param>
    public void addNewCard(long _cardId, int _cardLevel) {
        WCGActorRefObj actor = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_cardId);
        // An unknown card id is ignored.
        if (actor == null) {
            return;
        }

        // A team without a player gets no card; the card manager is updated only when the player
        // reports that the card was added.
        if (this._m_oPlayerInfo != null && this._m_oPlayerInfo.addCard(_cardId, _cardLevel)) {
            this._m_sProduceMgr.addNewActor(actor, _cardLevel);
        }
    }
}
