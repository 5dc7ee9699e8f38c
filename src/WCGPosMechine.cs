/// <summary>
/// Models where an actor is on the battle map as a chain of timed states (idle, move, teleport,
/// push, none) run by WCGPositionMechine. EnterState exits the old state, updates map-point
/// occupancy, calls OnEnter on the new state and then moves the actor between AI areas. OnEnter
/// seeds each state's view position, and for move and push its speed, from the state it replaces,
/// so rendering continues from where the previous state ended. CheckState asks the current state
/// for a follow-up, and TickFrame returns the rendered position. toStateInfo and fromStateInfo
/// carry a state through a protocol message, with per-state extra bytes.
/// </summary>
public abstract class PositionState {
	/// <summary>
	/// Logical time span in milliseconds; idle and none states use the begin time as both begin and
	/// end.
	/// </summary>
	protected long _m_lBeginTime;
	protected long _m_lEndTime;
	/// <summary>
	/// Map cell this state occupies; move and push states pass their destination here.
	/// </summary>
	protected DLMapPos _m_vPos;

	/// <summary>
	/// Rendered world position and the position at state entry; both are filled in _onEnter.
	/// </summary>
	protected UnityEngine.Vector3 viewPos;
	protected UnityEngine.Vector3 viewBeginPos;

	protected WCGPositionMechine mechine;
	public abstract EWCGPosState State { get; }
	/// <summary>
	/// Returns the state to switch to at _timeLine, or null to stay in this one.
	/// </summary>
	public abstract PositionState CheckState(long _timeLine);
	public abstract UnityEngine.Vector3 TickFrame(double _timeLine);
	/// <summary>
	/// Decides whether the machine registers the actor on Pos in the map and in the view.
	/// </summary>
	public abstract bool isStateEnterPoint { get; }
	protected abstract void _onEnter(PositionState _exitState);
	protected abstract void _onExit(PositionState _enterState);
	public abstract float GetViewSpeed();
	public abstract UnityEngine.Vector3 GetFinalViewPos();
	public abstract byte[] toByteBuff();
	public abstract void fromByteBuff(byte[] _buff);

	protected PositionState(DLMapPos _pos, long _beginTimeMS, long _endTimeMS) {
		_m_vPos = new DLMapPos(_pos);
		_m_lBeginTime = _beginTimeMS;
		_m_lEndTime = _endTimeMS;
	}

	public long EndTime { get { return _m_lEndTime; } }
	public long BeginTime { get { return _m_lBeginTime; } }
	public DLMapPos Pos { get { return _m_vPos; } }
	/// <summary>
	/// mechine must be assigned before the log call, which reads mechine.actorLogic.
	/// </summary>
	public void OnEnter(WCGPositionMechine _mechine, PositionState _exitState) {
		mechine = _mechine;
		_onEnter(_exitState);
		ActorInfoLog.AddLog(_m_lBeginTime, mechine.actorLogic, ActorInfoLog.LogType.POSITION);
	}
	public void OnExit(PositionState _enterState) {
		_onExit(_enterState);
	}
}

public class IdlePosSate : PositionState {
	public IdlePosSate(DLMapPos _pos, long _beginTimeMS) : base(_pos, _beginTimeMS, _beginTimeMS) { }

	public override EWCGPosState State { get { return EWCGPosState.IDLE; } }
	public override bool isStateEnterPoint { get { return true; } }

	/// <summary>
	/// Idle never ends by itself; only an explicit EnterState replaces it.
	/// </summary>
	public override PositionState CheckState(long _timeLine) {
		return null;
	}

	protected override void _onEnter(PositionState _exitState) {
		// With no previous state the view starts at the cell's world position; otherwise it stays
		// where the previous state's view ended, so the actor does not jump.
		if (_exitState == null) {
			viewPos = viewBeginPos = _m_vPos.ToVector3(_AWCGGStageBattle.instance.BattleMgr.Map);
		} else {
			viewPos = viewBeginPos = _exitState.GetFinalViewPos();
		}
	}

	protected override void _onExit(PositionState _enterState) {

	}

	public override UnityEngine.Vector3 TickFrame(double _timeLine) {
		return viewPos;
	}

	public override float GetViewSpeed() {
		return 0;
	}

	public override UnityEngine.Vector3 GetFinalViewPos() {
		return viewPos;
	}

	public override string ToString() {
		return string.Format("待机位置, 坐标:{0}", _m_vPos);
	}

	public override byte[] toByteBuff() {
		return new byte[0];
	}

	public override void fromByteBuff(byte[] _buff) {
	}
}


public class MovePosState : PositionState {
	private DLMapPos beginPos;
	private DLMapPos endPos;
	private AccDecFade posFade;

	public MovePosState(DLMapPos _beginPos, DLMapPos _endPos, long _beginTimeMS, long _endTimeMS) : base(_endPos, _beginTimeMS, _endTimeMS) {
		beginPos = new DLMapPos(_beginPos);
		endPos = new DLMapPos(_endPos);
	}

	public override EWCGPosState State { get { return EWCGPosState.MOVE; } }
	public override bool isStateEnterPoint { get { return true; } }
	public DLMapPos aaendPos { get { return endPos; } }

	public override PositionState CheckState(long _timeLine) {
		// Once the timeline reaches the end time, the actor becomes idle at the destination, with
		// the current timeline as its begin time.
		if (_timeLine >= _m_lEndTime) {
			return new IdlePosSate(endPos, _timeLine);
		}
		return null;
	}

	protected override void _onEnter(PositionState _exitState) {
		if (_exitState == null) {
			viewPos = viewBeginPos = _m_vPos.ToVector3(_AWCGGStageBattle.instance.BattleMgr.Map);
			// Fade starts at speed 0 over the view distance to the destination, during the state's
			// length plus 100 ms in seconds; begin 1000 and end 1900 give (900 + 100) / 1000 = 1.0
			// s.
			posFade = new AccDecFade(0, 0.05f, DLMapPos.Distance(endPos, viewBeginPos), (_m_lEndTime - _m_lBeginTime + 100) / 1000.0f);
		} else {
			viewPos = viewBeginPos = _exitState.GetFinalViewPos();
			// The previous state's view speed is carried into the fade, so a chained move starts
			// at the speed the earlier one had.
			posFade = new AccDecFade(_exitState.GetViewSpeed(), 0.05f, DLMapPos.Distance(endPos, viewBeginPos), (_m_lEndTime - _m_lBeginTime + 100) / 1000.0f);
		}
	}

	protected override void _onExit(PositionState _enterState) {

	}

	public override UnityEngine.Vector3 TickFrame(double _timeLine) {
		// posFade exists only after _onEnter; before that the entry view position is returned.
		if (posFade == null) {
			return viewBeginPos;
		}

		// Takes the point at fraction curDistancePer of the way from viewBeginPos toward endPos,
		// and keeps it for GetFinalViewPos of the next state.
		viewPos = DLMapPos.Percent(viewBeginPos, endPos, posFade.curDistancePer, _AWCGGStageBattle.instance.BattleMgr.Map);
		return viewPos;
	}


	public override float GetViewSpeed() {
		if (posFade == null) {
			return 0;
		}
		return posFade.curSpeed;
	}

	public override UnityEngine.Vector3 GetFinalViewPos() {
		return DLMapPos.Percent(viewBeginPos, endPos, posFade.curDistancePer, _AWCGGStageBattle.instance.BattleMgr.Map);
	}

	public override string ToString() {
		return string.Format("移动, 起点:{0}, 终点{1}", beginPos, endPos);
	}

	public override byte[] toByteBuff() {
		// Sixteen bytes: begin x, begin z, end x, end z, the same order fromByteBuff reads them.
		var buf = ALBasicProtocolPack.ALProtocolBuf.allocate(2 * 4 + 2 * 4);
		buf.putInt(beginPos.x);
		buf.putInt(beginPos.z);
		buf.putInt(endPos.x);
		buf.putInt(endPos.z);
		return buf.getBuf();
	}

	public override void fromByteBuff(byte[] _buff) {
		var buf = new ALBasicProtocolPack.ALProtocolBuf(_buff);
		// C# evaluates arguments left to right, so the first getInt is x and the second z,
		// matching toByteBuff.
		beginPos = new DLMapPos(buf.getInt(), buf.getInt());
		endPos = new DLMapPos(buf.getInt(), buf.getInt());
	}
}


public class TeleportPosState : PositionState {
	private DLMapPos _m_pPos;
	private UnityEngine.Vector3 _m_vPosVector;
	public TeleportPosState(DLMapPos _pos, long _beginTimeMS, long _endTimeMS) : base(_pos, _beginTimeMS, _endTimeMS) {
		_m_pPos = new DLMapPos(_pos);
		// The world position is computed once at construction, so the battle map must exist when
		// the state is created.
		_m_vPosVector = _pos.ToVector3(_AWCGGStageBattle.instance.BattleMgr.Map);
	}

	public override EWCGPosState State { get { return EWCGPosState.TELEPORT; } }
	public override bool isStateEnterPoint { get { return true; } }

	public override PositionState CheckState(long _timeLine) {
		if (_timeLine >= _m_lEndTime) {
			return new IdlePosSate(_m_pPos, _timeLine);
		} else {
			return null;
		}
	}

	/// <summary>
	/// No view setup: TickFrame and GetFinalViewPos return the precomputed target at once, so the
	/// actor appears there immediately.
	/// </summary>
	protected override void _onEnter(PositionState _exitState) {
	}

	protected override void _onExit(PositionState _enterState) {
	}

	public override UnityEngine.Vector3 TickFrame(double _timeLine) {
		return _m_vPosVector;
	}


	public override float GetViewSpeed() {
		return 0;
	}

	public override UnityEngine.Vector3 GetFinalViewPos() {
		return _m_vPosVector;
	}

	public override string ToString() {
		return string.Format("传送, 终点{0}", _m_pPos);
	}

	public override byte[] toByteBuff() {
		// Eight bytes: x then z.
		var buf = ALBasicProtocolPack.ALProtocolBuf.allocate(2 * 4);
		buf.putInt(_m_pPos.x);
		buf.putInt(_m_pPos.z);
		return buf.getBuf();
	}

	public override void fromByteBuff(byte[] _buff) {
		var buf = new ALBasicProtocolPack.ALProtocolBuf(_buff);
		_m_pPos = new DLMapPos(buf.getInt(), buf.getInt());
	}
}


/// <summary>
/// Same timing, fade and byte layout as MovePosState, but reported as PUSH.
/// </summary>
public class PushPosState : PositionState {
	private DLMapPos beginPos;
	private DLMapPos endPos;
	private AccDecFade posFade;
	public PushPosState(DLMapPos _beginPos, DLMapPos _endPos, long _beginTimeMS, long _endTimeMS) : base(_endPos, _beginTimeMS, _endTimeMS) {
		beginPos = new DLMapPos(_beginPos);
		endPos = new DLMapPos(_endPos);
	}

	public override EWCGPosState State { get { return EWCGPosState.PUSH; } }
	public override bool isStateEnterPoint { get { return true; } }

	public override PositionState CheckState(long _timeLine) {
		if (_timeLine >= _m_lEndTime) {
			return new IdlePosSate(endPos, _timeLine);
		}
		return null;
	}

	protected override void _onEnter(PositionState _exitState) {
		if (_exitState == null) {
			viewPos = viewBeginPos = _m_vPos.ToVector3(_AWCGGStageBattle.instance.BattleMgr.Map);
			posFade = new AccDecFade(0, 0.05f, DLMapPos.Distance(endPos, viewBeginPos), (_m_lEndTime - _m_lBeginTime + 100) / 1000.0f);
		} else {
			viewPos = viewBeginPos = _exitState.GetFinalViewPos();
			posFade = new AccDecFade(_exitState.GetViewSpeed(), 0.05f, DLMapPos.Distance(endPos, viewBeginPos), (_m_lEndTime - _m_lBeginTime + 100) / 1000.0f);
		}
	}

	protected override void _onExit(PositionState _enterState) {

	}

	public override UnityEngine.Vector3 TickFrame(double _timeLine) {
		if (posFade == null) {
			return viewBeginPos;
		}
		viewPos = DLMapPos.Percent(viewBeginPos, endPos, posFade.curDistancePer, _AWCGGStageBattle.instance.BattleMgr.Map);
		return viewPos;
	}


	public override float GetViewSpeed() {
		if (posFade == null) {
			return 0;
		}
		return posFade.curSpeed;
	}

	public override UnityEngine.Vector3 GetFinalViewPos() {
		return DLMapPos.Percent(viewBeginPos, endPos, posFade.curDistancePer, _AWCGGStageBattle.instance.BattleMgr.Map);
	}

	public override string ToString() {
		return string.Format("推, 起点:{0}, 终点{1}", beginPos, endPos);
	}

	public override byte[] toByteBuff() {
		var buf = ALBasicProtocolPack.ALProtocolBuf.allocate(2 * 4 + 2 * 4);
		buf.putInt(beginPos.x);
		buf.putInt(beginPos.z);
		buf.putInt(endPos.x);
		buf.putInt(endPos.z);
		return buf.getBuf();
	}

	public override void fromByteBuff(byte[] _buff) {
		var buf = new ALBasicProtocolPack.ALProtocolBuf(_buff);
		beginPos = new DLMapPos(buf.getInt(), buf.getInt());
		endPos = new DLMapPos(buf.getInt(), buf.getInt());
	}
}


public class NonePosSate : PositionState {
	public NonePosSate(DLMapPos _pos, long _beginTimeMS) : base(_pos, _beginTimeMS, _beginTimeMS) { }

	public override EWCGPosState State { get { return EWCGPosState.NONE; } }
	/// <summary>
	/// Not an enter point, so entering it releases the previous map point and view cell, and the
	/// machine joins no AI area for it.
	/// </summary>
	public override bool isStateEnterPoint { get { return false; } }

	public override PositionState CheckState(long _timeLine) {
		return null;
	}

	protected override void _onEnter(PositionState _exitState) {
		if (_exitState == null) {
			viewPos = viewBeginPos = _m_vPos.ToVector3(_AWCGGStageBattle.instance.BattleMgr.Map);
		} else {
			viewPos = viewBeginPos = _exitState.GetFinalViewPos();
		}
	}

	protected override void _onExit(PositionState _enterState) {

	}

	public override UnityEngine.Vector3 TickFrame(double _timeLine) {
		return viewPos;
	}

	public override float GetViewSpeed() {
		return 0;
	}

	public override UnityEngine.Vector3 GetFinalViewPos() {
		return viewPos;
	}

	public override string ToString() {
		return string.Format("无效位置, 坐标:{0}", _m_vPos);
	}

	public override byte[] toByteBuff() {
		return new byte[0];
	}

	public override void fromByteBuff(byte[] _buff) {
	}
}



public class WCGPositionMechine {
	public PositionState curState;
	public WCGActorLogic actorLogic;
	/// <summary>
	/// AI area the actor is listed in; null until first placement and again after discard.
	/// </summary>
	private WCGBattleAreaMgr.WCGBattleAreaInfo _m_aiAreaInfo;

	/// <summary>
	/// Cell of the last EnterPointView call, and whether it is still active, so doRefreshView can
	/// leave exactly that cell before entering another.
	/// </summary>
	private int _m_iCurViewPosX;
	private int _m_iCurViewPosZ;
	private bool _m_bIsViewEnable;
	/// <summary>
	/// Set by refreshPosView; doRefreshView does nothing unless it is set, and clears it on each
	/// run.
	/// </summary>
	private bool _m_bNeedRefresh;

	public WCGPositionMechine(WCGActorLogic _actorLogic) {
		actorLogic = _actorLogic;
		_m_aiAreaInfo = null;

		_m_iCurViewPosX = 0;
		_m_iCurViewPosZ = 0;
		_m_bIsViewEnable = false;
		_m_bNeedRefresh = false;
	}

	public void doRefreshView() {
		if (_m_bNeedRefresh == false) {
			return;
		}
		_m_bNeedRefresh = false;
		if (curState == null) {
			if (_m_bIsViewEnable) {
				actorLogic.BelongTeam.BattleMgr.Map.LeavePointView(_m_iCurViewPosX, _m_iCurViewPosZ, actorLogic);
				_m_bIsViewEnable = false;
			}
		} else {
			// The view is registered only when the state occupies a point and the actor's team
			// shares view with the local team; otherwise any existing registration is removed.
			if (curState.isStateEnterPoint && WCGBattleCommon.IsShareView(actorLogic.BelongTeam.BattleMgr.SelfTeam, actorLogic.BelongTeam)) {
				var _x = curState.Pos.x;
				var _z = curState.Pos.z;
				// Already registered at this cell, so no leave and re-enter is needed.
				if (_m_bIsViewEnable && _m_iCurViewPosX == _x && _m_iCurViewPosZ == _z) {
					return;
				}
				if (_m_bIsViewEnable) {
					actorLogic.BelongTeam.BattleMgr.Map.LeavePointView(_m_iCurViewPosX, _m_iCurViewPosZ, actorLogic);
					_m_bIsViewEnable = false;
				}
				actorLogic.BelongTeam.BattleMgr.Map.EnterPointView(_x, _z, actorLogic);
				_m_iCurViewPosX = _x;
				_m_iCurViewPosZ = _z;
				_m_bIsViewEnable = true;
			} else {
				if (_m_bIsViewEnable) {
					actorLogic.BelongTeam.BattleMgr.Map.LeavePointView(_m_iCurViewPosX, _m_iCurViewPosZ, actorLogic);
					_m_bIsViewEnable = false;
				}
			}
		}
	}

	public void refreshPosView() {
		// Once battle has started the refresh is queued with the battle manager; before that it
		// runs immediately.
		if (actorLogic.BelongTeam.BattleMgr.isBattleStart) {
			_m_bNeedRefresh = true;
			actorLogic.BelongTeam.BattleMgr.addNeedRefreshViewActor(actorLogic);
		} else {
			_m_bNeedRefresh = true;
			doRefreshView();
		}
	}

	public void EnterState(PositionState _state) {
		var _oldState = curState;
		// Idle after idle is ignored, so the current idle state keeps its begin time and map
		// entry.
		if (_oldState is IdlePosSate && _state is IdlePosSate) {
			return;
		}
		if (_oldState != null) {
			_oldState.OnExit(_state);
		}

		curState = _state;
		if (curState != null) {

			// Occupancy follows the enter-point flag: moving between occupied cells leaves the old
			// point and enters the new one.
			if (curState.isStateEnterPoint) {
				if (_oldState != null && _oldState.isStateEnterPoint) {
					if (_oldState.Pos.x != curState.Pos.x || _oldState.Pos.z != curState.Pos.z) {
						actorLogic.BelongTeam.BattleMgr.Map.LeavePoint(_oldState.Pos, actorLogic);
						actorLogic.BelongTeam.BattleMgr.Map.EnterPoint(curState.Pos, actorLogic);
					} else if (actorLogic.BelongTeam.BattleMgr.Map.GetPointInfo(curState.Pos).getActor(actorLogic.ActorRef.move_type) != actorLogic) {
						actorLogic.BelongTeam.BattleMgr.Map.EnterPoint(curState.Pos, actorLogic);
					}
				} else {
					actorLogic.BelongTeam.BattleMgr.Map.EnterPoint(curState.Pos, actorLogic);
				}
			} else if (_oldState != null && _oldState.isStateEnterPoint) {
				actorLogic.BelongTeam.BattleMgr.Map.LeavePoint(_oldState.Pos, actorLogic);
			}
			// OnEnter runs after occupancy is updated and receives the old state so the view
			// continues from it.
			curState.OnEnter(this, _oldState);
			DLMapPos _pos = curState.Pos;
			var _areaMgr = actorLogic.BelongTeam.BattleMgr.areaMgr;
			// Area coordinates come from map coordinates; membership changes only when either area
			// coordinate differs from the stored area.
			int _areaX = _areaMgr.calAreaPos(_pos.x);
			int _areaZ = _areaMgr.calAreaPos(_pos.z);
			if (_m_aiAreaInfo == null || _areaX != _m_aiAreaInfo.areaX || _areaZ != _m_aiAreaInfo.areaZ) {
				if (_m_aiAreaInfo != null) {
					_m_aiAreaInfo.rmvActor(actorLogic);
				}
				// In a NONE state no new area is joined.
				if (curState.State != EWCGPosState.NONE) {
					_m_aiAreaInfo = _areaMgr.getAreaInfo(_areaX, _areaZ);
					if (_m_aiAreaInfo != null) {
						_m_aiAreaInfo.addActor(actorLogic);
					}
				}
			}
		}
	}

	/// <summary>
	/// Transitions at most once per call; a state that expires further in the same call waits for
	/// the next.
	/// </summary>
	public void CheckState(long _timeline) {
		if (curState == null) {
			return;
		}
		PositionState _state = curState.CheckState(_timeline);
		if (_state != null) {
			EnterState(_state);
		}
	}

	public UnityEngine.Vector3 TickFrame(double _time) {
		if (curState != null) {
			return curState.TickFrame(_time);
		}
		// With no state the rendered position is the origin.
		return UnityEngine.Vector3.zero;
	}

	public void discard() {
		// Switching to NONE at the current cell releases the map point and view cell before the
		// area membership is dropped.
		EnterState(new NonePosSate(curState.Pos, 0));
		if (_m_aiAreaInfo != null) {
			_m_aiAreaInfo.rmvActor(actorLogic);
		}
		_m_aiAreaInfo = null;
	}

	public ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_ActorPosStateInfo toStateInfo() {
		var _stateInfo = new ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_ActorPosStateInfo();
		_stateInfo.setState((int)curState.State);
		_stateInfo.setPosBeginTimeMS(curState.BeginTime);
		_stateInfo.setPosEndTimeMS(curState.EndTime);
		_stateInfo.setPos(WCGBattleCommon.toMapPos(curState.Pos));
		// Extra bytes are the state's own layout: empty for idle and none, two ints for teleport,
		// four for move and push.
		_stateInfo.setStateOtherInfo(curState.toByteBuff());
		return _stateInfo;
	}

	public void initProtocolArea(WCGBattleAreaMgr.WCGBattleAreaInfo _areaInfo) {
		// Stores the area without calling addActor on it.
		_m_aiAreaInfo = _areaInfo;
	}

	/// <summary>
	/// Rebuilds the state without EnterState: move and push are built with the same cell as begin
	/// and end, then fromByteBuff overwrites both from the extra bytes. The map point is entered
	/// directly, and OnEnter gets null, so the view starts at the cell's world position with speed
	/// 0.
	/// </summary>
	public void fromStateInfo(ZALSALIO.p010_BattleOp.ZALSALIO_010_002_Iner_ActorPosStateInfo _info) {
		EWCGPosState _posSate = (EWCGPosState)_info.getState();
		DLMapPos _pos = new DLMapPos(_info.getPos().getX(), _info.getPos().getZ());
		switch (_posSate) {
			case EWCGPosState.NONE:
				curState = new NonePosSate(_pos, _info.getPosBeginTimeMS());
				break;
			case EWCGPosState.IDLE:
				curState = new IdlePosSate(_pos, _info.getPosBeginTimeMS());
				break;
			case EWCGPosState.MOVE:
				curState = new MovePosState(_pos, _pos, _info.getPosBeginTimeMS(), _info.getPosEndTimeMS());
				break;
			case EWCGPosState.TELEPORT:
				curState = new TeleportPosState(_pos, _info.getPosBeginTimeMS(), _info.getPosEndTimeMS());
				break;
			case EWCGPosState.PUSH:
				curState = new PushPosState(_pos, _pos, _info.getPosBeginTimeMS(), _info.getPosEndTimeMS());
				break;
		}
		curState.fromByteBuff(_info.getStateOtherInfo());
		if (curState.isStateEnterPoint) {
			actorLogic.BelongTeam.BattleMgr.Map.EnterPoint(curState.Pos, actorLogic);
		}
		curState.OnEnter(this, null);
	}
}
