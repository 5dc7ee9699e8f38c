/*
 * Runs one battle unit's game logic. It holds the unit's reference data, level data, team and
 * owner, and it owns the managers for properties, buffs, skills, HP/SP, the action and position
 * state machines, and the AI. Setup happens in two steps. PreInit or InitOnlyData builds the
 * object from reference data and preloads its AI. Then InitLogic, or fromInerActor when restoring
 * a snapshot, creates the managers and joins the team. Movement, combat, healing and death drive
 * the two state machines with timeline values in milliseconds and fire skill and buff triggers.
 * Work on the view is queued through WCGCommonActionMonoTask.dealAction and is skipped while no
 * view exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ZALSALIO.p010_BattleOp;
using UnityEngine;

/// <summary>
/// Most members read managers that exist only after InitLogic or fromInerActor. CenterPos, Injured
/// and the operation methods dereference them, so they must not run on an actor fresh from PreInit.
/// </summary>
public class WCGActorLogic
{
    #region property variable

    /// <summary>
    /// Written into snapshots by toInerActor. It also serves as the key by which fromInerActor
    /// looks up the owner through BattleMgr.GetActor, and it appears in the view's name.
    /// </summary>
    private long _m_lSid;
    /// <summary>
    /// Facing vector, not normalized. Moves set it to target minus origin, and a zero-length move
    /// leaves it unchanged. For example, a move from (2,3) to (5,3) stores (3,0), and GetValue
    /// FORWARD_X then reports the sign, 1.
    /// </summary>
    private DLMapPos _m_vForward = new DLMapPos(0, 1);
    /// <summary>
    /// Copied from the spawn position in InitLogic. GetValue DISTANCE2BIRTH_POS measures from here.
    /// </summary>
    private DLMapPos _m_vBirthPos = new DLMapPos();
    /// <summary>
    /// While this is non-null, the owner's reference count has been raised for this link. setOwner
    /// and discardData lower it again before dropping the link, so every change of owner must go
    /// through them.
    /// </summary>
    private WCGActorLogic _m_sOwner = null;
    /// <summary>
    /// In this class it goes up when another actor takes this one as Owner and down when that link
    /// is released. fromInerActor restores it from the snapshot rather than recounting.
    /// </summary>
    private int _m_iReferenceCount = 0;            //引用++ 1.1技能1.2技能伤害 2.1攻击目标1.2BUFF

    private WCGBattleTeam _m_sTeam;
    /// <summary>
    /// While set, both operation-list builders return false, so the unit offers no operations.
    /// </summary>
    private BuffObj _m_sTauntBuff = null;            //引用++
    private BuffObj _m_sTeamBuff = null;
    /// <summary>
    /// Team resolved from the team buff's change_team. RelationTeam prefers it over _m_sTeam until
    /// SetTeam(null) clears it.
    /// </summary>
    private WCGBattleTeam _m_sBuffTeam = null;
    /// <summary>
    /// Set through SetModel. Together with _m_sModelIndex it decides whether the view must be
    /// rebuilt with another model.
    /// </summary>
    private BuffObj _m_sModelBuff = null;
    private WCGActionMechine _m_sStateMechine;
    private WCGPositionMechine _m_sPosMechine;
    private WCGActorAI _m_sAI;
    private WCGActorView _m_sActorView = null;

    private WCGActorRefObj _m_sActorRef;
    private int _m_iLevel = 0;
    private WCGActorLevel _m_sActorLevel;
    private WCGCardUpRefObj _m_sActorCardUpRef;

    /// <summary>
    /// Only InitData and SetModel assign it. An actor made through InitOnlyData keeps the default
    /// until a model buff arrives.
    /// </summary>
    private WCGModelIndex _m_sModelIndex;

    private WCGActorSkillMgr _m_sSkillMgr;
    private WCGActorBuffMgr _m_sBuffMgr;
    private WCGPropertyMgr _m_sPropertyMgr;
    private WCGValueMgr _m_sValueMgr;

    private WCGActorOperationInfo _m_oiOperationInfo = null;

    private WCGPropertyContainer _m_sBasicProperty;

    /// <summary>
    /// May be null for units not spawned from a map mob. Patrol positions and death effects come
    /// from it, and snapshots store its mobId, or 0 when it is null.
    /// </summary>
    private WCGMobObj _m_mbMobObj = null;            //引用++或为空

    /// <summary>
    /// setVisable changes it and queues a view refresh only when the value actually changes.
    /// ViewTickFrame passes it to the view on every frame.
    /// </summary>
    private bool _m_bVisable = true;
    /// <summary>
    /// Relation to the local player's team, not to an arbitrary team. It is recomputed on
    /// construction and whenever the team changes.
    /// </summary>
    private EWCGRelationType _m_eGroupType = EWCGRelationType.ALLY;
    /// <summary>
    /// Scratch list that PushActor fills in MoveTo and DeployTeleportTo. The chain walk begins at
    /// index 0 and moves each blocking actor into the cell of the entry before it.
    /// </summary>
    private List<WCGPointInfo> _m_lTmpPushList = new List<WCGPointInfo>();

    /// <summary>
    /// Taken in InitLogic from the layer count of a configured buff on the team's first actor of
    /// condition_actor, or 0 when there is none. It selects the military-rank properties and
    /// skills.
    /// </summary>
    private int _m_iMilitaryRank = 0;

    #endregion

    #region wcgactorlogic

    /// <summary>
    /// Full construction. It also queues view creation when the level defines a model.
    /// </summary>
    private WCGActorLogic(long _sid, WCGBattleTeam _team, WCGMobObj _mobObj, WCGActorRefObj _refData, int _level)
    {
        InitData(_sid, _team, _refData, _level, _mobObj);
    }

    /// <summary>
    /// Same as the full constructor, but without a map mob.
    /// </summary>
    private WCGActorLogic(long _sid, WCGBattleTeam _team, WCGActorRefObj _refData, int _level)
    {
        InitData(_sid, _team, _refData, _level, null);
    }

    /// <summary>
    /// The flag chooses between InitData, which may queue a view, and InitOnlyData, which leaves
    /// the model index and view untouched.
    /// </summary>
    private WCGActorLogic(long _sid, WCGBattleTeam _team, WCGMobObj _mobObj, WCGActorRefObj _refData, int _level, bool _needCreateView)
    {
        if (_needCreateView)
        {
            InitData(_sid, _team, _refData, _level, _mobObj);
        }
        else
        {
            InitOnlyData(_sid, _team, _refData, _level, _mobObj);
        }
    }

    /// <summary>
    /// Returns an actor with only reference data and team set. InitLogic must follow before
    /// anything reads state machines, managers or CenterPos.
    /// </summary>
    public static WCGActorLogic PreInit(long _sid, WCGBattleTeam _team, WCGActorRefObj _refData, int _level)
    {
        WCGActorLogic _tmpObj = new WCGActorLogic(_sid, _team, _refData, _level);
        return _tmpObj;
    }

    public static WCGActorLogic PreInit(long _sid, WCGBattleTeam _team, WCGMobObj _mobObj, WCGActorRefObj _refData, int _level)
    {
        WCGActorLogic _tmpObj = new WCGActorLogic(_sid, _team, _mobObj, _refData, _level);
        return _tmpObj;
    }

    /// <summary>
    /// Static factory for a data-only actor. It shares its name with the private instance method
    /// below, but its parameter order differs: the mob comes before the reference data.
    /// </summary>
    public static WCGActorLogic InitOnlyData(long _sid, WCGBattleTeam _team, WCGMobObj _mobObj, WCGActorRefObj _refData, int _level)
    {
        WCGActorLogic _tmpObj = new WCGActorLogic(_sid, _team, _mobObj, _refData, _level, false);
        return _tmpObj;
    }

    #endregion

    #region property

    /// <summary>
    /// Grid position from the current position state. It throws a NullReferenceException until
    /// InitLogic or fromInerActor has created the position machine.
    /// </summary>
    public DLMapPos CenterPos
    {
        get { return PosMechine.curState.Pos; }
    }

    /// <summary>
    /// With a view, this returns the rendered position. Without one, it derives the footprint
    /// centre from the grid cell: an odd width or length adds half a cell on that axis. For
    /// example, CenterPos (4,7) with width 3 and length 2 gives x 4.5 and z 7.
    /// </summary>
    public Vector3 ViewPos
    {
        get
        {
            if (ActorView == null)
            {
                Vector3 _centerPos = CenterPos.ToVector3(0);
                if (ActorRef.width % 2 != 0)  // 奇数宽
                {
                    _centerPos.x += 0.5f;
                }
                if (ActorRef.length % 2 != 0)
                {
                    _centerPos.z += 0.5f;
                }
                return _centerPos;
            }
            return ActorView.RealPos;
        }
    }

    public int GroupID
    {
        get { return _m_sTeam.GroupObj.id; }
    }

    public DLMapPos Forward
    {
        get { return _m_vForward; }
    }

    public DLMapPos BirthPos
    {
        get { return _m_vBirthPos; }
    }

    public WCGActorAI AI
    {
        get { return _m_sAI; }
    }

    public WCGValueMgr valueMgr
    {
        get { return _m_sValueMgr; }
    }

    public WCGActorView ActorView
    {
        set { _m_sActorView = value; }
        get { return _m_sActorView; }
    }

    public WCGActionMechine StateMechine
    {
        get { return _m_sStateMechine; }
    }

    public WCGPositionMechine PosMechine
    {
        get { return _m_sPosMechine; }
    }

    public WCGPropertyContainer basicPropertyContainer
    {
        get { return _m_sBasicProperty; }
    }

    public WCGBattleTeam BelongTeam
    {
        get { return _m_sTeam; }
    }

    public WCGMobObj mobObj
    {
        get { return _m_mbMobObj; }
    }

    public bool visable
    {
        get { return _m_bVisable; }
    }

    public EWCGRelationType GroupType
    {
        get { return _m_eGroupType; }
    }

    /// <summary>
    /// Teams for relation checks. A team-changing buff overrides the home team here.
    /// </summary>
    public WCGBattleTeam RelationTeam
    {
        get { return _m_sBuffTeam != null ? _m_sBuffTeam : _m_sTeam; }
    }

    /// <summary>
    /// True when the reference data ignores collision or when at least one buff currently grants
    /// it, as counted by the buff manager.
    /// </summary>
    public bool IgnoreCollide
    {
        get
        {
            return _m_sActorRef.ignore_collide || _m_sBuffMgr.ignoreCollideCount > 0;
        }
    }

    public WCGActorRefObj ActorRef
    {
        get { return _m_sActorRef; }
    }

    public int level
    {
        get { return _m_iLevel; }
    }

    public WCGActorLevel ActorLevel
    {
        get { return _m_sActorLevel; }
    }

    public WCGActorSkillMgr SkillMgr
    {
        get { return _m_sSkillMgr; }
    }

    public WCGActorBuffMgr BuffMgr
    {
        get { return _m_sBuffMgr; }
    }

    private WCGActorTipInfo _m_tiTipInfo = new WCGActorTipInfo();
    public WCGActorTipInfo tipInfo
    {
        get { return _m_tiTipInfo; }
    }

    public WCGActorOperationInfo OperationInfo
    {
        get { return _m_oiOperationInfo; }
    }

    public WCGActorLogic Owner
    {
        get { return _m_sOwner; }
    }

    public BuffObj TauntBuff
    {
        get { return _m_sTauntBuff; }
    }

    public BuffObj TeamBuff
    {
        get { return _m_sTeamBuff; }
    }

    public BuffObj ModelBuff
    {
        get { return _m_sModelBuff; }
    }

    public long Sid
    {
        get { return _m_lSid; }
    }

    public int ReferenceCount
    {
        get { return _m_iReferenceCount; }
    }

    #endregion

    #region about property

    /// <summary>
    /// Flat value scaled by a percentage in units of 1/10000. For example, ATK 200 with ATK_PER
    /// 2500 gives 200 × 12500 / 10000 = 250. The next three properties use the same form.
    /// </summary>
    public float attack
    {
        get
        {
            return GetProperty(EWCGPropertyType.ATK) * (10000.0f + GetProperty(EWCGPropertyType.ATK_PER)) / 10000.0f;
        }
    }

    public float pow
    {
        get
        {
            return GetProperty(EWCGPropertyType.POW) * (10000.0f + GetProperty(EWCGPropertyType.POW_PER)) / 10000.0f;
        }
    }

    public float armor
    {
        get
        {
            return GetProperty(EWCGPropertyType.ARMOR) * (10000.0f + GetProperty(EWCGPropertyType.ARMOR_PER)) / 10000.0f;
        }
    }

    public float magic_armor
    {
        get
        {
            return GetProperty(EWCGPropertyType.MAGIC_ARMOR) * (10000.0f + GetProperty(EWCGPropertyType.MAGIC_ARMOR_PER)) / 10000.0f;
        }
    }

    /// <summary>
    /// Flat speed plus bonus, scaled by MOVE_SPEED_PER and floored at 0. For example, 300 with
    /// MOVE_SPEED_PER -15000 gives 300 × -5000 / 10000 = -150, which returns 0.
    /// </summary>
    public float move_speed
    {
        get
        {
            float _total = (GetProperty(EWCGPropertyType.MOVE_SPEED) + GetProperty(EWCGPropertyType.ADD_MOVE_SPEED))
                            * (10000.0f + GetProperty(EWCGPropertyType.MOVE_SPEED_PER)) / 10000.0f;
            if (_total < 0)
            {
                _total = 0;
            }
            return _total;
        }
    }

    /// <summary>
    /// Turns ATK_SPEED into a speed factor that is symmetric for gains and losses. With r =
    /// ATK_SPEED/10000, the result is 1+r when r &gt; 0 and 1/(1+|r|) otherwise. For example, 5000
    /// gives 1.5, -5000 gives about 0.667, and 0 gives 1. Skill action times are computed from this
    /// value.
    /// </summary>
    public float atk_speed
    {
        get
        {
            float _atkSpeedRatio = GetProperty(EWCGPropertyType.ATK_SPEED) / 10000.0f;
            _atkSpeedRatio = Mathf.Pow(1 + Mathf.Abs(_atkSpeedRatio), (_atkSpeedRatio > 0 ? 1 : -1));
            return _atkSpeedRatio;
        }
    }

    /// <summary>
    /// The reference radius is in hundredths, scaled by the model-scale bonus. For example, radius
    /// 150 with MODEL_SCALE 2000 gives 1.5 × 1.2 = 1.8.
    /// </summary>
    public float radius
    {
        get
        {
            return _m_sActorRef.radius / 100.0f * (1 + GetProperty(EWCGPropertyType.MODEL_SCALE) / 10000.0f);
        }
    }

    /// <summary>
    /// The sum is computed in float and clamped to int.MaxValue before the cast, so a large buff
    /// weight cannot wrap to a negative int.
    /// </summary>
    public int weight
    {
        get
        {
            return (int)Mathf.Min(int.MaxValue, _m_sActorRef.weight + GetProperty(EWCGPropertyType.WEIGHT));
        }
    }

    /// <summary>
    /// Only the buff-driven scale bonus. It is handed to the view when the view is created.
    /// </summary>
    public float additionModelScale
    {
        get
        {
            return GetProperty(EWCGPropertyType.MODEL_SCALE) / 10000.0f;
        }
    }

    /// <summary>
    /// Level model scale in 1/10000, times the bonus. For example, model_scale 10000 with
    /// MODEL_SCALE 5000 gives 1.0 × 1.5 = 1.5.
    /// </summary>
    public float modelScale
    {
        get
        {
            return (_m_sActorLevel.model_scale / 10000.0f) * (1 + GetProperty(EWCGPropertyType.MODEL_SCALE) / 10000.0f);
        }
    }

    public float sfxScale
    {
        get
        {
            return (_m_sActorRef.sfx_size / 10000.0f) * (1 + GetProperty(EWCGPropertyType.MODEL_SCALE) / 10000.0f);
        }
    }
    #endregion

    /// <summary>
    /// Data-only setup. Unlike InitData, it neither sets _m_sModelIndex nor queues a view.
    /// </summary>
    private void InitOnlyData(long _sid, WCGBattleTeam _team, WCGActorRefObj _refData, int _level, WCGMobObj _mobObj)
    {
        _m_lSid = _sid;
        _m_sActorRef = _refData;
        _m_iLevel = _level;
        _m_sActorLevel = _refData.GetLevelInfo(_m_iLevel);
        _m_sActorCardUpRef = _refData.getCardUpLevelRef(_level);

        _m_sTeam = _team;

        _m_mbMobObj = _mobObj;

        checkAndLoadAI(_team, _m_sActorLevel);

        RefreshGroupType();
    }

    //初始化逻辑数据
    private void InitData(long _sid, WCGBattleTeam _team, WCGActorRefObj _refData, int _level, WCGMobObj _mobObj)
    {
        _m_lSid = _sid;
        _m_sActorRef = _refData;
        _m_iLevel = _level;
        _m_sActorLevel = _refData.GetLevelInfo(_m_iLevel);
        _m_sActorCardUpRef = _refData.getCardUpLevelRef(_level);

        _m_sTeam = _team;

        _m_mbMobObj = _mobObj;
        _m_sModelIndex = _m_sActorLevel.model;

        checkAndLoadAI(_team, _m_sActorLevel);

        RefreshGroupType();

        if (_m_sActorLevel.model_type != EWCGModelType.NONE)
        {
            WCGCommonActionMonoTask.dealAction(_initView);
        }
    }

    //预加载AI
    public void checkAndLoadAI(WCGBattleTeam _team, WCGActorLevel _actorLevel)
    {
        if (_actorLevel == null)
        {
            return;
        }

        _team.BattleMgr.PreloadMgr.loadAI(_actorLevel.aiId, null);

        _team.BattleMgr.PreloadMgr.loadAI(_actorLevel.defence_ai_id, null);
    }

    //用于附加数据的初始化
    public void InitLogic(DLMapPos _pos, WCGMainAIRef _ai, WCGMainAIRef _defenceAi, WCGActorLogic _owner, EWCGActorOpState _defaultOpState, long _timeline)
    {
        // The new owner's count is raised here. discardData lowers it later.
        _m_sOwner = _owner;

        if (_m_sOwner != null)
        {
            _m_sOwner.AddReference();
        }

        // Initial facing points from the spawn cell toward the map centre. For example, centre
        // (50,50) and spawn (10,50) give (40,0).
        _m_vForward.set(_m_sTeam.BattleMgr.Map.CenterPos.x - _pos.x, _m_sTeam.BattleMgr.Map.CenterPos.z - _pos.z);
        _m_vBirthPos.set(_pos);

        WCGActorLogic _firstActor = _m_sTeam.ActorMgr.getFirstActor(_m_sActorLevel.condition_actor.Id);
        // When the team has no actor of condition_actor, the rank falls back to 0.
        _m_iMilitaryRank = _firstActor != null ? _firstActor.GetBuffLayer(WCGSingleton<WCGRefCoreMgr>.instance.general.military_rank_buff_id) : 0;

        _m_oiOperationInfo = new WCGActorOperationInfo(this);            //附加初始化

        // The view may not exist yet, because _initView is queued rather than run at once. In that
        // case it gets its position later from ViewTickFrame.
        if (_m_sActorView != null)
        {
            _m_sActorView.setPosition(_pos);
            _m_sActorView.setDirection(_m_vForward.ToVector3(0));
        }

        _m_sPropertyMgr = new WCGPropertyMgr();

        WCGMilitaryRank _militaryRank = _m_sActorLevel.getMilitaryRank(_m_iMilitaryRank);

        // The basic container stacks reference properties, level additions, the card-up bonus and,
        // when present, the military-rank list. _getLevelAddProperty may hand in null.
        _m_sBasicProperty = new WCGPropertyContainer();
        _m_sBasicProperty.addModifier(_m_sActorRef.property);
        _m_sBasicProperty.addModifier(_m_sActorLevel.addition_property);
        _m_sBasicProperty.addModifier(_getLevelAddProperty());

        if (_militaryRank != null)
        {
            _m_sBasicProperty.addModifier(_militaryRank.property_list);
        }

        _m_sPropertyMgr.regPropertyContainer(_m_sBasicProperty);

        _m_sBuffMgr = new WCGActorBuffMgr(this);
        // Buff-driven property changes flow through this container, which is registered after the
        // basic one.
        _m_sPropertyMgr.regPropertyContainer(_m_sBuffMgr.PropertyContainer);

        _m_sSkillMgr = new WCGActorSkillMgr(this);
        // Level skills come first, then the military-rank skills. Both go into the same skill
        // manager.
        for (int i = 0; i < _m_sActorLevel.skill_info_list.Count; i++)
        {
            WCGActorSkill _skill = _m_sActorLevel.skill_info_list[i];
            _m_sSkillMgr.AddSkill(_skill.skillId, _skill.level);
        }

        if (_militaryRank != null)
        {
            for (int i = 0; i < _militaryRank.skill_info_list.Count; i++)
            {
                WCGActorSkill _skill = _militaryRank.skill_info_list[i];
                _m_sSkillMgr.AddSkill(_skill.skillId, _skill.level);
            }
        }

        // Registered only after all skills are added, so the skills' property contributions are
        // included in the initial calculation.
        _m_sPropertyMgr.regPropertyContainer(_m_sSkillMgr.property);

        _m_sPropertyMgr.initProperties();

        // Subscribed after the initial calculation. From then on, later property changes reach the
        // view scale or the value manager.
        _m_sPropertyMgr.propertyChgDelegate += OnPropertyChange;
        // These two team modifiers are removed in discardData. Every path that adds them needs a
        // matching discard.
        _m_sTeam.teamPropertyContainer.addModifier(_m_sActorRef.team_property);
        _m_sTeam.teamPropertyContainer.addModifier(_m_sActorLevel.team_property);

        _m_sValueMgr = new WCGValueMgr(this);
        _m_sStateMechine = new WCGActionMechine(this);
        // The action state starts idle, and the position state starts idle at the spawn cell, both
        // at the given timeline.
        _m_sStateMechine.ResetToState(new IdleActionState(this, _timeline));
        _m_sPosMechine = new WCGPositionMechine(this);
        _m_sPosMechine.EnterState(new IdlePosSate(_pos, _timeline));
        _m_sAI = new WCGActorAI(this, _ai, _defenceAi, _defaultOpState);

        // Forces one scale refresh so that a view created before this point picks up the initial
        // model scale.
        OnPropertyChange(EWCGPropertyType.MODEL_SCALE, 0);

        _m_sTeam.AddActor(this, _timeline);
    }

    //初始化view层
    private void _initView()
    {
        // Takes a pooled view for this reference and level, sized by the current scale bonus.
        // _refreshModel also calls this after returning the old view to the pool.
        _m_sActorView = _m_sTeam.BattleMgr.actorCacheMgr.popItem(_m_sActorRef, _m_sActorLevel);

        _m_sActorView.Init(this, additionModelScale);
        _m_sActorView.SetName("Actor[" + _m_sTeam.GroupObj.id + "] : [" + _m_sActorRef.id + "] : [" + Sid + "]");
        _m_sActorView.setAlpha(1.0f);

        if (_m_sActorView != null)
        {
            _m_sActorView.setVisable(_m_bVisable);
        }
    }

    /// <summary>
    /// A null team is ignored. Otherwise the relation to the local team is recomputed and pushed to
    /// the view, if there is one.
    /// </summary>
    public void setBelongTeam(WCGBattleTeam _team)
    {
        if (_team == null)
        {
            return;
        }

        _m_sTeam = _team;
        RefreshGroupType();

        if (_m_sActorView != null)
        {
            _m_sActorView.setGroupType(_m_eGroupType);
        }
    }

    /// <summary>
    /// Releases the old owner before taking the new one. Passing the current owner lowers its count
    /// and then raises it again, so the count stays the same.
    /// </summary>
    public void setOwner(WCGActorLogic _owner)
    {
        if (_m_sOwner != null)
        {
            _m_sOwner.DelReference();
        }

        _m_sOwner = _owner;

        if (_m_sOwner != null)
        {
            _m_sOwner.AddReference();
        }
    }

    /// <summary>
    /// Card-up data exists only for some levels. Without it, null is passed on as the modifier.
    /// </summary>
    private WCGPropertyModifier _getLevelAddProperty()
    {
        if (_m_sActorCardUpRef != null)
        {
            return _m_sActorCardUpRef.addition_property;
        }
        return null;
    }

    #region method methood

    /// <summary>
    /// The view work, which clears selection and freezes animation, is queued. The logic switches
    /// to DisableState at once.
    /// </summary>
    public void Victory(long _timeline)
    {
        WCGCommonActionMonoTask.dealAction(_onVictory);
        _m_sStateMechine.ResetToState(new DisableState(this, _timeline));
    }

    protected void _onVictory()
    {
        if (_m_sActorView != null)
        {
            _m_sActorView.unSelectOrUnAvailableAnim();            //附加: 结束战役选中取消
            _m_sActorView.ChageAnimSpeed(0);
        }
    }

    /// <summary>
    /// Same as Victory, but the queued view work also plays the death effect at ViewPos instead of
    /// freezing animation.
    /// </summary>
    public void Defeat(long _timeline)
    {
        WCGCommonActionMonoTask.dealAction(_onDefeat);
        _m_sStateMechine.ResetToState(new DisableState(this, _timeline));
    }

    protected void _onDefeat()
    {
        if (_m_sActorView != null)
        {
            _m_sActorView.unSelectOrUnAvailableAnim();          //附加: 结束战役选中取消
        }

        WCGPlayTimerSfxMonoTask.dealAction(ViewPos, _m_sActorRef.death_sfx_id); //播放死亡特效
    }

    public void discardData()
    {
        // A map's unit pre-created for a battle that is left before its start has no position
        // machine yet (nor AI): it is made when the battle begins.
        if (_m_sPosMechine != null)
        {
            _m_sPosMechine.discard();
        }

        if (AI != null)
        {
            AI.discard();
        }
        // Removes the same two team modifiers that InitLogic and fromInerActor add, so the team's
        // totals no longer include this unit.
        _m_sTeam.teamPropertyContainer.removeModifier(_m_sActorRef.team_property);
        _m_sTeam.teamPropertyContainer.removeModifier(_m_sActorLevel.team_property);

        //附加操作信息
        if (_m_oiOperationInfo != null)
        {
            _m_oiOperationInfo.reset();
        }
        //附加清楚Buff和技能数据
        if (_m_sBuffMgr != null)
        {
            _m_sBuffMgr.Clear();
        }
        if (_m_sSkillMgr != null)
        {
            _m_sSkillMgr.Clear();
        }
        //删除对Owner的引用
        if (_m_sOwner != null)
        {
            // Undoes the owner's reference raise. The owner is then cleared so that a second
            // discard cannot lower the count again.
            _m_sOwner.DelReference();
        }
        _m_sOwner = null;
    }

    /// <summary>
    /// Returns the view to the battle's pool. The actor's logic data stays intact, which is why
    /// discardData is a separate call.
    /// </summary>
    public void discardView()
    {
        if (_m_sActorView != null)
        {
            _m_sTeam.BattleMgr.actorCacheMgr.pushBackCacheItem(_m_sActorView);
        }
        _m_sActorView = null;
    }

    /// <summary>
    /// The position machine interpolates the rendered position for the frame time. This happens
    /// only while a view exists.
    /// </summary>
    public void ViewTickFrame(double _time)
    {
        if (_m_sActorView != null)
        {
            Vector3 _pos = PosMechine.TickFrame(_time);
            _m_sActorView.Update(_pos, _m_bVisable);
        }
    }

    public void logicTickFrame(long _timeline)
    {
    }

    /// <summary>
    /// Returns early when nothing changed, so the view queue is not filled with no-op refreshes.
    /// </summary>
    public void setVisable(bool _visable)
    {
        if (_m_bVisable == _visable)
        {
            return;
        }

        _m_bVisable = _visable;

        WCGCommonActionMonoTask.dealAction(_refreshVisable);
    }

    protected void _refreshVisable()
    {
        if (_m_sActorView != null)
        {
            _m_sActorView.setVisable(_m_bVisable);
        }
    }

    /// <summary>
    /// Requires _m_oiOperationInfo, which exists only after InitLogic or fromInerActor.
    /// </summary>
    public void checkOperation(long _timeline)
    {
        _m_oiOperationInfo.checkEnd(_timeline);
    }

    public void setTDUIScale(float _scale)
    {
        if (_m_sActorView != null)
        {
            _m_sActorView.setTDUIScale(_scale);
        }
    }

    #endregion

    /// <summary>
    /// ALLY when this is the local player's team. FRIEND when the local team's group lists this
    /// group id as a friend. ENEMY otherwise.
    /// </summary>
    private void RefreshGroupType()
    {
        if (this.BelongTeam.BattleMgr.SelfTeam == this.BelongTeam)
            _m_eGroupType = EWCGRelationType.ALLY;
        else if (this.BelongTeam.BattleMgr.SelfTeam.GroupObj.friend.Contains(this.BelongTeam.GroupObj.id))
            _m_eGroupType = EWCGRelationType.FRIEND;
        else
            _m_eGroupType = EWCGRelationType.ENEMY;
    }

    /// <summary>
    /// Returns null without a mob or when the index is past the end of the patrol list. The index
    /// must not be negative.
    /// </summary>
    public DLMapPos getPosByIndex(int _index)
    {
        if (_m_mbMobObj == null)
        {
            return null;
        }

        if (_index >= _m_mbMobObj.patrolPos.Count)
        {
            return null;
        }
        return _m_mbMobObj.patrolPos[_index];
    }

    /// <summary>
    /// Moves this actor when another actor shoves it. The speed is the faster of the two, with 100
    /// used when both are 0. The duration in milliseconds is distance × 1000 / (speed / 100). For
    /// example, distance 2 at speed 400 lasts 2 × 1000 / 4 = 500 ms.
    /// </summary>
    private void _confirmPush(WCGActorLogic _fromActor, DLMapPos _pos, long _timeline)
    {
        DLMapPos _oriPos = CenterPos;
        float _speed = Mathf.Max(_fromActor.move_speed, move_speed);

        // 防止0档的时候速度为0
        if (_speed <= 0)
        {
            _speed = 100;
        }
        long _lastTime = (long)(DLMapPos.Distance(_oriPos, _pos) * 1000 / (_speed / 100f));
        PosMechine.EnterState(new PushPosState(_oriPos, _pos, _timeline, _timeline + _lastTime));
    }

    /// <summary>
    /// Unlike a push, a knock uses the caller's fixed duration, independent of speed.
    /// </summary>
    private void _confirmKnock(DLMapPos _pos, int _processTimeMS, long _timeline)
    {
        PosMechine.EnterState(new PushPosState(CenterPos, _pos, _timeline, _timeline + _processTimeMS));
    }

    /// <summary>
    /// Three cases decide the move. A free cell is walked into directly. A blocked cell is walked
    /// into after PushActor shoves the blocking chain. Otherwise the move fails. A non-positive
    /// speed fails before any map access, and any exception is logged and returns false.
    /// </summary>
    public bool MoveTo(DLMapPos _pos, float _speed, long _timeline)
    {
        if (_speed <= 0)
        {
            return false;
        }

        DLMapPos _oriPos = CenterPos;
        WCGPointInfo _fromPoint = _m_sTeam.BattleMgr.Map.GetPointInfo(_oriPos);
        WCGPointInfo _toPoint = _m_sTeam.BattleMgr.Map.GetPointInfo(_pos.x, _pos.z);
        DLMapPos _dir = _pos - _oriPos;

        try
        {
            //目标点没有阻挡
            if (_toPoint.walkable(_fromPoint.height, 0, _m_sActorRef.move_type, IgnoreCollide))
            {
                //直接走到目标点
            }
            //目标点有阻挡, 但能推开
            else if (WCGSingleton<WCGBattleMapExpandFieldDealer>.instance.PushActor(_m_sTeam.BattleMgr.Map, this, _dir, _m_lTmpPushList))
            {
                WCGPointInfo _prePointInfo = _m_lTmpPushList[0];
                WCGPointInfo _pointInfo = null;
                WCGActorLogic _collideActor = null;
                // Each actor found at chain entry i is shoved into the cell of entry i-1. This
                // shifts the whole chain one step along the push list.
                for (int i = 1; i < _m_lTmpPushList.Count; ++i)
                {
                    _pointInfo = _m_lTmpPushList[i];
                    _collideActor = _pointInfo.getActor(ActorRef.move_type);
                    if (_collideActor != null)
                    {
                        _collideActor._confirmPush(this, _prePointInfo.Pos, _timeline);
                    }

                    _prePointInfo = _pointInfo;
                }

            }
            //目标点有阻挡, 推不开
            else
            {
                return false;
            }

            // Same duration formula as _confirmPush. resumePos passes the current cell, so the
            // distance is 0 and the move ends at once.
            long _lastTime = (long)(DLMapPos.Distance(_oriPos, _pos) * 1000 / (_speed / 100f));
            long _lastTime_stamp = _timeline + _lastTime;

            // The action state and the position state share the same start and end stamps, so the
            // animation and the movement finish together.
            _m_sStateMechine.ResetToState(new MoveActionState(this, _timeline, _lastTime_stamp, _speed, _pos - _oriPos));
            _m_sPosMechine.EnterState(new MovePosState(_oriPos, _pos, _timeline, _lastTime_stamp));

            // A zero-length move keeps the previous facing instead of storing a zero vector.
            if (_pos.equals(_oriPos) == false)
            {
                _m_vForward.set(_pos.x - _oriPos.x, _pos.z - _oriPos.z);
            }
            return true;
        }
        catch (Exception _ex)
        {
            Debug.LogException(_ex);
        }

        return false;
    }

    #region setValue

    //击退 （使用击退点）
    public bool KnockTo(DLMapPos _pos, List<WCGPointInfo> _knockPathList, int _timeMS, long _timeline)
    {
        if (object.ReferenceEquals(null, _pos))
        {
            return false;
        }

        if (_knockPathList == null || _knockPathList.Count <= 0)
        {
            return true;
        }

        WCGPointInfo _prePointInfo = _knockPathList[0];
        WCGPointInfo _pointInfo = null;
        WCGActorLogic _collideActor = null;
        for (int i = 1; i < _knockPathList.Count; ++i)
        {
            _pointInfo = _knockPathList[i];
            _collideActor = _pointInfo.getActor(ActorRef.move_type);
            if (_collideActor != null)
            {
                // Any unit in the way is knocked into the previous path cell, using the same
                // duration as this knock.
                _collideActor._confirmKnock(_prePointInfo.Pos, _timeMS, _timeline);
            }

            _prePointInfo = _pointInfo;
        }

        // Speed -1 marks a forced move rather than a walk. The position state runs from the
        // current cell to the target over _timeMS.
        _m_sStateMechine.TransToState(new MoveActionState(this, _timeline, _timeline + _timeMS, -1, _pos - CenterPos));
        _m_sPosMechine.EnterState(new PushPosState(CenterPos, _pos, _timeline, _timeline + _timeMS));

        if (_pos.equals(CenterPos) == false)
        {
            _m_vForward.set(_pos.x - CenterPos.x, _pos.z - CenterPos.z);
        }
        return true;
    }

    //瞬移到某个点，如果可以推开的碰撞点，都推开 （使用击退点）
    public bool TeleportTo(DLMapPos _pos, List<WCGPointInfo> _knockPathList, int _knockMoveTimeMS, long _timeline)
    {
        if (object.ReferenceEquals(null, _pos))
        {
            return false;
        }

        if (_knockPathList == null || _knockPathList.Count <= 0)
        {
            return true;
        }

        WCGPointInfo _prePointInfo = _knockPathList[0];
        WCGPointInfo _pointInfo = null;
        WCGActorLogic _collideActor = null;

        for (int i = 1; i < _knockPathList.Count; ++i)
        {
            _pointInfo = _knockPathList[i];
            _collideActor = _pointInfo.getActor(ActorRef.move_type);
            if (_collideActor != null)
            {
                _collideActor._confirmKnock(_prePointInfo.Pos, _knockMoveTimeMS, _timeline);
            }

            _prePointInfo = _pointInfo;
        }

        _m_sPosMechine.EnterState(new TeleportPosState(_pos, _timeline, _timeline));

        if (_pos.equals(CenterPos) == false)
        {
            _m_vForward.set(_pos.x - CenterPos.x, _pos.z - CenterPos.z);
        }

        return true;
    }

    //单位直接过去
    public void DeployTo(DLMapPos _pos, DLMapPos _deployPos, long _timeline)
    {
        DeployTeleportTo(_pos, _timeline, _m_sActorLevel.deploy_skill_id);
        AI.setOpState(EWCGActorOpState.BATTLE, _timeline);
        AI.resetLastTarget();
        setDeployPos(_deployPos);
        WCGPlayOneAudioMonoTask.dealAction(ActorRef.appearance_sound, null, ViewPos);
    }

    //单位直接过去
    public void RecycleTo(DLMapPos _pos, long _timeline)
    {
        DeployTeleportTo(_pos, _timeline, _m_sActorLevel.recycle_skill_id);
        AI.setOpState(EWCGActorOpState.DEFENCE, _timeline);
        AI.resetLastTarget();
    }
    /// <summary>
    /// 恢复位置
    /// </summary>
    /// <param name="_timeline"></param>
    public void resumePos(long _timeline)
    {
        // 不能行走或者不行走转移
        if (MoveTo(CenterPos, 1, _timeline) == false)
        {
            DLMapPos _empty_pos = WCGSingleton<WCGBattleMapExpandFieldDealer>.instance.tryGetSingleExpandEmptyPoint(BelongTeam.BattleMgr.Map, CenterPos, ActorRef.move_type, -1);
            if (object.ReferenceEquals(null, _empty_pos))
            {
                Debug.LogError("Resume Position Error!!!");
            }
            else
            {
                _confirmPush(this, _empty_pos, _timeline);
            }
        }
    }

    public void setDeployPos(DLMapPos _pos)
    {
        // Delegates to the AI path's refressPath, so AI must already exist.
        AI.ActorPath.refressPath(_pos);
    }
    #endregion

    #region 转移点走到目标位置

    /// <summary>
    /// Teleport used for deploy and recycle. It returns true at once when already on the target
    /// cell, so no skill plays. Blocking is checked like in MoveTo, except that PushActor receives
    /// a direction from getDirection instead of a raw difference.
    /// </summary>
    public bool DeployTeleportTo(DLMapPos _pos, long _timeline, long _skillId = 0)
    {
        DLMapPos _oriPos = CenterPos;

        if (_oriPos.x == _pos.x && _oriPos.z == _pos.z)
        {
            return true;
        }

        WCGPointInfo _fromPoint = _m_sTeam.BattleMgr.Map.GetPointInfo(_oriPos);
        WCGPointInfo _toPoint = _m_sTeam.BattleMgr.Map.GetPointInfo(_pos.x, _pos.z);
        WCGBattleMapExpandFieldDealer.WCGDirInfo _dir = WCGBattleMapExpandFieldDealer.getDirection(_oriPos, _pos);

        try
        {
            //目标点没有阻挡
            if (_toPoint.walkable(_fromPoint.height, 0, _m_sActorRef.move_type, IgnoreCollide))
            {
                //直接走到目标点
            }
            //目标点有阻挡, 但能推开
            else if (WCGSingleton<WCGBattleMapExpandFieldDealer>.instance.PushActor(_m_sTeam.BattleMgr.Map, this, _dir, _m_lTmpPushList))
            {
                WCGPointInfo _prePointInfo = _m_lTmpPushList[0];
                WCGPointInfo _pointInfo = null;
                WCGActorLogic _collideActor = null;
                for (int i = 1; i < _m_lTmpPushList.Count; ++i)
                {
                    _pointInfo = _m_lTmpPushList[i];
                    _collideActor = _pointInfo.getActor(ActorRef.move_type);
                    if (_collideActor != null)
                    {
                        _collideActor._confirmPush(this, _prePointInfo.Pos, _timeline);
                    }

                    _prePointInfo = _pointInfo;
                }

            }
            //目标点有阻挡, 推不开
            else
            {
                Debug.LogError("Teleport Fail!!!");
                return false;
            }

            if (ActorRef.birth_sfx_id != 0)
            {
                Vector3 _pos_2 = _pos.ToVector3(0);
                // Centres the birth effect on the footprint. (width % 2) / 2.0 gives 0.5 for odd
                // sizes and 0 for even ones, so width 3 shifts x by 0.5 and width 2 does not.
                _pos_2.x += ActorRef.width % 2 / 2.0f;
                _pos_2.z += ActorRef.length % 2 / 2.0f;
                WCGPlayTimerSfxMonoTask.dealAction(_pos_2, ActorRef.birth_sfx_id);
            }

            //瞬移并调入传送技能
            if (!_dealSkillForSelf(_skillId, _timeline))
            {
                _m_sStateMechine.ResetToState(_m_sStateMechine.getDefaultState(_timeline));
            }
            // Entered after the skill, so it replaces the idle position state that doSkillAction
            // sets at the old cell.
            _m_sPosMechine.EnterState(new TeleportPosState(_pos, _timeline, _timeline));

            if (_pos.equals(_oriPos) == false)
            {
                _m_vForward.set(_pos.x - _oriPos.x, _pos.z - _oriPos.z);
            }
            return true;
        }
        catch (Exception _ex)
        {
            Debug.LogException(_ex);
        }
        return false;
    }

    #endregion

    #region injure information and lifeform change


    /// <summary>
    /// A null target returns false. Otherwise the action time is derived from atk_speed, the attack
    /// state is entered only when that time is positive, and the skill's effect is always activated
    /// with that time.
    /// </summary>
    public bool dealSkill(ActorSkillObj _skillObj, _AWCGAIBasicTarInfo _tarInfo, long _timeline)
    {
        //美术提供模型和攻击动作之间的关系
        if (_tarInfo == null)
            return false;

        int _totalTime = _skillObj.getActionTime(atk_speed);

        if (_totalTime > 0)
        {
            doSkillAction(_skillObj, _totalTime, _tarInfo.tarPos, _timeline);
        }

        _skillObj.ActiveEffect(_tarInfo, _totalTime, _timeline);
        return true;
    }

    /// <summary>
    /// Turns to face the target cell, unless it is the current one, then enters AttackState for the
    /// action time and holds position idle at the current cell.
    /// </summary>
    public void doSkillAction(ActorSkillObj actorSkill, int _actionTime, DLMapPos _pos, long _timeline)
    {
        if (actorSkill == null)
        {
            return;
        }
        DLMapPos _oriPos = CenterPos;
        if (!_pos.equals(_oriPos))
        {
            _m_vForward.set(_pos.x - _oriPos.x, _pos.z - _oriPos.z);
        }

        _m_sStateMechine.ResetToState(new AttackState(this, actorSkill.skillRef, actorSkill.skillLevel, _timeline, _actionTime));
        _m_sPosMechine.EnterState(new IdlePosSate(_oriPos, _timeline));
    }

    /// <summary>
    /// Model-scale changes only queue a view rescale and are not passed to the value manager. Every
    /// other property change goes to the value manager.
    /// </summary>
    public void OnPropertyChange(EWCGPropertyType _type, float _value)
    {
        if (_type == EWCGPropertyType.MODEL_SCALE)
        {
            WCGCommonActionMonoTask.dealAction(_refreshActorViewScale);
            return;
        }

        _m_sValueMgr.OnPropertyChange(_type, _value);
    }

    protected void _refreshActorViewScale()
    {
        if (_m_sActorView != null)
        {
            _m_sActorView.setScale(modelScale, sfxScale);
        }
    }

    /// <summary>
    /// Damage runs through a fixed order of steps. First a dead target is ignored. Then come the
    /// stat dodge and the height dodge, then the crit roll and the raw statistics, then CalcDamage,
    /// then the hit triggers. Parry or shield can end the method before HP is lost. After the HP
    /// loss come the damage triggers, life steal, and finally the dying and death checks.
    /// </summary>
    public void Injured(WCGActorLogic _caster, float _value, EWCGDmgType _dmgType, EWCGAttackType _attackType, bool _hit, bool _absorb, bool _crit, bool _dodge, bool _statistics, long _timeline)
    {
        //角色已经死亡
        if (this.IsDeath())
        {
            return;
        }

        bool _isCrit = false;

        //闪避检测
        if (_dodge)
        {
            float _dodgeV = GetProperty(EWCGPropertyType.DODGE_V) / 10000.0f - _caster.GetProperty(EWCGPropertyType.HIT_V) / 10000.0f;
            float _dodgePer = GetProperty(EWCGPropertyType.DODGE_PER) / 10000.0f - _caster.GetProperty(EWCGPropertyType.HIT_PER) / 10000.0f;

            // Dodge chance is v/(1+v) plus a flat percentage. For example, DODGE_V 5000 against
            // HIT_V 0 gives 0.5/1.5 ≈ 0.333. Adding DODGE_PER 1000 gives 0.433, so the dodge
            // succeeds when the roll is below 4333.
            float _totalDogeRate = _dodgeV / (1.0f + _dodgeV) + _dodgePer;

            if (_totalDogeRate > 0)
            {
                int _randomNum = _m_sTeam.BattleMgr.Random(10000, _timeline);
                if (WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.showDebug)
                {
                    StringLog.AddLog(_timeline, "计算闪避结果:" + _randomNum + "闪避概率:" + _totalDogeRate);
                }

                if (_randomNum < (int)(_totalDogeRate * 10000.0f))
                {
                    //增加对于主被动方的显示特效:
                    WCGActorLogicShowSpecialHurtInfoMonoTask.dealAction(this, EWCGSpecialHurtTipType.DODGE);
                    WCGActorLogicShowSpecialHurtInfoMonoTask.dealAction(_caster, EWCGSpecialHurtTipType.BEDODGE);

                    ActorInfoLog.AddLog(_timeline, this, _caster, ActorInfoLog.LogType.DODGE);

                    // Data-analysis totals are written only when _statistics is false. The same
                    // rule holds throughout this method.
                    if (_statistics == false)
                    {
                        _caster.BelongTeam.DataAnalysisMgr.addActorDataVal(_caster, EWCGActorDataAnalysisType.BEDODGE, _value);
                        this.BelongTeam.DataAnalysisMgr.addActorDataVal(this, EWCGActorDataAnalysisType.DODGE, _value);
                    }
                    return;
                }
            }

            //高度差闪避:

            short _fromHeight = _m_sTeam.BattleMgr.Map.getPointHeight(_caster.CenterPos);
            short _toHeight = _m_sTeam.BattleMgr.Map.getPointHeight(this.CenterPos);

            // 发起者比受攻击者高一定高度则受攻击者有几率闪避
            if (_toHeight - _fromHeight >= WCGSingleton<WCGRefCoreMgr>.instance.general.injury_dodge_height
                && _caster.ActorRef.move_type == EWCGMoveType.GROUND && this.ActorRef.move_type == EWCGMoveType.GROUND)
            {
                int _randomNum = _m_sTeam.BattleMgr.Random(10000, _timeline);
                if (WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.showDebug)
                {
                    StringLog.AddLog(_timeline, "计算高度差闪避结果:" + _randomNum + "闪避概率:" + WCGSingleton<WCGRefCoreMgr>.instance.general.injury_height_dodge_chance);
                }

                if (_randomNum < WCGSingleton<WCGRefCoreMgr>.instance.general.injury_height_dodge_chance)
                {
                    //增加对于主被动方的显示特效:
                    WCGActorLogicShowSpecialHurtInfoMonoTask.dealAction(this, EWCGSpecialHurtTipType.DODGE);
                    WCGActorLogicShowSpecialHurtInfoMonoTask.dealAction(_caster, EWCGSpecialHurtTipType.BEDODGE);

                    ActorInfoLog.AddLog(_timeline, this, _caster, ActorInfoLog.LogType.DODGE);

                    if (_statistics == false)
                    {
                        _caster.BelongTeam.DataAnalysisMgr.addActorDataVal(_caster, EWCGActorDataAnalysisType.BEDODGE, _value);
                        this.BelongTeam.DataAnalysisMgr.addActorDataVal(this, EWCGActorDataAnalysisType.DODGE, _value);
                    }
                    return;
                }
            }
        }

        //暴击检测
        if (_crit && BuffMgr.cannotCrit <= 0)
        {
            float _critV = _caster.GetProperty(EWCGPropertyType.CRIT_V) / 10000.0f - GetProperty(EWCGPropertyType.CRIT_DEF_V) / 10000.0f;
            float _critPer = _caster.GetProperty(EWCGPropertyType.CRIT_PER) / 10000.0f - GetProperty(EWCGPropertyType.CRIT_DEF_PER) / 10000.0f;

            // Same v/(1+v) plus flat form as dodge. For example, CRIT_V 10000 against CRIT_DEF_V 0
            // gives 0.5 before the flat part.
            float _totalCritRate = _critV / (1 + _critV) + _critPer;

            if (_totalCritRate > 0)
            {
                int _randomNum = _m_sTeam.BattleMgr.Random(10000, _timeline);
                if (_randomNum < (int)(_totalCritRate * 10000.0f))
                {
                    ActorInfoLog.AddLog(_timeline, this, _caster, ActorInfoLog.LogType.CRIT);

                    // Crit multiplier is 1 + critDamage × (1 − critDamageDefence). For example,
                    // CRIT_DMG_PER 5000 and CRIT_DMG_DEF_PER 2000 give 1 + 0.5 × 0.8 = 1.4. The
                    // next line keeps it at or above min_crit_damage/10000.
                    float d = 1 + _caster.GetProperty(EWCGPropertyType.CRIT_DMG_PER) / 10000.0f * (1 - GetProperty(EWCGPropertyType.CRIT_DMG_DEF_PER) / 10000.0f);

                    d = Mathf.Max(d, WCGSingleton<WCGRefCoreMgr>.instance.general.min_crit_damage / 10000.0f);

                    _isCrit = true;

                    _value *= d;
                }
            }
        }

        // Records the raw value after the crit multiplier, before armour and damage types are
        // applied by CalcDamage.
        if (_statistics == false)
        {
            _caster.BelongTeam.DataAnalysisMgr.addActorDataVal(_caster, _isCrit ? EWCGActorDataAnalysisType.CRIT_DAMAGE : EWCGActorDataAnalysisType.DAMAGE, _value);
            this.BelongTeam.DataAnalysisMgr.addActorDataVal(this, _isCrit ? EWCGActorDataAnalysisType.BE_CRIT_DAMAGE : EWCGActorDataAnalysisType.BE_DAMAGE, _value);
        }

        float _realDamage = WCGBattleCommon.CalcDamage(_caster, this, _value, _dmgType, _attackType, _statistics);
        // Keeps the pre-shield amount, because CheckShield may lower _realDamage through its ref
        // parameter. The statistics below report this original amount.
        float _realOriginalDamage = _realDamage;

        if (_hit)
        {
            // The variable info is borrowed from a shared cache and must be pushed back once both
            // triggers have read it, as the next lines do.
            WCGEffectVariableInfo _variableInfo = WCGSingleton<WCGEffectVariableCache>.instance.popItem();
            _variableInfo.addObj(EWCGEffectVariableType.DMG, _realDamage);

            // The hit triggers fire before parry and shield, so hit effects occur even on damage
            // that is later blocked.
            _caster.Trigger(EWCGSkillTriggerType.HIT_SUC, new WCGAITarAllInfoInstance(this), _variableInfo, _timeline);
            this.Trigger(EWCGSkillTriggerType.BE_HIT_SUC, new WCGAITarAllInfoInstance(_caster), _variableInfo, _timeline);

            WCGSingleton<WCGEffectVariableCache>.instance.pushBackCacheItem(_variableInfo);

            //表示受击标准有变化，给分母的运输车增加一个回调
            _AWCGGStageBattle.instance.onActorInjuried(_caster, this);

            // 更新受击效果
            WCGShowBeDamageEffectsMonoTask.dealAction(this, WCGBattleCommon.GetDamageFactor(_caster.ActorRef.attack_type, this.ActorRef.defense_type));

            // 播放受击音效
            WCGPlayOneAudioMonoTask.dealAction(WCGHitAudioMgr.instance.getDefenceAudioId(_caster.ActorRef.weapon_material_Type, this.ActorRef.body_material_Type), null, ViewPos);
        }

        //角色已经死亡
        if (_realDamage == 0f || this.IsDeath())
        {
            return;
        }

        //格挡
        if (BuffMgr.CheckParry(_dmgType, _timeline))
        {
            ActorInfoLog.AddLog(_timeline, this, _caster, ActorInfoLog.LogType.PARRY);

            if (_statistics == false)
            {
                _caster.BelongTeam.DataAnalysisMgr.addActorDataVal(_caster, EWCGActorDataAnalysisType.BE_PARRY_DAMAGE, _realDamage);
                this.BelongTeam.DataAnalysisMgr.addActorDataVal(this, EWCGActorDataAnalysisType.PARRY_DAMAGE, _realDamage);
            }
            return;
        }

        //护盾
        if (BuffMgr.CheckShield(_dmgType, ref _realDamage, _timeline))
        {
            ActorInfoLog.AddLog(_timeline, this, _caster, ActorInfoLog.LogType.SHIELD);

            if (_statistics == false)
            {
                _caster.BelongTeam.DataAnalysisMgr.addActorDataVal(_caster, EWCGActorDataAnalysisType.BE_SHIELD_OFFSET, _realOriginalDamage);
                this.BelongTeam.DataAnalysisMgr.addActorDataVal(this, EWCGActorDataAnalysisType.SHIELD_OFFSET, _realOriginalDamage);
            }
            return;
        }

        if (_statistics == false)
        {
            _caster.BelongTeam.DataAnalysisMgr.addActorDataVal(_caster, EWCGActorDataAnalysisType.REMOVE_BLOOD, _realOriginalDamage);
            this.BelongTeam.DataAnalysisMgr.addActorDataVal(this, EWCGActorDataAnalysisType.BE_REMOVE_BLOOD, _realOriginalDamage);
        }

        _m_sValueMgr.RemoveHp(_realDamage);

        if (_hit)
        {
            WCGEffectVariableInfo _variableInfo = WCGSingleton<WCGEffectVariableCache>.instance.popItem();
            _variableInfo.addObj(EWCGEffectVariableType.DMG, _realDamage);

            // Damage triggers report the post-shield amount, now that HP has actually been
            // removed.
            _caster.Trigger(EWCGSkillTriggerType.DAMAGE, new WCGAITarAllInfoInstance(this), _variableInfo, _timeline);
            this.Trigger(EWCGSkillTriggerType.BE_DAMAGE, new WCGAITarAllInfoInstance(_caster), _variableInfo, _timeline);

            WCGSingleton<WCGEffectVariableCache>.instance.pushBackCacheItem(_variableInfo);

            if (_isCrit)
            {
                WCGActorLogicShowSpecialHurtInfoMonoTask.dealAction(this, EWCGSpecialHurtTipType.DODGE, Convert.ToString(Math.Ceiling(_realOriginalDamage)));
                WCGActorLogicShowSpecialHurtInfoMonoTask.dealAction(_caster, EWCGSpecialHurtTipType.CRIT);
            }
        }

        //吸血
        if (_absorb == true && !_caster.IsDeath())
        {
            float _healValue = _caster.GetProperty(EWCGPropertyType.HP_STEAL) + _realDamage * _caster.GetProperty(EWCGPropertyType.HP_STEAL_PER) / 10000.0f;
            _caster.Heal(_caster, _healValue, true, _timeline);
        }

        //死亡
        if (_m_sValueMgr.HP <= 0.001f)
        {
            WCGEffectVariableInfo _variableInfo = WCGSingleton<WCGEffectVariableCache>.instance.popItem();
            _variableInfo.addObj(EWCGEffectVariableType.DMG, _realDamage);

            this.Trigger(EWCGSkillTriggerType.DYING, new WCGAITarAllInfoInstance(_caster), _variableInfo, _timeline);

            WCGSingleton<WCGEffectVariableCache>.instance.pushBackCacheItem(_variableInfo);

            if (_m_sValueMgr.HP <= 0.001f)
            {
                Die(_caster, _timeline);
            }
        }
    }

    /// <summary>
    /// A non-positive value, or any ban-heal buff, cancels the heal. The amount is scaled by
    /// HEALED_PER and then HEALED is added. For example, 100 with HEALED_PER 2000 and HEALED 10
    /// gives 130.
    /// </summary>
    public void Heal(WCGActorLogic _caster, float _value, bool _statistics, long _timeline)
    {
        if (_value <= 0f)
        {
            return;
        }

        if (BuffMgr.banHealCount > 0)
        {
            return;
        }

        float _healValue = _value * (1 + GetProperty(EWCGPropertyType.HEALED_PER) / 10000.0f) + GetProperty(EWCGPropertyType.HEALED);

        _m_sValueMgr.AddHp(_healValue);

        if (_statistics == false)
        {
            _caster.BelongTeam.DataAnalysisMgr.addActorDataVal(_caster, EWCGActorDataAnalysisType.HEAL, _healValue);
        }

        WCGEffectVariableInfo _variableInfo = WCGSingleton<WCGEffectVariableCache>.instance.popItem();
        _variableInfo.addObj(EWCGEffectVariableType.HEAL, _healValue);

        _caster.Trigger(EWCGSkillTriggerType.HEAL, new WCGAITarAllInfoInstance(this), _variableInfo, _timeline);
        this.Trigger(EWCGSkillTriggerType.BE_HEAL, new WCGAITarAllInfoInstance(_caster), _variableInfo, _timeline);

        WCGSingleton<WCGEffectVariableCache>.instance.pushBackCacheItem(_variableInfo);
    }

    /// <summary>
    /// Control immunity blocks it. Otherwise a ControlState lasts _duration milliseconds, and the
    /// position is frozen at the current cell.
    /// </summary>
    public void Control(WCGActorLogic _caster, EWCGControlState _state, int _duration, long _timeline)
    {
        if (_m_sBuffMgr.controlImmunityCount > 0)
        {
            return;
        }

        _m_sStateMechine.ResetToState(new ControlState(this, _state, _timeline, _timeline + _duration));
        _m_sPosMechine.EnterState(new IdlePosSate(CenterPos, _timeline));
    }

    /// <summary>
    /// Sets HP directly. When HP reaches 0 or less on a living actor, DYING fires, and Die follows
    /// only if the trigger left HP at 0 or less. Unlike Injured, the threshold here is exactly 0.
    /// </summary>
    public void SetHP(WCGActorLogic _caster, float _value, long _timeline)
    {
        _m_sValueMgr.SetHp(_value);
        if (_m_sValueMgr.HP <= 0 && !IsDeath())
        {
            this.Trigger(EWCGSkillTriggerType.DYING, new WCGAITarAllInfoInstance(_caster), _timeline);
            if (_m_sValueMgr.HP <= 0)
            {
                Die(_caster, _timeline);
            }
        }
    }

    /// <summary>
    /// Plays the level's birth skill on itself, if one is configured, then fires BIRTH with itself
    /// as target.
    /// </summary>
    public void OnBirth(long _timeline)
    {
        _dealSkillForSelf(_m_sActorLevel.birth_skill_id, _timeline);
        this.Trigger(EWCGSkillTriggerType.BIRTH, new WCGAITarAllInfoInstance(this), _timeline);
    }

    /// <summary>
    /// Skill id 0 means none and returns false silently. An id the skill manager cannot provide is
    /// logged and returns false. Otherwise the result is that of dealSkill aimed at this actor.
    /// </summary>
    private bool _dealSkillForSelf(long _skillId, long _timeline)
    {
        if (_skillId == 0)
        {
            return false;
        }
        ActorSkillObj _birthSkill = _m_sSkillMgr.GetCastSkillInfo(_skillId, -1);
        if (_birthSkill == null)
        {
            Debug.LogError("Can not find skill: " + _skillId + " for actor: " + ActorRef.id);
            return false;
        }

        return dealSkill(_birthSkill, new WCGAITarInfoInstance(this), _timeline);
    }

    /// <summary>
    /// The death skill's action time decides between a timed DeathState, in which the skill's
    /// effect runs, and an immediate DisableState with the death effect. Kill bookkeeping runs only
    /// when someone else dealt the blow, and resources are awarded only between enemies. Buffs are
    /// cleared last, after all death triggers have run.
    /// </summary>
    public void Die(WCGActorLogic _caster, long _timeline)
    {
        ActorSkillObj _deathSkill = _m_sSkillMgr.GetCastSkillInfo(_m_sActorLevel.deathSkillId, -1);
        int _deathTime = _deathSkill != null ? _deathSkill.getActionTime(atk_speed) : 0;

        // The position state leaves the grid first, before any trigger or kill handler runs.
        _m_sPosMechine.EnterState(new NonePosSate(CenterPos, _timeline));

        this.Trigger(EWCGSkillTriggerType.DEATH, new WCGAITarAllInfoInstance(_caster), _timeline);

        WCGPlayOneAudioMonoTask.dealAction(ActorRef.dead_sound, null, ViewPos);

        if (_deathTime > 0)
        {
            _m_sStateMechine.ResetToState(new DeathState(this, _timeline, _timeline + _deathTime));
            _deathSkill.ActiveEffect(new WCGAITarInfoInstance(_caster), _deathSkill.getActionTime(atk_speed), _timeline);
        }
        else
        {
            WCGPlayTimerSfxMonoTask.dealAction(ViewPos, _m_sActorRef.death_sfx_id);
            _m_sStateMechine.ResetToState(new DisableState(this, _timeline));
        }

        if (_caster != this)
        {
            _m_sTeam.BattleMgr.onActorKilled(_caster, this, _timeline);
            _AWCGGStageBattle.instance.onActorKilled(_caster, this);

            if (WCGBattleCommon.IsRelationship(_caster, this, WCGResCommon.WCG_C_RELATION_ENEMY))
            {
                // 同时给城增加资源
                _caster._m_sTeam.ResourceMgr.AddResources(_m_sActorLevel.death_award_enemy, _timeline);
                _m_sTeam.ResourceMgr.AddResources(_m_sActorLevel.death_award_self, _timeline);

                if (_caster._m_sTeam.campInfo != null)
                {
                    _caster._m_sTeam.campInfo.ResourceMgr.AddResources(_m_sActorLevel.death_award_enemy_camp, _timeline);
                }

                if (_m_sTeam.campInfo != null)
                {
                    _m_sTeam.campInfo.ResourceMgr.AddResources(_m_sActorLevel.death_award_self_camp, _timeline);
                }
            }
            _caster.Trigger(EWCGSkillTriggerType.KILL, new WCGAITarAllInfoInstance(this), _timeline);
            _caster.BelongTeam.BattleTaskMgr.onActorKill(_caster, this, _timeline);
        }

        // Mob-specific death effects run in addition to the death skill.
        if (_m_mbMobObj != null && _m_mbMobObj.death_effect_id.Count > 0)
        {
            EffectCommand.directDealEffectList(this, new WCGAITarAllInfoInstance(_caster), _m_mbMobObj.death_effect_id, _timeline);
        }

        _m_sBuffMgr.Clear();
    }

    /// <summary>
    /// Skills are notified before buffs for every trigger type.
    /// </summary>
    public void Trigger(EWCGSkillTriggerType _type, _AWCGAIBasicTarInfo _target, long _timeline)
    {
        _m_sSkillMgr.Trigger(_type, _target, null, _timeline);
        _m_sBuffMgr.Trigger(_type, _target, null, _timeline);
    }

    public void Trigger(EWCGSkillTriggerType _type, _AWCGAIBasicTarInfo _target, WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        _m_sSkillMgr.Trigger(_type, _target, _variableInfo, _timeline);
        _m_sBuffMgr.Trigger(_type, _target, _variableInfo, _timeline);
    }

    public void RemoveSp(WCGActorLogic _caster, float _value, long _timeline)
    {
        _m_sValueMgr.RemoveSp(_value);
    }

    public void AddSp(WCGActorLogic _caster, float _value, long _timeline)
    {
        _m_sValueMgr.AddSp(_value);
    }

    public void SetSP(WCGActorLogic _caster, float _value, long _timeline)
    {
        _m_sValueMgr.SetSp(_value);
    }

    #endregion

    #region method about operation method

    /// <summary>
    /// These operation calls require InitLogic or fromInerActor, because _m_oiOperationInfo is null
    /// until then.
    /// </summary>
    public void IntoOperation(WCGActorOperation _operation, long _timeline)
    {
        _m_oiOperationInfo.intoOperation(_operation, _timeline);
    }

    public void IntoShareOperation(WCGActorOperation _operation, long _timeline)
    {
        _m_oiOperationInfo.intoShareOperation(_operation, _timeline);
    }

    public void cancelOperation(long _timeline)
    {
        _m_oiOperationInfo.cancel(_timeline);
    }

    /// <summary>
    /// 取消从自己发起的共享行动
    /// </summary>
    /// <param name="_timeline"></param>
    public void cancelShareOperation(long _timeline)
    {
        _m_oiOperationInfo.cancelShareOp(_timeline);
    }

    #endregion

    #region method about buff method

    public void AddBuff(WCGActorLogic _caster, long _buffId, int _timeMS, int _layer, long _timeline)
    {
        BuffMgr.AddBuff(_caster, _buffId, _timeMS, _layer, _timeline);
    }

    /// <summary>
    /// 释放指定Buff层数
    /// </summary>
    /// <param name="_caster"></param>
    /// <param name="_buffId"></param>
    /// <param name="_layer">要释放的层数</param>
    /// <param name="_timeline"></param>
    public void RmBuff(WCGActorLogic _caster, long _buffId, int _layer, long _timeline)
    {
        BuffMgr.RmBuff(_caster, _buffId, _layer, _timeline);
    }

    /// <summary>
    /// 释放该Buff的所有层数
    /// </summary>
    /// <param name="_caster"></param>
    /// <param name="_buffGroupId"></param>
    /// <param name="_layer"></param>
    /// <param name="_timeline"></param>
    public void RmTBuff(WCGActorLogic _caster, long _buffGroupId, int _layer, long _timeline)
    {
        BuffMgr.RmBuffByGroupId(_caster, _buffGroupId, _layer, _timeline);
    }

    public void SetBuff(WCGActorLogic _caster, long _buffId, int _timeMS, int _layer, long _timeline)
    {
        BuffMgr.SetBuff(_caster, _buffId, _timeMS, _layer, _timeline);
    }

    public void SetTaunt(BuffObj _buffObj)
    {
        _m_sTauntBuff = _buffObj;
    }

    /// <summary>
    /// Passing null clears the override, so RelationTeam falls back to the home team.
    /// </summary>
    public void SetTeam(BuffObj _buffObj)
    {
        _m_sTeamBuff = _buffObj;

        if (_m_sTeamBuff != null)
        {
            _m_sBuffTeam = _m_sTeam.BattleMgr.GetTeam(_buffObj.BuffRefObj.change_team);
        }
        else
        {
            _m_sBuffTeam = null;
        }
    }

    /// <summary>
    /// Setting the same buff again is a no-op. Clearing the buff restores the level model. The view
    /// is rebuilt only when the resulting model index actually differs.
    /// </summary>
    public void SetModel(BuffObj _buffObj)
    {
        if (_m_sModelBuff == _buffObj)
        {
            return;
        }

        _m_sModelBuff = _buffObj;

        WCGModelIndex _tmpModelIndex = _m_sModelIndex;

        if (_m_sModelBuff == null)
        {
            _m_sModelIndex = _m_sActorLevel.model;
        }
        else
        {
            _m_sModelIndex = _m_sModelBuff.BuffRefObj.change_model;
        }

        if (!WCGBasicResIndexInfo.IsEqual(_tmpModelIndex, _m_sModelIndex))
        {
            WCGCommonActionMonoTask.dealAction(_refreshModel);
        }

    }

    /// <summary>
    /// Returns the current view to the pool and builds a fresh one through _initView. Nothing
    /// happens while the actor has no view.
    /// </summary>
    protected void _refreshModel()
    {
        if (_m_sActorView != null)
        {
            _m_sTeam.BattleMgr.actorCacheMgr.pushBackCacheItem(_m_sActorView);
            _initView();
        }
    }
    #endregion

    /// <summary>
    /// This and the following lookups delegate to the buff manager and need it to exist.
    /// </summary>
    public int GetBuffLayer(long _buffId)
    {
        // 获取BUFF层数
        return BuffMgr.GetLayers(_buffId);
    }

    public int GetBuffLayer(long _buffId, WCGActorLogic _caster)
    {
        // 获取BUFF层数
        return BuffMgr.GetLayers(_buffId, _caster);
    }

    public int GetBuffGroupStacks(long _groupId)
    {
        return BuffMgr.GetGroupLayers(_groupId);
    }

    public int GetBuffGroupStacks(long _groupId, WCGActorLogic _caster)
    {
        return BuffMgr.GetGroupLayers(_groupId, _caster);
    }

    public BuffObj GetBuffByGroup(long _groupId)
    {
        // 根据GroupId获得BUFF
        return BuffMgr.GetBuffByGroup(_groupId);
    }

    public BuffObj GetBuffByID(long _Id)
    {
        // 根据Id获得BUFF
        return BuffMgr.GetBuffByID(_Id);
    }

    #region get action list

    //获取支援Actor的Operation集合, 包括并线出击
    public bool OutCombat_GetShareTeamOperationList(List<WCGActorOperation> _recOpList, List<bool> _recEnableList, long _timeline)
    {
        //演习战斗中 和地图战斗中可以使用
        if (!_m_sTeam.IsShareTeam)
        {
            return false;
        }

        // The output lists are cleared only after these checks pass, so an early false return
        // leaves any earlier contents in place.
        if (ActorLevel == null || ActorLevel.operation_list.Count <= 0 || IsDeath())
        {
            return false;
        }

        //嘲讽Buff存在则不得进行任何操作
        if (TauntBuff != null)
        {
            return false;
        }

        bool _hasInfo = false;

        //更新传入队列
        if (_recOpList != null)
        {
            _recOpList.Clear();
        }

        //更新传入队列
        if (_recEnableList != null)
        {
            _recEnableList.Clear();
        }

        WCGActorOperation _operation;
        bool _enable = true;
        for (int i = 0; i < ActorLevel.operation_list.Count; ++i)
        {
            _operation = ActorLevel.operation_list[i];
            if (_operation == null)
            {
                continue;
            }

            _enable = true;

            //英雄被选中时 能力要判断 展示条件和disable条件 其他都只判断展示条件
            if (_AWCGGStageBattle.instance.BattleMgr.SelfTeam.ActorMgr.SelectActorLogic != this && _operation.choose_dis_isshow == false)
            {
                continue;
            }

            if (WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(_operation.actor_condition_list_show, this, null, _timeline) == false)
            {
                continue;
            }

            //能力展示约束条件检测 
            if (WCGSingleton<WCGTeamConditionDealerMgr>.instance.IsEnable(_operation.share_team_show_condition, _AWCGGStageBattle.instance.BattleMgr.SelfTeam, _timeline) == false)
            {
                continue;
            }

            //战斗中消耗检测 只影响选中标识 不隐藏格子
            if (_AWCGGStageBattle.instance.BattleMgr.SelfTeam.ActorMgr.SelectActorLogic != this && _AWCGGStageBattle.instance.BattleMgr.SelfTeam.ResourceMgr.OperationEnough(_operation.cost_condition_list) == false)
            {
                if (_operation.cost_dis_isshow == true)
                {
                    _enable = false;
                }
                else
                {
                    continue;
                }
            }

            if (_recOpList != null)
            {
                _recOpList.Add(_operation);
            }

            if (_recEnableList != null)
            {
                _recEnableList.Add(_enable);
            }

            _hasInfo = true;
        }

        return _hasInfo;
    }


    //获取Actor能力信息的集合
    public bool getOperationList(List<WCGActorOperation> _recOpList, List<bool> _recEnableList, long _timeline)
    {
        if (ActorLevel == null || ActorLevel.operation_list.Count <= 0 || IsDeath())
        {
            return false;
        }

        //嘲讽Buff存在则不得进行任何操作
        if (TauntBuff != null)
        {
            return false;
        }

        bool _hasInfo = false;

        //更新传入队列
        if (_recOpList != null)
        {
            _recOpList.Clear();
        }

        //更新传入队列
        if (_recEnableList != null)
        {
            _recEnableList.Clear();
        }

        WCGActorOperation _operation;
        bool _enable = true;
        for (int i = 0; i < ActorLevel.operation_list.Count; ++i)
        {
            _operation = ActorLevel.operation_list[i];
            if (_operation == null)
            {
                continue;
            }

            _enable = true;

            //英雄被选中时 能力要判断 展示条件和disable条件 其他都只判断展示条件
            if (_m_sTeam.ActorMgr.SelectActorLogic != this && _operation.choose_dis_isshow == false)
            {
                continue;
            }

            if (WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(_operation.actor_condition_list_show, this, null, _timeline) == false)
            {
                continue;
            }

            //能力展示约束条件检测 
            if (WCGSingleton<WCGTeamConditionDealerMgr>.instance.IsEnable(_operation.share_team_show_condition, BelongTeam, _timeline) == false)
            {
                continue;
            }

            //战斗中消耗检测 只影响选中标识 不隐藏格子
            if (_m_sTeam.ActorMgr.SelectActorLogic != this && _m_sTeam.ResourceMgr.OperationEnough(_operation.cost_condition_list) == false)
            {
                if (_operation.cost_dis_isshow == true)
                {
                    _enable = false;
                }
                else
                {
                    continue;
                }
            }

            if (_recOpList != null)
            {
                _recOpList.Add(_operation);
            }

            if (_recEnableList != null)
            {
                _recEnableList.Add(_enable);
            }

            _hasInfo = true;
        }

        return _hasInfo;
    }

    //获取Actor显示列表 只获取有消耗检测部分 不获取能力开关 不获取选择开关  目前特殊处理给OMP使用
    public void getOperationList(List<WCGActorOperation> _recOpList, List<int> _wantedIdsList, long _timeline)
    {
        if (ActorLevel == null || ActorLevel.operation_list.Count <= 0 || IsDeath() || _recOpList == null)
        {
            return;
        }

        //更新传入队列
        _recOpList.Clear();

        WCGActorOperation _operation;

        for (int i = 0; i < ActorLevel.operation_list.Count; ++i)
        {
            _operation = ActorLevel.operation_list[i];
            if (_operation == null)
            {
                continue;
            }

            //能力展示约束条件检测 
            if (WCGSingleton<WCGSingleConditionDealerMgr>.instance.IsEnable(_operation.actor_condition_list_show, this, null, _timeline) == false)
            {
                continue;
            }

            //能力展示约束条件检测 
            if (WCGSingleton<WCGTeamConditionDealerMgr>.instance.IsEnable(_operation.share_team_show_condition, BelongTeam, _timeline) == false)
            {
                continue;
            }

            //战斗中消耗检测 只影响选中标识 不隐藏格子
            if (_m_sTeam.ResourceMgr.OperationEnough(_operation.cost_condition_list) == false)
            {
                continue;
            }

            if (_wantedIdsList != null && _wantedIdsList.Count > 0 && !_wantedIdsList.Contains(_operation.operationId))
            {
                continue;
            }

            _recOpList.Add(_operation);
        }
    }

    #endregion

    /// <summary>
    /// Also true before a state machine or a current state exists, so Injured and the operation
    /// lists treat a unit that is not fully set up as dead.
    /// </summary>
    public bool IsDeath()
    {
        if (_m_sStateMechine == null || _m_sStateMechine._m_sCurState == null)
        {
            return true;
        }

        return _m_sStateMechine._m_sCurState.State == EWCGActorState.DEATH || _m_sStateMechine._m_sCurState.State == EWCGActorState.NONE;
    }

    public bool CannotSelect()
    {
        return _m_sBuffMgr.cannotSelectedCount > 0;
    }

    /// <summary>
    /// True when the actor holds a buff of a type in the EWCGBuffSpecialType bit mask; a SHIELD buff
    /// counts while its shield is not used up.
    /// </summary>
    public bool judgeContansSpecialBuff(int _specialTag)
    {
        // Only the SHIELD bit of the mask is examined. Any other bits set in _specialTag have no
        // effect.
        return (_specialTag & 1 << (int)EWCGBuffSpecialType.SHIELD) != 0 && _m_sBuffMgr.TotalShield > 0;
    }

    public void CalculateProperty()
    {
        _m_sPropertyMgr.calculateChgProperties();
    }

    /// <summary>
    /// Returns 0 for every property until the property manager is created in InitLogic or
    /// fromInerActor.
    /// </summary>
    public float GetProperty(EWCGPropertyType _type)
    {
        if (_m_sPropertyMgr == null)
        {
            return 0f;
        }
        return _m_sPropertyMgr.getValue(_type);
    }

    //用于外界按key读取相关值
    public float GetValue(EWCGValueType _type)
    {
        if (_type == EWCGValueType.LVL)
        {
            return ActorLevel.level;
        }
        if (_type == EWCGValueType.HP)
        {
            return _m_sValueMgr.HP;
        }
        if (_type == EWCGValueType.SP)
        {
            return _m_sValueMgr.SP;
        }
        if (_type == EWCGValueType.HP_PER)
        {
            return _m_sValueMgr.HpPer;
        }
        if (_type == EWCGValueType.SP_PER)
        {
            return _m_sValueMgr.SpPer;
        }
        if (_type == EWCGValueType.MAX_HP)
        {
            return _m_sValueMgr.MaxHP;
        }
        if (_type == EWCGValueType.MAX_SP)
        {
            return _m_sValueMgr.MaxSP;
        }
        if (_type == EWCGValueType.ATTACK)
        {
            return GetProperty(EWCGPropertyType.ATK) * (10000.0f + GetProperty(EWCGPropertyType.ATK_PER)) / 10000.0f;
        }
        if (_type == EWCGValueType.POW)
        {
            return GetProperty(EWCGPropertyType.POW) * (10000.0f + GetProperty(EWCGPropertyType.POW_PER)) / 10000.0f;
        }
        if (_type == EWCGValueType.ARMOR)
        {
            return GetProperty(EWCGPropertyType.ARMOR) * (10000.0f + GetProperty(EWCGPropertyType.ARMOR_PER)) / 10000.0f;
        }
        if (_type == EWCGValueType.MAGIC_ARMOR)
        {
            return GetProperty(EWCGPropertyType.MAGIC_ARMOR) * (10000.0f + GetProperty(EWCGPropertyType.MAGIC_ARMOR_PER)) / 10000.0f;
        }
        if (_type == EWCGValueType.MOVE_SPEED)
        {
            return (GetProperty(EWCGPropertyType.MOVE_SPEED) + GetProperty(EWCGPropertyType.ADD_MOVE_SPEED)) * (10000.0f + GetProperty(EWCGPropertyType.MOVE_SPEED_PER)) / 10000.0f;
        }
        if (_type == EWCGValueType.RADIUS)
        {
            return _m_sActorRef.radius / 100.0f * (1 + GetProperty(EWCGPropertyType.MODEL_SCALE) / 10000.0f);
        }
        if (_type == EWCGValueType.POS_X)
        {
            return CenterPos.x;
        }
        if (_type == EWCGValueType.POS_Z)
        {
            return CenterPos.z;
        }
        if (_type == EWCGValueType.FORWARD_X)
        {
            // Reports only the sign of each facing component, or 0 when that component is 0.
            return _m_vForward.x == 0 ? _m_vForward.x : _m_vForward.x / Mathf.Abs(_m_vForward.x);
        }
        if (_type == EWCGValueType.FORWARD_Z)
        {
            return _m_vForward.z == 0 ? _m_vForward.z : _m_vForward.z / Mathf.Abs(_m_vForward.z);
        }
        if (_type == EWCGValueType.MODEL_SCALE)
        {
            return (_m_sActorLevel.model_scale / 10000.0f) * (1 + GetProperty(EWCGPropertyType.MODEL_SCALE) / 10000.0f);
        }
        if (_type == EWCGValueType.WEIGHT)
        {
            return Mathf.Min(int.MaxValue, _m_sActorRef.weight + GetProperty(EWCGPropertyType.WEIGHT));
        }
        if (_type == EWCGValueType.DISTANCE2OWNER)
        {
            if (Owner == null)
            {
                return 0;
            }
            // Map distance times 100. For example, 2.5 cells reports 250. With no owner, it
            // reports 0.
            return DLMapPos.Distance(CenterPos, Owner.CenterPos) * 100;
        }
        if (_type == EWCGValueType.PRO_TIME)
        {
            return ActorLevel.produce_time;
        }
        if (_type == EWCGValueType.PATROL_RADIUS)
        {
            return ActorRef.patrol_radius;
        }
        if (_type == EWCGValueType.DISTANCE2BIRTH_POS)
        {
            return DLMapPos.Distance(CenterPos, BirthPos) * 100;
        }
        if (_type == EWCGValueType.ATK_RNG)
        {
            return ActorRef.attack_range;
        }
        if (_type == EWCGValueType.PC_CITY_LVL)
        {
            return ActorRef.recommend_condition;
        }
        return 0;

    }

    /// <summary>
    /// Change the count through these two methods only, so that toInerActor snapshots a consistent
    /// value.
    /// </summary>
    public void AddReference()
    {
        _m_iReferenceCount++;
    }

    public void DelReference()
    {
        _m_iReferenceCount--;
    }

    /// <summary>
    /// ExcuteValueChange invokes this only when at least one listener is attached.
    /// </summary>
    public Action<EWCGValueType, float> ValueTypeChg;
    public Action BuffChg;

    public void ExcuteValueChange(EWCGValueType _type, float _value)
    {
        if (ValueTypeChg != null)
        {
            ValueTypeChg(_type, _value);
        }
    }

    /// <summary>
    /// Debug dump. It dereferences the state machine, managers and AI, so it needs a fully set-up
    /// actor.
    /// </summary>
    public override string ToString()
    {
        List<string> _strList = new List<string>();

        _strList.Add("单位唯一sid:" + _m_lSid);
        _strList.Add("单位ID:" + _m_sActorLevel.id);
        _strList.Add("单位等级:" + _m_sActorLevel.level);
        _strList.Add(string.Format("当前血量:{0:F2}, 当前能量:{1:F2}", valueMgr.HP, valueMgr.SP));
        _strList.Add(string.Format("当前状态:{0}", _m_sStateMechine._m_sCurState.State));
        _strList.Add(string.Format("物理免疫:{0}, 魔法免疫:{1}", BuffMgr.physicImmunityCount, BuffMgr.magicImmunityCount));
        _strList.Add("当前重量:" + weight);
        _strList.Add("攻击类型:" + _m_sActorRef.attack_type);
        _strList.Add("防御类型:" + _m_sActorRef.defense_type);
        _strList.Add(string.Format("模型缩放:{0:F2}", modelScale));
        _strList.Add("技能列表:" + _m_sSkillMgr.ToString());
        _strList.Add("buff列表:" + _m_sBuffMgr.ToString());
        _strList.Add("AI状态值:" + _m_sAI.ToString());
        _strList.Add("当前位置:" + CenterPos.ToString());
        _strList.Add(_m_sPropertyMgr.ToString());
        return string.Join("\n", _strList.ToArray());
    }

    #region serialize

    /// <summary>
    /// Captures the full unit state. Linked buffs are stored by their Serialize numbers, and the
    /// owner by sid, with 0 when absent.
    /// </summary>
    public ZALSALIO_010_002_Iner_Actor toInerActor()
    {
        ZALSALIO_010_002_Iner_Actor _inner = new ZALSALIO_010_002_Iner_Actor();

        _inner.setSid(_m_lSid);
        _inner.setGroupId(_m_sTeam.GroupObj.id);

        _inner.setActorId(_m_sActorRef.id);
        _inner.setAcotrLvl(_m_sActorLevel.level);
        _inner.setMapMobId(_m_mbMobObj != null ? _m_mbMobObj.mobId : 0);

        _inner.setReferenceCount(_m_iReferenceCount);
        _inner.setMilitaryRank(_m_iMilitaryRank);

        _inner.setOwnerSid(_m_sOwner != null ? _m_sOwner._m_lSid : 0);

        _inner.setForwardVec(WCGBattleCommon.toMapPos(this._m_vForward));
        _inner.setBirthPos(WCGBattleCommon.toMapPos(this._m_vBirthPos));

        _inner.setHp(this._m_sValueMgr.HP);
        _inner.setSp(this._m_sValueMgr.SP);

        //嘲讽Buff需要有对应模型.我们只同步数据,而不创建模型.模型实例化由actor状态下buffMgr去刷新同步

        _inner.setTauntBuffSerialize(_m_sTauntBuff != null ? _m_sTauntBuff.Serialize : 0);
        _inner.setTeamBuffSerialize(_m_sTeamBuff != null ? _m_sTeamBuff.Serialize : 0);
        _inner.setModelBuffSerialize(_m_sModelBuff != null ? _m_sModelBuff.Serialize : 0);

        _inner.setCurActorOpState((int)AI.opState);

        _inner.setOperationInfo(_m_oiOperationInfo.toOperationInfo());
        _inner.setAiInfo(_m_sAI != null ? _m_sAI.toAIInfo() : new ZALSALIO_010_002_Iner_ActorAIInfo());

        _m_sSkillMgr.toCDInfoList(_inner.getCdInfoList());
        _m_sSkillMgr.toSkillInfoList(_inner.getSkillInfoList());

        _inner.setActionStateInfo(_m_sStateMechine.toStateInfo());
        _inner.setPosStateInfo(_m_sPosMechine.toStateInfo());

        _m_sBuffMgr.makeAllBuffList(_inner.getBufList());

        return _inner;
    }

    /// <summary>
    /// Rebuilds the managers from a snapshot instead of calling InitLogic. The owner link is
    /// restored without AddReference, because the reference count is taken straight from the
    /// snapshot.
    /// </summary>
    public void fromInerActor(ZALSALIO_010_002_Iner_Actor _actor)
    {
        _m_sOwner = (_actor.getOwnerSid() != 0) ? _m_sTeam.BattleMgr.GetActor(_actor.getOwnerSid()) : null;

        _m_vForward.set(_actor.getForwardVec().getX(), _actor.getForwardVec().getZ());
        _m_vBirthPos.set(_actor.getBirthPos().getX(), _actor.getBirthPos().getZ());

        _m_iReferenceCount = _actor.getReferenceCount();
        _m_iMilitaryRank = _actor.getMilitaryRank();

        _m_oiOperationInfo = new WCGActorOperationInfo(this);
        _m_oiOperationInfo.fromOperationInfo(_actor.getOperationInfo());

        // Builds the same basic property stack as InitLogic, using the restored rank.
        WCGMilitaryRank _militaryRank = _m_sActorLevel.getMilitaryRank(_m_iMilitaryRank);

        _m_sPropertyMgr = new WCGPropertyMgr();
        _m_sBasicProperty = new WCGPropertyContainer();
        _m_sBasicProperty.addModifier(_m_sActorRef.property);
        _m_sBasicProperty.addModifier(_m_sActorLevel.addition_property);
        _m_sBasicProperty.addModifier(_getLevelAddProperty());
        if (_militaryRank != null)
        {
            _m_sBasicProperty.addModifier(_militaryRank.property_list);
        }
        _m_sPropertyMgr.regPropertyContainer(_m_sBasicProperty);
        _m_sSkillMgr = new WCGActorSkillMgr(this);
        for (int i = 0; i < _m_sActorLevel.skill_info_list.Count; i++)
        {
            WCGActorSkill _skill = _m_sActorLevel.skill_info_list[i];
            // Skills are added with initAddSkill here; their cooldowns and skill state are loaded
            // from the snapshot further down.
            _m_sSkillMgr.initAddSkill(_skill.skillId, _skill.level);
        }
        if (_militaryRank != null)
        {
            for (int i = 0; i < _militaryRank.skill_info_list.Count; i++)
            {
                WCGActorSkill _skill = _militaryRank.skill_info_list[i];
                _m_sSkillMgr.initAddSkill(_skill.skillId, _skill.level);
            }
        }
        _m_sBuffMgr = new WCGActorBuffMgr(this);
        // Buffs are restored from the snapshot. A buff whose Serialize matches a stored taunt,
        // team or model number is linked again through the matching setter, and SetModel may queue
        // a view rebuild.
        for (int i = 0; i < _actor.getBufList().Count; i++)
        {
            BuffObj _tmpBuf = _m_sBuffMgr.initAddBuff(_actor.getBufList()[i]);
            if (_tmpBuf == null)
                continue;

            if (_tmpBuf.Serialize == _actor.getTauntBuffSerialize())
            {
                SetTaunt(_tmpBuf);
            }
            if (_tmpBuf.Serialize == _actor.getTeamBuffSerialize())
            {
                SetTeam(_tmpBuf);
            }
            if (_tmpBuf.Serialize == _actor.getModelBuffSerialize())
            {
                SetModel(_tmpBuf);
            }
        }
        // Registered after the buffs are restored, so initProperties counts their modifiers.
        _m_sPropertyMgr.regPropertyContainer(_m_sBuffMgr.PropertyContainer);

        _m_sSkillMgr.fromCDInfoList(_actor.getCdInfoList());
        _m_sSkillMgr.fromSkillInfoList(_actor.getSkillInfoList());

        _m_sPropertyMgr.regPropertyContainer(_m_sSkillMgr.property);
        // Runs only after all three containers are registered. The delegate is attached after it,
        // as in InitLogic.
        _m_sPropertyMgr.initProperties();
        _m_sPropertyMgr.propertyChgDelegate += OnPropertyChange;
        _m_sTeam.teamPropertyContainer.addModifier(_m_sActorRef.team_property);
        _m_sTeam.teamPropertyContainer.addModifier(_m_sActorLevel.team_property);

        _m_sValueMgr = new WCGValueMgr(this);
        // HP and SP are set only after the properties exist, because the value manager is built on
        // them.
        _m_sValueMgr.SetHp(_actor.getHp());
        _m_sValueMgr.SetSp(_actor.getSp());

        _m_sPosMechine = new WCGPositionMechine(this);
        // Both state machines resume from the snapshot instead of being reset to idle as in
        // InitLogic.
        _m_sPosMechine.fromStateInfo(_actor.getPosStateInfo());

        _m_sStateMechine = new WCGActionMechine(this);
        _m_sStateMechine.fromStateInfo(_actor.getActionStateInfo());

        // The AI is built from preloaded AI data, looked up by the level's ids, together with the
        // saved op state and AI info.
        _m_sAI = new WCGActorAI(this, _m_sTeam.BattleMgr.PreloadMgr.GetAI(_m_sActorLevel.aiId, true), _m_sTeam.BattleMgr.PreloadMgr.GetAI(_m_sActorLevel.defence_ai_id, true), (EWCGActorOpState)_actor.getCurActorOpState(), _actor.getAiInfo());

        // Brings buff and skill effects back for the restored state.
        _m_sBuffMgr.refreshAllSfx();
        SkillMgr.initAllSkillSfx();
    }

    public WCGMilitaryRank getMilitaryRank()
    {
        return _m_sActorLevel.getMilitaryRank(_m_iMilitaryRank);
    }

    #endregion

    #region operation camera

    public void setSelect()
    {
        // 选中音效
        WCGSingleton<WCGPlayAudioMgr>.instance.playOneShotClip(ActorRef.buildingtouch_sound, (Transform)null, ViewPos);
    }

    #endregion

    #region working state convert

    /// <summary>
    /// true adds one layer of each working buff with duration 0, and false removes one layer of
    /// each. Calls should come in matched pairs so that the layers balance.
    /// </summary>
    public void workingStateChg(bool _workingState, long _timeline)
    {
        if (_workingState)
        {
            _setWorkingBuf(_timeline);
        }
        else
        {
            _removeWorkingBuf(_timeline);
        }
    }

    private void _setWorkingBuf(long _timeline)
    {
        if (ActorRef == null)
        {
            return;
        }

        if (ActorRef.working_buf == null)
        {
            return;
        }

        for (int i = 0; i < ActorRef.working_buf.Count; ++i)
        {
            AddBuff(this, ActorRef.working_buf[i], 0, 1, _timeline);
        }
    }

    private void _removeWorkingBuf(long _timeline)
    {
        if (ActorRef == null)
        {
            return;
        }

        if (ActorRef.working_buf == null)
        {
            return;
        }

        for (int i = 0; i < ActorRef.working_buf.Count; ++i)
        {
            RmBuff(this, ActorRef.working_buf[i], 1, _timeline);
        }
    }
    #endregion

    #region show operation grid

    /// <summary>
    /// Raises ViewPos by operation_pos_y in hundredths, times modelScale. For example, 250 at scale
    /// 1.2 lifts it by 3.0. The point is then projected to the screen, and converting to Vector2
    /// keeps only x and y.
    /// </summary>
    public Vector2 operationGridScreenPos()
    {
        Vector3 _worldPos = ViewPos;

        _worldPos.y += ActorRef.operation_pos_y / 100.0f * modelScale;

        Vector3 _screenPos = WCGCameraController.instance.controlCamera.WorldToScreenPoint(_worldPos);
        return _screenPos;
    }

    #endregion
}
