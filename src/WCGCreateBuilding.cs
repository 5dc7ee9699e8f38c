/*
 * Drives the building placement preview. Selecting a building stores its data object and team,
 * takes a half-transparent view from the actor cache and places it at the screen centre. Later
 * screen movement goes through chgScreenPos or refreshCreatePos, which project to the ground and
 * snap to an integer cell. They then try an expand-field empty point and move the view and area
 * tips. An operation serial counter ties each InertiaDragBuildingTask to the drag that started it,
 * so any later bump (end drag, new selection, clear) stops the per-frame camera pan.
 * ConfirmBuilding hands the final point to the data object, and clearSelect returns the view to
 * the cache.
 */
using UnityEngine;

public class WCGCreateBuilding : WCGSingleton<WCGCreateBuilding> {
	/// <summary>
	/// Incremented by AddOpSerialize; queued drag tasks compare against it to tell whether they are
	/// stale.
	/// </summary>
	private int _m_iOpSerialize = 0;
	private WCGActorView _m_sCreateView = null;
	private _AWCGCreateBuildingDataObj _m_doBuildingDataObj = null;
	public WCGActorView CreateView {
		get { return _m_sCreateView; }
	}
	public _AWCGCreateBuildingDataObj buildingData {
		get { return _m_doBuildingDataObj; }
	}
	private WCGBattleTeam _m_sTeam = null;
	private Vector2 _m_vScreenPos = default(Vector2);
	public Vector2 screenPos {
		get { return _m_vScreenPos; }
	}
	/// <summary>
	/// The last integer cell hit, used to skip recomputing when the cell has not changed.
	/// </summary>
	private DLMapPos _m_vHitPos = new DLMapPos();
	private DLMapPos _m_vCreatePoint = null;
	public int OpSerialize {
		get { return _m_iOpSerialize; }
	}

	public void SelectActorBuilding(WCGActorLevel _actorLevel, WCGBattleTeam _team) {
		_setSelectBuilding(new WCGCreateActorBuildingDataObj(_actorLevel), _team);
	}
	public void SelectBuilding(WCGActorLevel _buildingLevel, WCGBattleTeam _team) {
		_setSelectBuilding(new WCGCreateBuildingDataObj(_buildingLevel), _team);
	}

	public void SelectHeroBuilding(WCGActorHeroMgr.WCGActorHeroInfo _heroInfo, WCGBattleTeam _team) {
		_setSelectBuilding(new WCGCreateHeroBuildingDataObj(_heroInfo), _team);
	}

	protected void _setSelectBuilding(_AWCGCreateBuildingDataObj _building, WCGBattleTeam _team) {
		_m_doBuildingDataObj = _building;
		_m_sTeam = _team;

		// An existing preview view is reused and re-initialised for the new building rather than
		// popped from the cache again.
		if (_m_sCreateView == null) {
			_m_sCreateView = _m_sTeam.BattleMgr.actorCacheMgr.popItem(_building.buildingRef, _building.buildingLevel);
		}
		_m_sCreateView.setGround(false);
		_m_sCreateView.Init(_building.buildingRef, _building.buildingLevel);
		_m_sCreateView.setAlpha(0.5f);

		WCGGGUIWndBlood.instance.createBuildingOpBar.showWnd();
		WCGGGUIWndBlood.instance.createBuildingOpBar.setTextContent(_building.buildingLevel.produce_cost);
		_m_vScreenPos = new Vector2(Screen.width / 2f, Screen.height / 2f);
		// Resetting the last hit cell to (-100, -100) makes the next refresh treat the centre as a
		// new cell. The preview is then placed even if it lands on the previously hit cell.
		_m_vHitPos.set(-100, -100);
		refreshCreatePos(_m_vScreenPos, 4);
		// Both the camera's drag serial and this one are bumped, so any pan task still scheduled
		// from an earlier drag stops.
		WCGSingleton<WCGBattleCameraControl>.instance.addDragOpSerialize();
		AddOpSerialize();
		
		WCGBuildingAreaTipMgr.instance.InitAreaTips(_m_doBuildingDataObj.buildingRef.length, _m_doBuildingDataObj.buildingRef.width, _m_sCreateView);
		RefreshBuilding();
	}

	/// <summary>
	/// Returns null when the projected point falls in the same integer cell as the previous call,
	/// which refreshCreatePos treats as nothing to move.
	/// </summary>
	private DLMapPos calcInitScreenPos(Vector2 _screenPos, int _searchDis) {
		Vector3 worldPosition = GetPos(_screenPos);
		int buildingX = DLCommon.toInt(worldPosition.x);
		int buildingZ = DLCommon.toInt(worldPosition.z);

		if (_m_vHitPos.equals(buildingX, buildingZ)) {
			return null;
		}

		_m_vHitPos.set(buildingX, buildingZ);

		DLMapPos empty_p = WCGSingleton<WCGBattleMapExpandFieldDealer>.instance.tryGetBuildAbleExpandEmptyPoint(_m_sTeam.BattleMgr.Map, buildingX, buildingZ,
		                                                                                                        _m_doBuildingDataObj.buildingRef, _m_sTeam.GroupObj.id, _searchDis);
		if (empty_p != null) {
			return empty_p;
		}

		return new DLMapPos(buildingX, buildingZ);
	}

	public void StartDragBuilding() {
		AddOpSerialize();
		// The task keeps the serial current after this bump, so the next AddOpSerialize makes it
		// stop.
		GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(new InertiaDragBuildingTask(_m_iOpSerialize));
	}

	public void EndDragBuilding() {
		AddOpSerialize();
	}

	public void AddOpSerialize() {
		_m_iOpSerialize++;
	}

	public void RefreshBuilding() {
		if (_m_sCreateView == null || _m_vCreatePoint == null) {
			return;
		}

		_m_sCreateView.setPosition(_m_vCreatePoint);		
		if (WCGGGUIWndBlood.instance.createBuildingOpBar != null) {
			WCGGGUIWndBlood.instance.createBuildingOpBar.ShowBuildingOpBar(_m_sTeam, _m_vCreatePoint, _m_doBuildingDataObj, _m_sCreateView);
		}

		WCGActorRefObj _actor = _m_doBuildingDataObj.buildingRef;
		// The map's point height is divided by 100 to give the area-tip height.
		WCGBuildingAreaTipMgr.instance.changeAreaTips(_actor, _m_vCreatePoint, _m_sTeam.BattleMgr.Map.getPointHeight(_m_vCreatePoint) / 100.0f);
	}

	/// <summary>
	/// Projects the ray's start point along the camera's forward direction onto the plane y = 0,
	/// since subtracting (y / forward.y) × forward zeroes y. For example, a start height of 10 with
	/// forward.y of -0.5 steps 20 units along forward and lands at y 0.
	/// </summary>
	private Vector3 GetPos(Vector2 _screenPos) {
		Ray _ray = WCGCameraController.instance.controlCamera.ScreenPointToRay (_screenPos);
		Vector3 _normalize = WCGCameraController.instance.controlCamera.transform.forward.normalized;
		Vector3 _groundpoint = _ray.GetPoint (0);
		return _groundpoint - _groundpoint.y / _normalize.y * _normalize;
	}

	private float _m_tempValue = 0;
	/// <summary>
	/// Clamps the position to within 30% of the screen size from the centre on each axis. On a
	/// 1000-pixel-wide screen, x is kept between 200 and 800.
	/// </summary>
	public void chgScreenPos(Vector2 _screenPos, int _searchDis) {
		_m_vScreenPos = _screenPos;
		_m_tempValue = _m_vScreenPos.x - Screen.width / 2f;
		if (_m_tempValue > Screen.width * 3f / 10f) {
			_m_vScreenPos.x = Screen.width / 2f + Screen.width * 3f / 10f;
		} else if (_m_tempValue < -Screen.width * 3f / 10f) {
			_m_vScreenPos.x = Screen.width / 2f - Screen.width * 3f / 10f;
		}
		_m_tempValue = _m_vScreenPos.y - Screen.height / 2f;
		if (_m_tempValue > Screen.height * 3f / 10f) {
			_m_vScreenPos.y = Screen.height / 2f + Screen.height * 3f / 10f;
		} else if (_m_tempValue < -Screen.height * 3f / 10f) {
			_m_vScreenPos.y = Screen.height / 2f - Screen.height * 3f / 10f;
		}
		refreshCreatePos(_m_vScreenPos, _searchDis);
	}

	public void refreshCreatePos(Vector2 _screenPos, int _searchDis) {
		_m_vScreenPos = _screenPos;
		DLMapPos _pos = calcInitScreenPos(_screenPos, _searchDis);
		if (_pos == null) {
			return;
		}
		_m_vCreatePoint = _pos;
		RefreshBuilding();
	}

	public void MoveScreenPosToByCamera(Vector2 _screenPos) {
		// An unchanged position moves nothing. Otherwise the camera moves by the world-space
		// difference between the two projected ground points.
		if (_m_vScreenPos.x == _screenPos.x && _m_vScreenPos.y == _screenPos.y) {
			return;
		}
		WCGSingleton<WCGBattleCameraControl>.instance.MoveDelta(GetPos(_screenPos) - GetPos(_m_vScreenPos));
	}

	public void clearSelect() {
		// _m_vCreatePoint is left as it was, and the team reference is kept.
		AddOpSerialize();
		if (WCGGGUIWndBlood.instance.createBuildingOpBar != null) {
			WCGGGUIWndBlood.instance.createBuildingOpBar.hideWnd();
		}
		if( _m_sCreateView != null ) {
			_m_sTeam.BattleMgr.actorCacheMgr.pushBackCacheItem(_m_sCreateView);
			_m_sCreateView = null;
		}
		
		_m_doBuildingDataObj = null;
		WCGBuildingAreaTipMgr.instance.clearAllAreaTips();
	}

	public bool ConfirmBuilding() {
		if (_m_doBuildingDataObj == null) {
			return false;
		}
		// Notifies the stage before the data object places the building; returns false when
		// nothing is selected.
		_AWCGGStageBattle.instance.onConfirmBuilding(_m_doBuildingDataObj.buildingRef, _m_doBuildingDataObj.buildingLevel);
		return _m_doBuildingDataObj.ConfirmBuilding(_m_vCreatePoint, _m_sTeam);
	}
}

/// <summary>
/// Pans the camera every frame while the dragged building sits near the screen edge.
/// </summary>
public class InertiaDragBuildingTask : GarvaFen._IALBaseMonoTask {
	private int _m_iSerialize = 0;
	public InertiaDragBuildingTask(int _serialize) {
		_m_iSerialize = _serialize;
	}
	private float _m_tempValue = 0;
	private Vector2 _m_tempMoveCameraPos = default(Vector2);
	public void deal() {
		if (_m_iSerialize != WCGSingleton<WCGCreateBuilding>.instance.OpSerialize) {
			return;
		}
		_m_tempMoveCameraPos = WCGSingleton<WCGCreateBuilding>.instance.screenPos;
		_m_tempValue = WCGSingleton<WCGCreateBuilding>.instance.screenPos.x - Screen.width / 2f;
		// When the stored screen position is at or beyond 30% of the screen size from the centre,
		// the target shifts toward the centre by a third of the screen size per second of unscaled
		// time. For example, a 1000-pixel width at 0.02 s moves about 6.7 pixels.
		if (_m_tempValue >= Screen.width * 3f / 10f) {
			_m_tempMoveCameraPos.x -= Screen.width * Time.unscaledDeltaTime / 3;
		} else if (_m_tempValue <= -Screen.width * 3f / 10f) {
			_m_tempMoveCameraPos.x += Screen.width * Time.unscaledDeltaTime / 3;
		}
		
		_m_tempValue = WCGSingleton<WCGCreateBuilding>.instance.screenPos.y - Screen.height / 2f;
		if (_m_tempValue >= Screen.height * 3f / 10f) {
			_m_tempMoveCameraPos.y -= Screen.height * Time.unscaledDeltaTime / 3;
		} else if (_m_tempValue <= -Screen.height * 3f / 10f) {
			_m_tempMoveCameraPos.y += Screen.height * Time.unscaledDeltaTime / 3;
		}
		
		WCGSingleton<WCGCreateBuilding>.instance.MoveScreenPosToByCamera(_m_tempMoveCameraPos);

		// Re-schedules itself every frame until the serial no longer matches.
		GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(this);
	}
}

/// <summary>
/// Placement data for one selectable building kind. Subclasses supply the building reference,
/// level, model index and height, and carry out the placement in ConfirmBuilding.
/// </summary>
public abstract class _AWCGCreateBuildingDataObj {
	public abstract int height {
		get;
	}
	public abstract WCGModelIndex modelIndex {
		get;
	}
	public abstract WCGActorRefObj buildingRef {
		get;
	}
	public abstract WCGActorLevel buildingLevel {
		get;
	}
	
	public abstract bool ConfirmBuilding(DLMapPos _createVec, WCGBattleTeam _team);
}
