/*
 * Presents one battle actor on screen and keeps it in step with its logic object. A root
 * GameObject carries the position, and a child named "3D_model" carries rotation. Either a pooled
 * 2D model or a pooled 3D race model is attached, and it is returned to the actor cache when
 * replaced or cleared. Each Update call moves the view, ticks the 2D state machine and, when a
 * logic object is bound, places or hides the pooled UI widgets: blood bar, operation grid,
 * operation progress, hero skill grid and minimap icon. Clear returns everything for reuse;
 * discard also releases the GameObjects.
 */
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

public class WCGActorView {

    /// <summary>
    /// Shared counter for every view, starting at 1; each refresh takes the current value and then
    /// increments it.
    /// </summary>
    private static int _g_iSerialize = 1;
    /// <summary>
    /// Refreshed on construction and on every clearModel, so a stored value that no longer equals
    /// modelSerialize shows the model was cleared or replaced since it was read.
    /// </summary>
    private int _m_iModelSerialize;

    #region 接口
    public int modelSerialize{
        get { return _m_iModelSerialize; }
    }

    /// <summary>
    /// Half-cell offset set by initBasicInfo and added to every position passed to setPosition.
    /// </summary>
    public Vector3 ViewPosAdditionValue{
        get { return _m_vViewPosAdditionValue; }
    }

	public Transform Trans{
		get { return trans; }
	}

	public GameObject Go{
		get { return go; }
	}

    public GameObject TDModelGo
    {
        get { return _m_g3DModelGo; }
    }

    public GameObject ColliderGo{
        get { return colliderGo; }
    }

    public WCGActorRefObj actorRef{
        get { return _m_arActorRef; }
    }

    public WCGActorLevel actorLevel{
        get { return _m_arActorLevel; }
    }

    public WCGActorModel model_2d{
        get { return _m_a2DModel; }
    }

    public WCGActorRace model_3d
    {
        get { return _m_a3DModel; }
    }

    public Vector3 RealPos{
        get { return _m_vRealPos; }
    }

    public EWCGRelationType GroupType{
        get { return _m_eGroupType; }
    }

    public WCGActorFollowSfxMgr ActorFollowSfxMgr{
        get { return _m_wActorFollowSfxMgr; }
    }

    public WCGGGUIWndActorSkillReleaseGrid actorSkillReleaseGrid{
        get { return _m_srgActorSkillReleaseGrid; }
    }
    #endregion


    #region 成员
    /// <summary>
    /// Null when the view was set up through the ref/level Init overloads, for example for a
    /// preview; Update then skips all UI work.
    /// </summary>
    private WCGActorLogic _m_sLogic;

    private WCGActorRefObj _m_arActorRef;
    private WCGActorLevel _m_arActorLevel;
    private WCGActorHeroMgr.WCGActorHeroInfo _m_hiHeroInfo;

    private Transform trans;
    private GameObject go;
    private GameObject _m_g3DModelGo;

    /// <summary>
    /// Key under which the current model goes back to the actor cache in clearModel.
    /// </summary>
    private WCGModelIndex _m_miModelIndex;

    private WCGActorModel _m_a2DModel;
    private WCGActorRace _m_a3DModel;
    private Animator _m_a3DAnim;
    private GameObject colliderGo;

    private WCGActorFollowSfxMgr _m_wActorFollowSfxMgr;

    private Vector3 _m_vRealPos;
    /// <summary>
    /// Last position sent to the minimap icon, so the icon is only moved when the actor has moved.
    /// </summary>
    private Vector3 _m_vTempRealPos;

	/// <summary>
	/// Cached facing returned by getRotation; it is recomputed only when the 2D direction or flip
	/// changes, or every call for a 3D model.
	/// </summary>
	private Quaternion _m_qRotation = Quaternion.identity;
	private float _m_fCurScale = 1.0f;
	/// <summary>
	/// Direction and flip that _m_qRotation was last computed from.
	/// </summary>
	public EWCGAnimDirection _m_lastCalcRotDirection;
	private bool _m_flip = false;
	private bool _m_bVisable;

    private EWCGRelationType _m_eGroupType = EWCGRelationType.ALLY;
    /// <summary>
    /// Last relation and mid-group flag used for the minimap icon colour; resetMiniMapTempVar sets
    /// NONE so the colour is pushed again.
    /// </summary>
    private EWCGRelationType _m_eTempGroupType;
    private bool _m_bIsMidGroup;

    /// <summary>
    /// Scratch vector reused by Update and the info-tip methods to avoid allocations.
    /// </summary>
    private Vector3 _m_vTempPos;
    private Vector3 _m_vViewPosAdditionValue;


    /// <summary>
    /// Starts equal to the duration, so the first _timerCheck call refreshes at once instead of
    /// waiting 0.3 s.
    /// </summary>
    private float _m_fTimerCheckTag = 0.3f;
    private float _m_fTimerCheckDuration = 0.3f;

    /// <summary>
    /// Each widget below pairs a pooled window with a shown flag; hiding sets the window scale to 0
    /// and keeps it, while discarding pushes it back to its pool.
    /// </summary>
    private bool _m_bIsBloodShow;
    public WCGGGUIWndBloodBar _m_bbBloodBar;

    private bool _m_bIsOperationGridShow;
    private WCGGGUIWndActorOperationGrid _m_ogOperationGrid;
    /// <summary>
    /// Reused buffers filled by the logic's operation list queries; capacity 3 is only the starting
    /// size.
    /// </summary>
    private List<WCGActorOperation> _m_lTmpOperationList = new List<WCGActorOperation>(3);
    private List<bool> _m_lTmpOperationEnableList = new List<bool>(3);

    private bool _m_bIsSkillReleaseGridShow;
    private WCGGGUIWndActorSkillReleaseGrid _m_srgActorSkillReleaseGrid;

    /// <summary>
    /// Set by Update when the operation anchor point is on screen; the timed refreshes of the
    /// operation and skill grids do nothing while it is false.
    /// </summary>
    private bool _m_bNeedShowOperationGrid;


    private bool _m_bIsOperationProgressShow;
    private WCGGGUIWndOperationProgress _m_opOperationProgress;

    private bool _m_bIsMapIconShow;
    private WCGGGUIWndBattleMiniMapIcon _m_miMiniMapIcon;
    #endregion



    #region 实现


    /// <summary>
    /// Builds the root object and the "3D_model" child at identity rotation; set3DModel parents 3D
    /// models under that child so their rotation stays apart from the root transform.
    /// </summary>
    public WCGActorView(){
        refreshModelSerialize();

        go = new GameObject();
        trans = go.transform;
        _m_g3DModelGo = new GameObject();
        _m_g3DModelGo.transform.SetParent(trans);
        _m_g3DModelGo.name = "3D_model";
        _m_g3DModelGo.transform.localRotation = Quaternion.identity;

        _m_wActorFollowSfxMgr = new WCGActorFollowSfxMgr(this);
    }



    /// <summary>
    /// Must run before the ref/level Init overloads and before positioning, since both read
    /// _m_arActorRef. An odd footprint centres the view on a cell: width 3 gives x offset 0.5,
    /// while width 2 gives 0.
    /// </summary>
    public void initBasicInfo(WCGActorRefObj _actorRef,WCGActorLevel _actorLevel){
        _m_arActorRef = _actorRef;
        _m_arActorLevel = _actorLevel;


        _m_vViewPosAdditionValue = Vector2.zero;

        if (_m_arActorRef.width % 2 != 0){
            _m_vViewPosAdditionValue.x = 0.5f;
        }

        if (_m_arActorRef.length % 2 != 0){
            _m_vViewPosAdditionValue.z = 0.5f;
        }
    }

    public void refreshModelSerialize(){
        _m_iModelSerialize = _g_iSerialize++;
    }

	/// <summary>
	/// Binds the logic object, takes scale and relation from it, and looks up hero info for hero
	/// actors so the skill grid can be shown.
	/// </summary>
	public void Init(WCGActorLogic _logic,float _additionScale){
		_m_sLogic = _logic;

		setScale(_m_sLogic.modelScale, _m_sLogic.sfxScale);

		//打开显示
		ALUGUICommon.setGameObjEnable(go,true);

        _m_eGroupType = _m_sLogic.GroupType;
        // Pushes the friend/enemy flag to any model already attached.
        RefreshRelation();

        if (_m_arActorRef.actor_type == EWCGActorType.HERO){
            _m_hiHeroInfo = _m_sLogic.BelongTeam.heroMgr.getActorHeroInfo(_m_sLogic.ActorRef.id);
        }

        resetRotCalcVar();
        resetMiniMapTempVar();
	}

	public void Init(WCGActorRefObj _actorRef, WCGActorLevel _actorLevel){
		Init (_actorRef, _actorLevel, 0);
	}
	/// <summary>
	/// Scales come from the level and ref data divided by 10000 and grown by _additionScale:
	/// model_scale 15000 with _additionScale 0.2 gives 1.5 × 1.2 = 1.8. No logic is bound and the
	/// relation is forced to SELF.
	/// </summary>
	public void Init(WCGActorRefObj _actorRef, WCGActorLevel _actorLevel,float _additionScale){
		_m_sLogic = null;
		setScale(_actorLevel.model_scale / 10000f * (1f + _additionScale), _m_arActorRef.sfx_size / 10000f * (1f + _additionScale));
        ALUGUICommon.setGameObjEnable(go, true);
        _m_eGroupType = EWCGRelationType.SELF;
        RefreshRelation();

        resetRotCalcVar();
        resetMiniMapTempVar();
    }

    public void setGroupType(EWCGRelationType _groupType){
        _m_eGroupType = _groupType;
    }

	/// <summary>
	/// Replaces any current model; clearModel runs first so the old one goes back to the cache even
	/// when the new model is null.
	/// </summary>
	public void set2DModel(WCGModelIndex _modelIndex,WCGActorModel _model)
    {
        clearModel();
		if (_model == null || null == _model.transform){
			return;
		}

        _m_miModelIndex = _modelIndex;

		// The model sits under the root transform and is then lifted along the battle stage's
		// normalizeForward by the actor's camera height.
		_model.transform.transform.parent = trans;
		_model.transform.localPosition = Vector3.zero;


        if (_model.base_collider != null){
            colliderGo = _model.base_collider.gameObject;
        }else{
            colliderGo = null;
        }

		_m_a2DModel = _model;

		if (null != _m_a2DModel) {
			_m_a2DModel.transform.localPosition = _AWCGGStageBattle.instance.normalizeForward * _m_arActorRef.actor_camera_height;
			_m_a2DModel.FSM.StartFSM();
		}

        //打开显示
        ALUGUICommon.setGameObjEnable(_model.gameObject, true);

        // Reapplies the stored visibility, so a model attached while the view is hidden stays
        // hidden.
        directSetVisable(_m_bVisable);
	}

    /// <summary>
    /// Parents the race model under the "3D_model" child and lets it rotate that child, so facing
    /// changes do not touch the root transform.
    /// </summary>
    public void set3DModel(WCGModelIndex _modelIndex,WCGActorRace _model){
        clearModel();

        if (_model == null || null == _model.transform)
        {
            return;
        }

        _m_miModelIndex = _modelIndex;

        _model.transform.parent = _m_g3DModelGo.transform;
        _model.transform.localPosition = Vector3.zero;
        colliderGo = _model.gameObject;

        _m_a3DModel = _model;
        _m_a3DAnim = _m_a3DModel.animator;

        _m_a3DModel.setRotateTrans(_m_g3DModelGo.transform);

        // Falls back to an Animator on the model itself when the race model does not expose one.
        if (null == _m_a3DAnim)
        {
            _m_a3DAnim = _m_a3DModel.GetComponent<Animator>();
        }

        // Clears attack and move so a reused model does not start in a stale animation state.
        if (_m_a3DAnim != null && _m_a3DAnim.isActiveAndEnabled)
        {
            _m_a3DAnim.SetBool("attack", false);
            _m_a3DAnim.SetBool("move", false);
        }

        //打开显示
        ALUGUICommon.setGameObjEnable(_model.gameObject, true);

        directSetVisable(_m_bVisable);
    }

    public void SetName(string _name){
		if (go != null)
			go.name = _name;
	}

    /// <summary>
    /// Takes a new serial number, returns whichever model is attached to its cache under the stored
    /// index, and resets the child's rotation. The index is cleared last because both cache pushes
    /// need it.
    /// </summary>
    public void clearModel(){
        refreshModelSerialize();

		if (null != _m_a2DModel) {
            _AWCGGStageBattle.instance.BattleMgr.actorCacheMgr.pushBack2DCacheItem(_m_miModelIndex, _m_a2DModel);

			_m_a2DModel = null;
		}

        if (null != _m_a3DModel)
        {
            // Hands rotation control back before pooling, since set3DModel pointed it at this
            // view's child.
            _m_a3DModel.resetRotateTrans();

            _AWCGGStageBattle.instance.BattleMgr.actorCacheMgr.pushBack3DCacheItem(_m_miModelIndex, _m_a3DModel);

            _m_a3DModel = null;
            _m_a3DAnim = null;
            colliderGo = null;
        }

        _m_g3DModelGo.transform.localRotation = Quaternion.identity;
        _m_miModelIndex = null;
	}

	/// <summary>
	/// Returns every pooled widget and the model, stops follow effects and disables the root
	/// object, leaving the view ready for another Init. Visibility resets to true so the next model
	/// is shown.
	/// </summary>
	public void Clear(){
        _m_bNeedShowOperationGrid = false;

        discardBloodBar();
        discardOperationGrid();

        _discardOperationProgress();

        _discardSkillReleaseGrid();

        _discardMinMapIcon();

        if (_m_wActorFollowSfxMgr != null){
            _m_wActorFollowSfxMgr.ClearSfxObj();
        }

		clearModel ();

		_m_bVisable = true;

		ALUGUICommon.setGameObjDisable (go);

        resetRotCalcVar();
        resetMiniMapTempVar();
	}

	/// <summary>
	/// Clear followed by releasing both GameObjects; the view cannot be reused afterwards because
	/// trans and go are null.
	/// </summary>
	public void discard(){
		Clear ();

		ALCommon.releaseGameObj (go);
        ALCommon.releaseGameObj(_m_g3DModelGo);

		go = null;
		trans = null;
        _m_g3DModelGo = null;
	}

	/// <summary>
	/// Per-frame entry: moves the view and ticks the 2D state machine even with no logic bound,
	/// then handles the minimap and, only while _visable, the overhead widgets.
	/// </summary>
	public void Update(Vector3 _pos,bool _visable){
		setPosition (_pos);

		if (_m_a2DModel != null) {
			_m_a2DModel.FSM.deal ();
		}

		if (_m_sLogic == null) {
			return;
		}

        UpdateMiniMapIcon(_visable);

        // Off-screen or fogged actors hide their overhead widgets but keep them pooled on the view
        // for quick re-show.
        if (!_visable){
            HideOperationGrid();

            _hideOperationProgress();
            HideBloodBar();
            _hideSkillReleaseGrid();
            return;
        }

        _timerCheck();

        // The bar is hidden when the ref or a buff asks for it, and for friendly or allied
        // buildings or defending units with no shield and full HP and SP, so only hurt or active
        // units show one.
        if (_m_sLogic == null || _m_sLogic.ActorRef.always_hide_blood || _m_sLogic.BuffMgr.hideBloodBar != 0){
            HideBloodBar();
        }else if ((_m_eGroupType == EWCGRelationType.FRIEND || _m_eGroupType == EWCGRelationType.ALLY) && (_m_sLogic.ActorRef.actor_type == EWCGActorType.BUILDING || _m_sLogic.AI.opState == EWCGActorOpState.DEFENCE)
            && _m_sLogic.BuffMgr.TotalShield == 0
            && _m_sLogic.valueMgr.HP >= _m_sLogic.valueMgr.MaxHP && _m_sLogic.valueMgr.SP >= _m_sLogic.valueMgr.MaxSP){

            HideBloodBar();
        }else{
            // Anchors the bar above the actor at blood_pos_y / 100 scaled by model size:
            // blood_pos_y 250 with modelScale 2 lifts it by 5 units.
            _m_vTempPos = _m_vRealPos;
            _m_vTempPos.y += _m_sLogic.ActorRef.blood_pos_y / 100f * _m_sLogic.modelScale;
            _m_vTempPos = WCGCameraController.instance.controlCamera.WorldToScreenPoint(_m_vTempPos);

            // Screen-space bounds test; a point outside the screen hides the bar instead of
            // placing it.
            if (_m_vTempPos.x > Screen.width || _m_vTempPos.x < 0 || _m_vTempPos.y > Screen.height || _m_vTempPos.y < 0){
                HideBloodBar();
            }else{
                ShowAndRefreshBloodBar(_AALMonoMain.instance.swapUIVector(_m_vTempPos));
            }
        }



        // Same projection for the operation anchor; its on-screen state also gates the timed grid
        // refreshes through _m_bNeedShowOperationGrid.
        _m_vTempPos = _m_vRealPos;
        _m_vTempPos.y += _m_sLogic.ActorRef.operation_pos_y / 100f * _m_sLogic.modelScale;
        _m_vTempPos = WCGCameraController.instance.controlCamera.WorldToScreenPoint(_m_vTempPos);

        if (_m_vTempPos.x > Screen.width || _m_vTempPos.x < 0 || _m_vTempPos.y > Screen.height || _m_vTempPos.y < 0){
            _m_bNeedShowOperationGrid = false;

            HideOperationGrid();

            _hideOperationProgress();
            _hideSkillReleaseGrid();
        }else{
            _m_vTempPos = _AALMonoMain.instance.swapUIVector(_m_vTempPos);

            _m_bNeedShowOperationGrid = true;

            ShowAndRefreshOpGrid(_m_vTempPos);

            OperationProgressPos(_m_vTempPos);
            RefreshSkillReleaseGrid(_m_vTempPos);
        }
	}


    /// <summary>
    /// Returns the screen-space operation anchor without the UI conversion used in Update; it reads
    /// _m_sLogic, so a logic object must be bound.
    /// </summary>
    public Vector2 operationGridScreenPos(){
        _m_vTempPos = _m_vRealPos;
        _m_vTempPos.y += _m_sLogic.ActorRef.operation_pos_y / 100f * _m_sLogic.modelScale;
        return WCGCameraController.instance.controlCamera.WorldToScreenPoint(_m_vTempPos);
    }


	/// <summary>
	/// Only acts on a change; directSetVisable reapplies the state unconditionally.
	/// </summary>
	public void setVisable(bool _visable){
		if (_m_bVisable == _visable) {
			return;
		}

		_m_bVisable = _visable;

        directSetVisable(_m_bVisable);
	}


	/// <summary>
	/// Hiding calls hideModel on each model; showing restores the unit layers. Follow effects get
	/// the same visibility either way.
	/// </summary>
	public void directSetVisable(bool _visable){
		if (!_visable){
			if (_m_a2DModel != null) {
				_m_a2DModel.hideModel();
			}

            if (_m_a3DModel != null)
            {
                _m_a3DModel.hideModel();
            }

            if (_m_wActorFollowSfxMgr != null){
                _m_wActorFollowSfxMgr.setVisable(_visable);
            }

            return;
		}

        if (_m_a2DModel != null){
			_m_a2DModel.setLayer (WCGResCommon.WCG_C_LAYER_UNIT,WCGResCommon.WCG_C_LAYER_UNIT_SHADOW,WCGResCommon.WCG_C_LAYER_TRIGGER);
        }

        if (_m_a3DModel != null){
            _m_a3DModel.setLayer(WCGResCommon.WCG_C_LAYER_UNIT);
        }

        if (_m_wActorFollowSfxMgr != null){
            _m_wActorFollowSfxMgr.setVisable(_visable);
        }
	}


	/// <summary>
	/// Takes ground height from the battle map and scales it by 0.01: a point height of 250 puts
	/// the view at y = 2.5.
	/// </summary>
	public void setPosition(DLMapPos _pos){
		if (object.ReferenceEquals(null, _pos)){
			return;
		}


        setPosition (_pos.x, _AWCGGStageBattle.instance.BattleMgr.Map.getPointHeight(_pos.x, _pos.z) * 0.01f, _pos.z);
    }
    public void setPosition(Vector3 _pos){
        setPosition(_pos.x,_pos.y,_pos.z);
    }

    /// <summary>
    /// Adds the half-cell offset from initBasicInfo, so _m_vRealPos is the visual centre rather
    /// than the cell position passed in.
    /// </summary>
    public void setPosition(float _x, float _y, float _z)
    {
        _m_vRealPos.Set(_x + _m_vViewPosAdditionValue.x, _y + _m_vViewPosAdditionValue.y, _z + _m_vViewPosAdditionValue.z);

        if (trans != null)
        {
            trans.position = _m_vRealPos;
        }
    }


    public void setGround(bool _isShow){
        if (_m_a2DModel != null) {
            _m_a2DModel.setGroundShow (_isShow);
        }
    }

	/// <summary>
	/// Reapplies the scale last given to setScale, for example after a model was swapped in.
	/// </summary>
	public void refreshModelScale(){
		if (null == trans) {
			return;
		}

		if (_m_a2DModel != null) {
            _m_a2DModel.transform.localScale = new Vector3(_m_fCurScale, _m_fCurScale, _m_fCurScale);
        }

		if (_m_a3DModel != null) {
			_m_a3DModel.transform.localScale = new Vector3 (_m_fCurScale, _m_fCurScale, _m_fCurScale);
		}
	}
    /// <summary>
    /// Stores the model scale for refreshModelScale and passes the effect scale to the
    /// follow-effect manager; does nothing once the view is discarded.
    /// </summary>
    public void setScale(float _modelScale,float _sfxScale){
		if (null == trans) {
			return;
		}

		_m_fCurScale = _modelScale;

		if (_m_a2DModel != null) {
            _m_a2DModel.transform.localScale = new Vector3(_modelScale, _modelScale, _modelScale);
        }

		if (_m_a3DModel != null) {
            _m_a3DModel.transform.localScale = new Vector3(_modelScale, _modelScale, _modelScale);
        }

        _m_wActorFollowSfxMgr.setScale(_sfxScale);
	}

    /// <summary>
    /// A zero vector is ignored, so the previous facing is kept. The 2D model gets one of the
    /// camera-relative sprite directions plus flip; the 3D model turns straight to the vector.
    /// </summary>
    public void setDirection(Vector3 _direction)
    {
        if (_direction == Vector3.zero)
        {
            return;
        }

        if (_m_a2DModel != null)
        {
            bool _flip = true;
            EWCGAnimDirection _direct = GetDirection(_direction, out _flip);

            _m_a2DModel.FSM.setFlip(_flip);
            _m_a2DModel.FSM.setDirection(_direct);
        }

        if (_m_a3DModel != null)
        {
            _m_a3DModel.setRotation(Quaternion.LookRotation(_direction));
        }
    }

    /// <summary>
    /// For a 2D model the rotation is recomputed only when its direction or flip differs from the
    /// last computed pair; a 3D model recomputes on every call from its target rotation.
    /// </summary>
    public Quaternion getRotation()
    {

        if (_m_a3DModel != null || (_m_a2DModel != null && (_m_lastCalcRotDirection != _m_a2DModel.FSM.direction || _m_flip != _m_a2DModel.FSM.flip)))
        {
            if (_m_a2DModel != null)
            {
                _m_lastCalcRotDirection = _m_a2DModel.FSM.direction;
                _m_flip = _m_a2DModel.FSM.flip;
            }
            calcRotation();

            return _m_qRotation;
        }else if (_m_a3DModel != null){
            return _m_a3DModel.getDestRotation();
        }else{
            return  _m_qRotation;
        }
    }

	/// <summary>
	/// When a logic object is bound, speed is scaled by battle time: 1.2 at timeScale 2 becomes
	/// 2.4. The 3D animator only has attack and move speed parameters; other states change only the
	/// 2D model.
	/// </summary>
	public void ChageAnimSpeed (EWCGActorState _animType,float _speed){
        if (_m_sLogic != null){
            _speed *= _m_sLogic.BelongTeam.BattleMgr.timeScale;
        }

        if (_m_a2DModel != null) {
            _m_a2DModel.changeAnimSpeed (_animType,_speed);
        }

        if (_m_a3DAnim != null){
            if (_animType == EWCGActorState.ATTACK){
                _m_a3DAnim.SetFloat("att_s", _speed);
            }else if (_animType == EWCGActorState.MOVE){
                _m_a3DAnim.SetFloat("mov_s", _speed);
            }
        }
	}

    /// <summary>
    /// Sets the overall animator speed rather than a single state's, with the same time-scale
    /// multiplication.
    /// </summary>
    public void ChageAnimSpeed(float _speed){
        if (_m_sLogic != null){
            _speed *= _m_sLogic.BelongTeam.BattleMgr.timeScale;
        }

        if (_m_a2DModel != null){
            _m_a2DModel.changeAnimSpeed(_speed);
        }

        if (_m_a3DAnim != null){
            _m_a3DAnim.speed = _speed;
        }
    }

	/// <summary>
	/// The thresholds compare against 10000: above it plays dmg_high, exactly 10000 plays
	/// dmg_normal, below plays dmg_low. Views without a 2D model play nothing.
	/// </summary>
	public void showBeDamageEffects(float _damageFactor){
		//实现受击效果
		//播放符合条件的属性变换效果
        if (_m_a2DModel == null) {
            return;
        }

		if (_damageFactor > 10000){
			//不能接受	红闪
			animatorTrigger("dmg_high");
		}
        else if (_damageFactor == 10000){
            //承受伤害	淡红闪
            animatorTrigger("dmg_normal");
        }
        else{
            //免疫伤害	被攻击单位模型被攻击部位特效 被攻击单位模型整体受击动画	
            animatorTrigger("dmg_low");
        }
	}


	/// <summary>
	/// Fires the same trigger on both model kinds; any null part is skipped.
	/// </summary>
	public void animatorTrigger(string _trigger){
		if (_m_a2DModel != null) {
			_m_a2DModel.setTrigger (_trigger);
		}

        if (_m_a3DAnim != null){
            _m_a3DAnim.SetTrigger(_trigger);
        }
	}

	public void animatorInt(string _int,int _value){
		if (_m_a2DModel != null) {
			_m_a2DModel.setInt (_int, _value);
		}

        if (_m_a3DAnim != null){
            _m_a3DAnim.SetInteger(_int, _value);
        }
	}

	public void showComp(string _name,bool _show){
		if (_m_a2DModel != null) {
			_m_a2DModel.setCompEnable (_name, _show);
		}

        if (_m_a3DModel != null){
            _m_a3DModel.setCompEnable(_name, _show);
        }
	}



	/// <summary>
	/// The vertical part is dropped so facing stays level. When stopping or given no direction, the
	/// 2D model keeps its current facing and only the move flag changes.
	/// </summary>
	public void MoveTo(bool _move,Vector3 _direction){
        _direction.y = 0;

        if (_m_a3DAnim != null){
            if (_move && _direction != Vector3.zero){
                _m_a3DModel.setDestRotation(Quaternion.LookRotation(_direction));
            }

            _m_a3DAnim.SetBool("move", _move);
        }

        if (_m_a2DModel != null)
        {
            EWCGAnimDirection _direct = _m_a2DModel.FSM.direction;
            bool _flip = _m_a2DModel.FSM.flip;
            if (_move && _direction != Vector3.zero)
            {
                _direct = GetDirection(_direction, out _flip);
            }

            _m_a2DModel.FSM.setFlip(_flip);
            _m_a2DModel.FSM.setDirection(_direct);
            _m_a2DModel.FSM.SetMove(_move);
        }
    }

    /// <summary>
    /// The 3D path sets the named bool, forces a zero-time animator update so the state takes
    /// effect this frame, and returns without touching any 2D model.
    /// </summary>
    public void AttackTo(string _trigger,bool _attack,Vector3 _direction){
		_direction.y = 0;

        if (_m_a3DAnim != null){
            if (_attack && _direction != Vector3.zero){
                _m_a3DModel.setDestRotation(Quaternion.LookRotation(_direction));
            }

            _m_a3DAnim.SetBool(_trigger, _attack);
            _m_a3DAnim.Update(0);
            return;
        }

		if (_m_a2DModel != null) {
			EWCGAnimDirection _direct = _m_a2DModel.FSM.direction;
			bool _flip = _m_a2DModel.FSM.flip;
			if (_attack && _direction != Vector3.zero)
			{
				_direct = GetDirection(_direction, out _flip);
			}
			_m_a2DModel.FSM.setFlip(_flip);
			_m_a2DModel.FSM.setDirection(_direct);

			_m_a2DModel.FSM.SetAttack(_attack);
		}
	}


    /// <summary>
    /// Applies only to the 3D animator; 2D models ignore it.
    /// </summary>
    public void setBool(string _trigger,bool _value){
        if (_m_a3DAnim != null){
            _m_a3DAnim.SetBool(_trigger, _value);
        }
    }



    /// <summary>
    /// Uses unscaled time, so the 0.3 s refresh keeps running when battle time is slowed or paused.
    /// It refreshes the grid contents and relation; Update positions them every frame.
    /// </summary>
    protected void _timerCheck(){
        _m_fTimerCheckTag += Time.unscaledDeltaTime;
        if (_m_fTimerCheckTag < _m_fTimerCheckDuration){
            return;
        }

        _m_fTimerCheckTag = 0;

        RefreshOpGridItems();
        _refreshSkillGridItems();

        RefreshRelation();
    }

    /// <summary>
    /// Anything other than ENEMY, including NONE and SELF, counts as friendly for the model.
    /// </summary>
    private void RefreshRelation(){
        if (_m_a3DModel != null){
            _m_a3DModel.setRelation(!(_m_eGroupType == EWCGRelationType.ENEMY));
        }

        if (_m_a2DModel != null){
            _m_a2DModel.setRelation(!(_m_eGroupType == EWCGRelationType.ENEMY));
        }
    }


	/// <summary>
	/// Maps a move vector to a sprite direction relative to the flattened camera forward. The
	/// unsigned angle picks the 45° band and the sign of the cross product's y picks the side. With
	/// the camera looking along world forward, a direction to world right gives cross y = 1 and
	/// angle 90, so RIGHT with flip true; world left gives RIGHT with flip false.
	/// </summary>
	private EWCGAnimDirection GetDirection(Vector3 _direction, out bool _flip)
	{
		Vector3 _dir_camera = WCGCameraController.instance.controlCamera.transform.forward;
		_dir_camera.y = 0;

		Vector3 _cross = Vector3.Cross(_dir_camera, _direction);
		float _angle = Vector3.Angle(_dir_camera, _direction);

        // Zero means the vector lies along the camera axis, so only UP or DOWN apply.
        float _aceTmp = _cross.y;
        if (_aceTmp > 0){
			if (_angle < 22.5f){
				_flip = true;
				return EWCGAnimDirection.UP;
			}
			else if(_angle < 67.5f){
				_flip = true;
				return EWCGAnimDirection.UP_RIGHT;
			}
			else if(_angle < 112.5f){
				_flip = true;
				return EWCGAnimDirection.RIGHT;
			}
			else if(_angle < 157.5f){
				_flip = true;
				return EWCGAnimDirection.DOWN_RIGHT;
			}else
            {
				_flip = true;
				return EWCGAnimDirection.DOWN;
			}
		}
        else if (_aceTmp < 0){
			if (_angle < 22.5f){
				_flip = true;
				return EWCGAnimDirection.UP;
			}
			else if(_angle < 67.5f){
				_flip = false;
				return EWCGAnimDirection.UP_RIGHT;
			}
			else if(_angle < 112.5f){
				_flip = false;
				return EWCGAnimDirection.RIGHT;
			}
			else if(_angle < 157.5f){
				_flip = false;
				return EWCGAnimDirection.DOWN_RIGHT;
			}else
            {
				_flip = true;
				return EWCGAnimDirection.DOWN;
			}
		}
        else{
            if (_angle < 90f)
            {
                _flip = true;
				return EWCGAnimDirection.UP;
			}else
            {
                _flip = true;
                return EWCGAnimDirection.DOWN;
			}
		}
	}

	/// <summary>
	/// Turns a sprite direction back into a yaw. The base is the unsigned angle between the
	/// flattened camera forward and world forward; flip chooses adding or subtracting the band
	/// offset. With the camera along world forward, RIGHT gives yaw 90 when flipped and -90
	/// otherwise.
	/// </summary>
	private Quaternion DirectionToRotation(EWCGAnimDirection direction, bool flip)
	{
		Vector3 _dir_camera = WCGCameraController.instance.controlCamera.transform.forward;
		_dir_camera.y = 0;


		switch (direction) {
		case EWCGAnimDirection.NONE:
			return Quaternion.identity;
		case EWCGAnimDirection.DOWN:
			return Quaternion.Euler(0f, Vector3.Angle(_dir_camera, Vector3.forward) - 180f, 0f);
		case EWCGAnimDirection.DOWN_RIGHT:
			return flip ? Quaternion.Euler(0f, Vector3.Angle(_dir_camera, Vector3.forward) + 135f, 0f) : Quaternion.Euler(0f, Vector3.Angle(_dir_camera, Vector3.forward) - 135f, 0f);
		case EWCGAnimDirection.RIGHT:
			return flip ? Quaternion.Euler(0f, Vector3.Angle(_dir_camera, Vector3.forward) + 90f, 0f) : Quaternion.Euler(0f, Vector3.Angle(_dir_camera, Vector3.forward) - 90f, 0f);
		case EWCGAnimDirection.UP_RIGHT:
			return flip ? Quaternion.Euler(0f, Vector3.Angle(_dir_camera, Vector3.forward) + 45f, 0f) : Quaternion.Euler(0f, Vector3.Angle(_dir_camera, Vector3.forward) - 45f, 0f);
		case EWCGAnimDirection.UP:
			return Quaternion.Euler(0f, Vector3.Angle(_dir_camera, Vector3.forward), 0f);
		case EWCGAnimDirection.UP_LEFT:
            return flip ? Quaternion.Euler(0f, Vector3.Angle(_dir_camera, Vector3.forward) + 45f, 0f) : Quaternion.Euler(0f, Vector3.Angle(_dir_camera, Vector3.forward) - 45f, 0f);
		case EWCGAnimDirection.LEFT:
			return flip ? Quaternion.Euler(0f, Vector3.Angle(_dir_camera, Vector3.forward) + 90f, 0f) : Quaternion.Euler(0f, Vector3.Angle(_dir_camera, Vector3.forward) - 90f, 0f);
		case EWCGAnimDirection.DOWN_LEFT:
			return flip ? Quaternion.Euler(0f, Vector3.Angle(_dir_camera, Vector3.forward) + 135f, 0f) : Quaternion.Euler(0f, Vector3.Angle(_dir_camera, Vector3.forward) - 135f, 0f);
		default:
			return Quaternion.identity;
		}
	}

	/// <summary>
	/// Picks the source by model kind: 2D direction and flip, 3D target rotation, or identity when
	/// no model is attached.
	/// </summary>
	private void calcRotation(){
        if (_m_a2DModel != null)
        {
            _m_qRotation = DirectionToRotation(_m_a2DModel.FSM.direction, _m_a2DModel.FSM.flip);
        }else if (_m_a3DModel != null){
            _m_qRotation = _m_a3DModel.getDestRotation();
        }else{
            _m_qRotation = Quaternion.identity;
        }
    }





    /// <summary>
    /// The progress widget is discarded, not just hidden, for enemies, when no logic is bound, when
    /// no operation is running or only a temporary one is, and for non-allies unless team or
    /// operation sharing applies. While it shows, the operation grid is hidden because both use the
    /// same anchor.
    /// </summary>
    private void OperationProgressPos(Vector2 _uiPos){
        if (_m_eGroupType == EWCGRelationType.ENEMY || _m_sLogic == null || (_m_eGroupType != EWCGRelationType.ALLY && !_m_sLogic.BelongTeam.IsShareTeam && !_m_sLogic.OperationInfo.IsShareOp)
            || !_m_sLogic.OperationInfo.isOpIng || _m_sLogic.OperationInfo.isTempOpIng) {
            _discardOperationProgress();
            return;
        }

        _showOperationProgress();
        HideOperationGrid();

        if (_m_opOperationProgress != null) {
            ALUGUICommon.setUIPos(_m_opOperationProgress.getGameObj(), _uiPos);
            _m_opOperationProgress.refreshOpProgress();
        }
    }


    /// <summary>
    /// ShowBloodBar may fail to get a bar from the pool, so both checks guard against a null or
    /// hidden bar before placing it.
    /// </summary>
    private void ShowAndRefreshBloodBar(Vector2 _uiPos) {
        ShowBloodBar();

        if (_m_bbBloodBar == null) {
            return;
        }

        if (!_m_bIsBloodShow) {
            return;
        }

        ALUGUICommon.setUIPos(_m_bbBloodBar.getGameObj(), _uiPos);

        _m_bbBloodBar.refreshBarValue(_m_sLogic);
    }

    private void ShowAndRefreshOpGrid(Vector2 _uiPos) {
        if (_m_ogOperationGrid == null) {
            return;
        }

        if (!_m_bIsOperationGridShow) {
            return;
        }

        ALUGUICommon.setUIPos(_m_ogOperationGrid.getGameObj(), _uiPos);
    }

    private void RefreshSkillReleaseGrid(Vector2 _uiPos){
        if (_m_srgActorSkillReleaseGrid == null){
            return;
        }

        if (!_m_bIsSkillReleaseGridShow){
            return;
        }

        ALUGUICommon.setUIPos(_m_srgActorSkillReleaseGrid.getGameObj(), _uiPos);
    }


    /// <summary>
    /// Only shown widgets are rescaled; hidden ones keep scale 0 until their show method sets the
    /// camera's inverse proportion.
    /// </summary>
    public void setTDUIScale(float _scale) {
        if (_m_bbBloodBar != null && _m_bIsBloodShow) {
            _m_bbBloodBar.setScale(_scale);
        }

        if (_m_ogOperationGrid != null && _m_bIsOperationGridShow) {
            _m_ogOperationGrid.setScale(_scale);
        }

        if (_m_opOperationProgress != null && _m_bIsOperationProgressShow) {
            _m_opOperationProgress.setScale(_scale);
        }

        if (_m_srgActorSkillReleaseGrid != null && _m_bIsSkillReleaseGridShow){
            _m_srgActorSkillReleaseGrid.setScale(_scale);
        }
    }

    /// <summary>
    /// Hides the grid for enemies, unbound views, non-allies outside a shared team, and while any
    /// operation runs. Shared teams get their list from the shared-team query, others from
    /// getOperationList; a false result hides the grid.
    /// </summary>
    private void RefreshOpGridItems() {
        if (_m_eGroupType == EWCGRelationType.ENEMY || _m_sLogic == null || (_m_eGroupType != EWCGRelationType.ALLY && !_m_sLogic.BelongTeam.IsShareTeam)
            || _m_sLogic.OperationInfo.isTempOpIng || _m_sLogic.OperationInfo.isOpIng) {
            HideOperationGrid();
            return;
        }

        if (!_m_bNeedShowOperationGrid) {
            return;
        }

        if (_m_sLogic.BelongTeam.IsShareTeam){
            if (!_m_sLogic.OutCombat_GetShareTeamOperationList(_m_lTmpOperationList, _m_lTmpOperationEnableList, 0)){
                HideOperationGrid();
                return;
            } 
        }else{
            if (!_m_sLogic.getOperationList(_m_lTmpOperationList, _m_lTmpOperationEnableList, 0)){
                HideOperationGrid();
                return;
            }
        }
     

        ShowOperationGrid();

        if (_m_ogOperationGrid != null) {
            _m_ogOperationGrid.setOperationGrid(_m_lTmpOperationList, _m_lTmpOperationEnableList);
        }
    }


    /// <summary>
    /// Needs hero info, which Init only sets for heroes. When the hero cannot use its skill, the
    /// grid hides and any pending skill use is cancelled.
    /// </summary>
    private void _refreshSkillGridItems(){
        if (_m_eGroupType == EWCGRelationType.ENEMY || _m_hiHeroInfo == null || (_m_eGroupType != EWCGRelationType.ALLY && !_m_sLogic.BelongTeam.IsShareTeam) || _m_sLogic.ActorRef.actor_type != EWCGActorType.HERO)
        {
            _hideSkillReleaseGrid();
            return;
        }

        if (!_m_hiHeroInfo.canUseHeroSkill()){
            _hideSkillReleaseGrid();

            WCGSingleton<WCGUseHeroSkill>.instance.cancelUseSkill(_m_hiHeroInfo);
            return;
        }

        if (!_m_bNeedShowOperationGrid)
        {
            return;
        }

        _showSkillReleaseGrid();

        if (_m_srgActorSkillReleaseGrid != null)
        {
            _m_srgActorSkillReleaseGrid.setHeroInfo(_m_hiHeroInfo);
        }
    }




    /// <summary>
    /// The first show pops a window from the blood UI pool for this actor's ref and binds the
    /// actor; later shows only reopen and rescale it.
    /// </summary>
    private void ShowOperationGrid() {
        if (_m_ogOperationGrid == null) {
            _m_ogOperationGrid = WCGGGUIWndBlood.instance.popWCGGGUIWndActorOperationGrid(_m_sLogic.ActorRef);
            if (_m_ogOperationGrid != null) {
                _m_ogOperationGrid.showWnd();
                _m_ogOperationGrid.setScale(WCGCameraController.instance.inverseProportion);
                _m_ogOperationGrid.setActor(_m_sLogic);

                _m_bIsOperationGridShow = true;
            }
            return;
        }

        if (!_m_bIsOperationGridShow) {
            _m_bIsOperationGridShow = true;

            if (_m_ogOperationGrid != null) {
                _m_ogOperationGrid.showWnd();
                _m_ogOperationGrid.setScale(WCGCameraController.instance.inverseProportion);
            }
        }
    }

    /// <summary>
    /// Hides by scaling to 0 instead of deactivating, so the window stays bound for the next show.
    /// </summary>
    private void HideOperationGrid() {
        if (!_m_bIsOperationGridShow) {
            return;
        }

        _m_bIsOperationGridShow = false;

        if (_m_ogOperationGrid != null) {
            ALUGUICommon.setUIObjScale(_m_ogOperationGrid.wnd, 0.0f);
        }
    }

    /// <summary>
    /// The pool is keyed by the actor ref, so without a logic object the grid cannot be pushed
    /// back; it logs an error and returns with the reference still held.
    /// </summary>
    private void discardOperationGrid() {
        HideOperationGrid();

        if (_m_ogOperationGrid != null && _m_sLogic == null) {
            Debug.LogError("discard operation grid err!");
            return;
        }

        if (_m_ogOperationGrid != null) {
            WCGGGUIWndBlood.instance.pushWCGGGUIWndActorOperationGrid(_m_ogOperationGrid, _m_sLogic.ActorRef);
        }

        _m_ogOperationGrid = null;

        _m_bIsOperationGridShow = false;
    }




    private void _showSkillReleaseGrid(){
        if (_m_srgActorSkillReleaseGrid == null){
            _m_srgActorSkillReleaseGrid = WCGGGUIWndBlood.instance.popWCGGGUIWndActorSkillReleaseGrid();
            if (_m_srgActorSkillReleaseGrid != null){
                _m_srgActorSkillReleaseGrid.showWnd();
                _m_srgActorSkillReleaseGrid.setScale(WCGCameraController.instance.inverseProportion);

                _m_bIsSkillReleaseGridShow = true;
            }
            return;
        }

        if (!_m_bIsSkillReleaseGridShow){
            _m_bIsSkillReleaseGridShow = true;

            if (_m_srgActorSkillReleaseGrid != null){
                _m_srgActorSkillReleaseGrid.showWnd();
                _m_srgActorSkillReleaseGrid.setScale(WCGCameraController.instance.inverseProportion);
            }
        }
    }

    /// <summary>
    /// Hiding also cancels any pending hero skill use for this hero.
    /// </summary>
    private void _hideSkillReleaseGrid(){
        if (!_m_bIsSkillReleaseGridShow){
            return;
        }

        _m_bIsSkillReleaseGridShow = false;

        if (_m_srgActorSkillReleaseGrid != null){
            ALUGUICommon.setUIObjScale(_m_srgActorSkillReleaseGrid.wnd, 0);
        }

        if (_m_hiHeroInfo != null){
            WCGSingleton<WCGUseHeroSkill>.instance.cancelUseSkill(_m_hiHeroInfo);
        }
    }

    private void _discardSkillReleaseGrid(){
        _hideSkillReleaseGrid();

        if (_m_srgActorSkillReleaseGrid != null){
            WCGGGUIWndBlood.instance.pushWCGGGUIWndActorSkillReleaseGrid(_m_srgActorSkillReleaseGrid);
        }

        _m_srgActorSkillReleaseGrid = null;
        _m_bIsSkillReleaseGridShow = false;
    }




    /// <summary>
    /// The ally flag passed to setActor is decided once, when the window is first taken from the
    /// pool.
    /// </summary>
    private void _showOperationProgress(){
        if (_m_opOperationProgress == null) {
            _m_opOperationProgress = WCGGGUIWndBlood.instance.popWCGGGUIWndOperationProgress();
            if (_m_opOperationProgress != null) {
                _m_opOperationProgress.showWnd();
                _m_opOperationProgress.setActor(_m_sLogic, _m_eGroupType == EWCGRelationType.ALLY);
                _m_opOperationProgress.refreshCurOpIcon();
                _m_opOperationProgress.setScale(WCGCameraController.instance.inverseProportion);
                _m_bIsOperationProgressShow = true;
            }
            return;
        }

        if (!_m_bIsOperationProgressShow) {
            _m_bIsOperationProgressShow = true;

            _m_opOperationProgress.refreshCurOpIcon();
            if (_m_opOperationProgress != null) {
                _m_opOperationProgress.setScale(WCGCameraController.instance.inverseProportion);
            }
        }
    }

    private void _hideOperationProgress(){
        if (!_m_bIsOperationProgressShow) {
            return;
        }

        _m_bIsOperationProgressShow = false;

        if (_m_opOperationProgress != null) {
            _m_opOperationProgress.setScale(0.0f);
        }
    }

    private void _discardOperationProgress(){
        _hideOperationProgress();

        if (_m_opOperationProgress != null) {
            WCGGGUIWndBlood.instance.pushWCGGGUIWndOperationProgress(_m_opOperationProgress);
        }

        _m_opOperationProgress = null;
        _m_bIsOperationProgressShow = false;
    }



    /// <summary>
    /// The bar is popped by actor type and relation, so its look is fixed at first show; a relation
    /// change after that keeps the same bar.
    /// </summary>
    private void ShowBloodBar() {
        if (_m_bbBloodBar == null) {
            _m_bbBloodBar = WCGGGUIWndBloodNoOp.instance.popWCGGGUIWndBloodBar(_m_sLogic.ActorRef.actor_type,_m_eGroupType);
            if (_m_bbBloodBar != null) {
                _m_bbBloodBar.showWnd();
                _m_bbBloodBar.setScale(WCGCameraController.instance.inverseProportion);
                _m_bbBloodBar.setBarValue(_m_sLogic);

                _m_bIsBloodShow = true;
            }
            return;
        }

        if (!_m_bIsBloodShow) {
            _m_bIsBloodShow = true;

            if (_m_bbBloodBar != null) {
                _m_bbBloodBar.showWnd();
                _m_bbBloodBar.setScale(WCGCameraController.instance.inverseProportion);
            }
        }
    }

    private void HideBloodBar() {
        if (!_m_bIsBloodShow) {
            return;
        }

        _m_bIsBloodShow = false;

        if (_m_bbBloodBar != null) {
            ALUGUICommon.setUIObjScale(_m_bbBloodBar.wnd, 0.0f);
        }
    }

    /// <summary>
    /// Pushed back by actor type, which again needs the logic object; without one it logs and keeps
    /// the reference.
    /// </summary>
    private void discardBloodBar() {
        HideBloodBar();

        if (_m_bbBloodBar != null && _m_sLogic == null) {
            Debug.LogError("discard blood bar err!");
            return;
        }

        if (_m_bbBloodBar != null) {
            WCGGGUIWndBloodNoOp.instance.pushWCGGGUIWndBloodBar(_m_sLogic.ActorRef.actor_type, _m_bbBloodBar);
        }

        _m_bbBloodBar = null;
        _m_bIsBloodShow = false;
    }


    /// <summary>
    /// Tips appear only for allied actors, at the operation anchor height in world space.
    /// </summary>
    public void showResourceInfo(EWCGResourceTipType _tipType, EWCGResouceType _type, int _value, long _timeline){
        if (_m_eGroupType != EWCGRelationType.ALLY){
            return;
        }

        _m_vTempPos = _m_vRealPos;
        _m_vTempPos.y += _m_sLogic.ActorRef.operation_pos_y / 100f * _m_sLogic.modelScale;

        WCGStageShowResourceInfoMonoTask.dealAction(_tipType, _type, _value, _m_vTempPos.x, _m_vTempPos.y, _m_vTempPos.z, _timeline);
    }

    /// <summary>
    /// Overload gated on the given team being the player's own team instead of on this view's
    /// relation.
    /// </summary>
    public void showResourceInfo(WCGBattleTeam _team,EWCGResourceTipType _tipType, EWCGResouceType _type, int _value, long _timeline){
        if (_AWCGGStageBattle.instance.BattleMgr.SelfTeam != _team){
            return;
        }

        _m_vTempPos = _m_vRealPos;
        _m_vTempPos.y += _m_sLogic.ActorRef.operation_pos_y / 100f * _m_sLogic.modelScale;

        WCGStageShowResourceInfoMonoTask.dealAction(_tipType, _type, _value, _m_vTempPos.x, _m_vTempPos.y, _m_vTempPos.z, _timeline);
    }

    /// <summary>
    /// Skipped while the view is hidden; the tip is placed at the operation anchor.
    /// </summary>
    public void showSpeciHurtInfo(EWCGSpecialHurtTipType _type,string _showTip = null){
        if (!_m_bVisable) {
            return;
        }

        _m_vTempPos = _m_vRealPos;
        _m_vTempPos.y += _m_sLogic.ActorRef.operation_pos_y / 100f * _m_sLogic.modelScale;

        _AWCGGStageBattle.instance.showSpeciHurtInfo(_type, _showTip, _m_vTempPos.x, _m_vTempPos.y, _m_vTempPos.z);
    }



    /// <summary>
    /// Returns early when there is no minimap or the ref has minimap icon type 0.
    /// </summary>
    private void UpdateMiniMapIcon(bool _visable) {
        if (WCGGGUIWndBattle.instance.miniMap == null || 0 == _m_sLogic.ActorRef.minimap_icon_type || _m_sLogic == null) {
            return;
        }

        // Shows the icon when the actor is visible, or hidden but flagged to show through fog, as
        // long as no buff suppresses it. Hides it when it is neither visible nor fog-shown, or
        // when a buff suppresses it.
        if (!_m_bIsMapIconShow && ((_visable && _m_sLogic.BuffMgr.ignoreMinimapIconCount <= 0) || (!_visable && _m_sLogic.ActorRef.minimap_fog_show && _m_sLogic.BuffMgr.ignoreMinimapIconCount <= 0))) {
            _showMinMapIcon();
        }
        else if (_m_bIsMapIconShow && (!_visable || _m_sLogic.BuffMgr.ignoreMinimapIconCount > 0) && (_visable || _m_sLogic.BuffMgr.ignoreMinimapIconCount > 0 || !_m_sLogic.ActorRef.minimap_fog_show)) {
            _hideMinMapIcon();
        }

        // Position and colour are sent only when they differ from the last values sent.
        if (_m_miMiniMapIcon != null && _m_bIsMapIconShow) {
            if (_m_vTempRealPos != _m_vRealPos) {
                _m_vTempRealPos = _m_vRealPos;
                WCGGGUIWndBattle.instance.miniMap.SetMiniMapIconPos(_m_miMiniMapIcon, _m_vRealPos);
            }

            if (_m_eTempGroupType != _m_eGroupType || _m_bIsMidGroup != _m_sLogic.BelongTeam.GroupObj.is_mid_group) {
                _m_eTempGroupType = _m_eGroupType;
                _m_bIsMidGroup = _m_sLogic.BelongTeam.GroupObj.is_mid_group;
                WCGGGUIWndBattle.instance.miniMap.SetMiniMapIconColor(_m_miMiniMapIcon, _m_eGroupType, _m_sLogic.BelongTeam.GroupObj.is_mid_group);
            }
        }
    }

    /// <summary>
    /// Clears the cached position and relation before popping, so the next UpdateMiniMapIcon pushes
    /// both to the new icon.
    /// </summary>
    private void _showMinMapIcon() {
        if (_m_miMiniMapIcon == null) {
            resetMiniMapTempVar();
            _m_miMiniMapIcon = WCGGGUIWndBattle.instance.miniMap.PopMiniMapIcon(_m_eGroupType, _m_sLogic.ActorRef, _m_sLogic.BelongTeam.GroupObj.is_mid_group);
            if (_m_miMiniMapIcon != null) {
                ALUGUICommon.setUIObjScale(_m_miMiniMapIcon.wnd, 1.0f);
                _m_bIsMapIconShow = true;
            }

            return;
        }

        if (!_m_bIsMapIconShow) {
            _m_bIsMapIconShow = true;

            if (_m_miMiniMapIcon != null) {
                ALUGUICommon.setUIObjScale(_m_miMiniMapIcon.wnd, 1.0f);
            }
        }
    }

    private void _hideMinMapIcon() {
        if (!_m_bIsMapIconShow) {
            return;
        }

        _m_bIsMapIconShow = false;

        if (_m_miMiniMapIcon != null) {
            ALUGUICommon.setUIObjScale(_m_miMiniMapIcon.wnd, 0.0f);
        }
    }

    /// <summary>
    /// Same rule as the other widgets: pushing back needs the actor ref, so without logic the icon
    /// is kept and an error is logged.
    /// </summary>
    private void _discardMinMapIcon() {
        _hideMinMapIcon();

        if (_m_miMiniMapIcon != null && _m_sLogic == null) {
            Debug.LogError("discard min map icon err!");
            return;
        }

        if (_m_miMiniMapIcon != null && WCGGGUIWndBattle.instance.miniMap != null) {
            WCGGGUIWndBattle.instance.miniMap.PushMiniMapIcon(_m_miMiniMapIcon, _m_sLogic.ActorRef);
        }

        _m_miMiniMapIcon = null;

        _m_bIsMapIconShow = false;
    }



    /// <summary>
    /// Only 2D models support transparency here; for 3D models this does nothing.
    /// </summary>
    public void setAlpha(float _alpha){
        if (_m_a2DModel != null){
            _m_a2DModel.setAlpha(_alpha);
        }
    }


    public void beSelectAnim() {
        animatorTrigger("selected");
    }

	public void unSelectOrUnAvailableAnim(){
		animatorTrigger("idle");
	}



    private void resetRotCalcVar()
    {
        _m_qRotation = Quaternion.identity;
    }

    /// <summary>
    /// NONE never equals a real relation here, so the next minimap update always repaints the icon
    /// colour.
    /// </summary>
    private void resetMiniMapTempVar() {
        _m_vTempRealPos = new Vector3();
        _m_eTempGroupType = EWCGRelationType.NONE;
        _m_bIsMidGroup = false;
    }


    /// <summary>
    /// 获得子弹的起点位置偏移值
    /// </summary>
    /// <returns></returns>
    public Vector3 getBulletSrcOffset()
    {
        if (_m_arActorRef == null || _m_sLogic == null)
        {
            return Vector3.zero;
        }

        // Offset is in hundredths, scaled by model size and turned by the current facing:
        // bullet_offset (0, 100, 50) with modelScale 2 gives (0, 2, 1) before rotation.
        return getRotation() * (_m_arActorRef.bullet_offset / 100f) * _m_sLogic.modelScale;
    }

    /// <summary>
    /// 获得被瞄准的偏移值
    /// </summary>
    /// <returns></returns>
    public Vector3 getBulletTargetOffset()
    {
        if (_m_arActorRef == null || _m_sLogic == null)
        {
            return Vector3.zero;
        }

        // Same scaling as the source offset, applied to hit_offset for the point other actors aim
        // at.
        return getRotation() * (_m_arActorRef.hit_offset / 100f) * _m_sLogic.modelScale;
    }

    #endregion

}
