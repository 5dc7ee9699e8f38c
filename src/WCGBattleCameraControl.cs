/*
 * Drives the battle camera's pan offset and zoom from touch input, and registers itself with the
 * camera controller as an extra controller that reports the clamped offset. Init stores the zoom
 * limits and starts a per-frame monitor, and setCameraMapInfo sets the start focus and the allowed
 * x/z rectangle. A drag runs RecordBegin, then ChangeMousePos for each move, then onDragEnd, which
 * may launch an inertia task that glides and then eases back into the rectangle. Every move
 * changes the raw offset, recomputes the clamped one and raises a flag that the monitor turns into
 * one stage and fog refresh per frame. Serial counters let Init, Clear and addDragOpSerialize
 * cancel pending tasks.
 */
using GarvaFen;
public class WCGBattleCameraControl : WCGSingleton<WCGBattleCameraControl>, GarvaFen._IALCameraExtraController
{
	/// <summary>
	/// One drag sample: the frame's ground-plane movement, plus the unscaled time and frame
	/// duration when it was taken, read by _calculateDragSpeed.
	/// </summary>
	public class WCGBattleControlDragInfo
	{
		public UnityEngine.Vector3 dragDis;
		public float opTimeTick;
		public float dragTime;

		public WCGBattleControlDragInfo()
		{
			this.dragDis = UnityEngine.Vector3.zero;
			this.opTimeTick = 0f;
			this.dragTime = 0f;
		}
		public void setValue(UnityEngine.Vector3 _dragDis)
		{
			this.dragDis = _dragDis;
			this.opTimeTick = UnityEngine.Time.unscaledTime;
			this.dragTime = UnityEngine.Time.unscaledDeltaTime;
		}
		public void setValue(WCGBattleCameraControl.WCGBattleControlDragInfo _info)
		{
			this.dragDis = _info.dragDis;
			this.opTimeTick = _info.opTimeTick;
			this.dragTime = _info.dragTime;
		}
	}

	/// <summary>
	/// Calls frameCheck and re-queues itself for the next frame; it stops for good once Init or
	/// Clear moves opSerialize past the value it was created with.
	/// </summary>
	protected class WCGBattleCameraFrameMonitorTask : GarvaFen._IALBaseMonoTask
	{
		private int _m_iOpSerialize;

		public WCGBattleCameraFrameMonitorTask(int _opSerialize)
		{
			this._m_iOpSerialize = _opSerialize;
		}

		public void deal()
		{
			///camera op serialize err
			if (this._m_iOpSerialize != WCGSingleton<WCGBattleCameraControl>.instance.opSerialize)
			{
				return;
			}

			WCGSingleton<WCGBattleCameraControl>.instance.frameCheck();

			GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(this);
		}
	}

	/// <summary>
	/// Inertia after a drag release: decelerates uniformly from the release speed to zero over 0.8
	/// s of unscaled time, then animates the offset back into the allowed rectangle if it lies
	/// outside. A newer drag serial stops it on its next frame.
	/// </summary>
	protected class WCGBattleCameraDragDurationTask : GarvaFen._IALBaseMonoTask
	{
		private static float _g_fTotalTime = 0.8f;

		private long _m_lDragSerialize;
		private float _m_fAccSpeed;
		private float _m_fSrcSpeed;
		private UnityEngine.Vector3 _m_vNormalizeSpeed;
		private float _m_fProcessTime;
		private float _m_fPreDeltaDis;
		private float _m_fDeltaDis;
		private ALRealTimeFloatFadeController[] _m_arrAutoBackController;

		public WCGBattleCameraDragDurationTask(long _dragOperation, float _speedValue, UnityEngine.Vector3 _speedDic)
		{
			this._m_lDragSerialize = _dragOperation;
			this._m_fSrcSpeed = _speedValue;
			this._m_vNormalizeSpeed = _speedDic;
			// Deceleration is chosen so the speed reaches zero at exactly 0.8 s, and the glide
			// then covers speed × 0.4; for example, 10 units/s gives 4 units.
			this._m_fAccSpeed = this._m_fSrcSpeed / _g_fTotalTime;
			this._m_fProcessTime = 0f;
			this._m_fPreDeltaDis = 0f;
			this._m_fDeltaDis = 0f;
			this._m_arrAutoBackController = null;
		}

		public void deal()
		{
			if (this._m_lDragSerialize != WCGSingleton<WCGBattleCameraControl>.instance.dragOpSerialize)
			{
				return;
			}

			this._m_fProcessTime += UnityEngine.Time.unscaledDeltaTime;
			if (this._m_fProcessTime <= _g_fTotalTime && this._m_fAccSpeed > 0f)
			{
				// Distance travelled so far is s = v·t − ½·a·t², and only the change since last
				// frame is applied, so the frame rate does not alter the total. E.g. v = 10, a =
				// 12.5, t = 0.4 gives s = 4 − 1 = 3.
				this._m_fDeltaDis = this._m_fSrcSpeed * this._m_fProcessTime - 0.5f * this._m_fAccSpeed * this._m_fProcessTime * this._m_fProcessTime;
				WCGSingleton<WCGBattleCameraControl>.instance.MoveDelta((this._m_fDeltaDis - this._m_fPreDeltaDis) * this._m_vNormalizeSpeed);

				this._m_fPreDeltaDis = this._m_fDeltaDis;
			}
			else
			{
				// Fade controllers are built once, when the glide ends; judgeArea returns null
				// while the raw offset is inside the rectangle, which ends the task without
				// re-queuing.
				if (null == this._m_arrAutoBackController)
				{
					this._m_arrAutoBackController = WCGSingleton<WCGBattleCameraControl>.instance.judgeArea();

					if (null == this._m_arrAutoBackController)
					{
						return;
					}
				}

				WCGSingleton<WCGBattleCameraControl>.instance.setPos(this._m_arrAutoBackController[0].curValue, this._m_arrAutoBackController[1].curValue);
				// The task ends when the x controller reports done; judgeArea gives both
				// controllers the same duration.
				if (this._m_arrAutoBackController[0].isDone)
				{
					return;
				}
			}

			GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(this);
		}
	}

	/// <summary>
	/// Moves the view linearly over one second of unscaled time, from the ground point at screen
	/// centre to a target. It then queues a task that sends the tutorial message for a finished
	/// focus move.
	/// </summary>
	protected class WCGBattleCameraDragSmoothDurationTask : GarvaFen._IALBaseMonoTask
	{
		private UnityEngine.Vector3 _m_vTargetVector;
		
		private float _m_fProcessTime;

		private UnityEngine.Vector3 _m_vCenterPos;

		public WCGBattleCameraDragSmoothDurationTask(UnityEngine.Vector3 _tergetVector, UnityEngine.Vector3 _centerPos)
		{
			this._m_vTargetVector = _tergetVector;
			this._m_vCenterPos = _centerPos;
		}

		public void deal()
		{
			this._m_fProcessTime += UnityEngine.Time.unscaledDeltaTime;
			if (this._m_fProcessTime < 1f)
			{
				// For example, at t = 0.25 the view is centred a quarter of the way from the start
				// centre to the target.
				WCGSingleton<WCGBattleCameraControl>.instance.setViewWorld(_m_vCenterPos +  (this._m_vTargetVector - this._m_vCenterPos)* this._m_fProcessTime);
				GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(this);
				return;
			}

			// 镜头参考目标移动交互机制完成
			GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new GarvaFen.ALCommonActionMonoTask(() =>
			{
				WinMsg.SendMsg(WinMsgType.CONTROL_TUROTIAL_SETP, EWCGTutorialTriggerType.MOVE_FOCUS_DONE);
			}));
		}
	}

	private static float _g_fAutoBackTotalTime = 0.5f;
	private static float _g_fDragCalTime = 0.2f;
	/// <summary>
	/// While this is zero, _calculateRealPos clamps hard to the rectangle edges rather than
	/// allowing a damped overshoot.
	/// </summary>
	private static float _g_fMaxDragDis = 0f;
	/// <summary>
	/// Cap on release speed before zoom scaling; onDragEnd divides it by the camera's
	/// inverseProportion.
	/// </summary>
	private static float _g_fMaxVelocitySpeex = 120f;

	/// <summary>
	/// _m_vSrcPosDelta is the raw offset driven by input; _m_vRealPosDelta is that offset after
	/// clamping to _m_rEnableRect, and the origin getters report it.
	/// </summary>
	private UnityEngine.Vector3 _m_vSrcPosDelta;
	private UnityEngine.Vector3 _m_vRealPosDelta;

	public WCGBattleCameraControl()
	{
		this._m_lDragSerialize = 1;
		// Screen centre in pixels, which getCenterPos uses to find the ground point in the middle
		// of the view.
		this._m_vCenter = new UnityEngine.Vector2(UnityEngine.Screen.width / 2f, UnityEngine.Screen.height / 2f);
		this._m_lPreDragInfo = new WCGBattleCameraControl.WCGBattleControlDragInfo();
		this._m_lDragInfo = new WCGBattleCameraControl.WCGBattleControlDragInfo();
		this._m_dOnDrag = null;
		this._m_rEnableRect = UnityEngine.Rect.zero;
		this._m_iOpSerialize = 1;
		this._m_bNeedRefreshCameraPos = false;
	}


	// 可操作范围
	private int minSize;
	private int maxSize;

	/// <summary>
	/// Serial of the press that RecordBegin saw; ChangeMousePos ignores moves that carry any other
	/// serial.
	/// </summary>
	private int _m_iPressOpSerialize;
	private UnityEngine.Vector3 beginPos;
	private UnityEngine.Vector3 realDeltaPos;
	private UnityEngine.Vector3 curPos;
	private UnityEngine.Ray curRay;
	private UnityEngine.Vector3 delta;
	private float curDistance;
	private UnityEngine.Vector2 _m_vCenter;
	/// <summary>
	/// Allowed area for the offset: the rect's x holds world x and its y holds world z, as set by
	/// setCameraMapInfo.
	/// </summary>
	private UnityEngine.Rect _m_rEnableRect;
	private long _m_lDragSerialize;
	private float _m_fTmpDelta;
	private float _m_fVelocitysummation;
	private WCGBattleCameraControl.WCGBattleControlDragInfo _m_lPreDragInfo;
	private WCGBattleCameraControl.WCGBattleControlDragInfo _m_lDragInfo;
	private System.Action _m_dOnDrag;
	private int _m_iOpSerialize;
	private bool _m_bNeedRefreshCameraPos;
	private UnityEngine.Vector3 _m_vTempReturnValue;


	public long opSerialize
	{
		get
		{
			return this._m_iOpSerialize;
		}
	}

	public long dragOpSerialize
	{
		get
		{
			return this._m_lDragSerialize;
		}
	}

	public bool enable
	{
		get
		{
			return true;
		}
	}

	public System.Action onDrag
	{
		get
		{
			return this._m_dOnDrag;
		}
		set
		{
			this._m_dOnDrag = value;
		}
	}

	public UnityEngine.Vector3 getExtraFocusPosition()
	{
		return UnityEngine.Vector3.zero;
	}

	/// <summary>
	/// Both origin getters report the clamped offset, while the other two interface getters return
	/// zero.
	/// </summary>
	public UnityEngine.Vector3 getExtraOriginFocusPosition()
	{
		return this._m_vRealPosDelta;
	}

	public UnityEngine.Vector3 getExtraOriginPosition()
	{
		return this._m_vRealPosDelta;
	}

	public UnityEngine.Vector3 getExtraPosition()
	{
		return UnityEngine.Vector3.zero;
	}

	/// <summary>
	/// Bumping this serial makes any running drag inertia task stop on its next frame.
	/// </summary>
	public void addDragOpSerialize()
	{
		this._m_lDragSerialize++;
	}
	public void Init(int _minSize, int _maxSize)
	{
        minSize = _minSize;
        maxSize = _maxSize;
        this._m_vSrcPosDelta = UnityEngine.Vector3.zero;
		this._m_vRealPosDelta = UnityEngine.Vector3.zero;

		// The new serial stops the monitor started by an earlier Init, so only the newest one
		// keeps re-queuing.
		this._m_iOpSerialize++;
		GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(new WCGBattleCameraControl.WCGBattleCameraFrameMonitorTask(this._m_iOpSerialize));

		WCGCameraController.instance.regExtraController(this);
	}

	public void setCameraMapInfo(UnityEngine.Vector3 _focusInitPos, WCGMapRefObj _mapRef)
	{
		this._m_vSrcPosDelta = _focusInitPos;
		this._m_vRealPosDelta = _focusInitPos;

		// The corners may arrive in any order, and min/max normalise them. The focus is stored
		// unclamped, and clamping applies on the next setPos or move.
		this._m_rEnableRect.xMin = UnityEngine.Mathf.Min(_mapRef.pos_a.x, _mapRef.pos_b.x);
		this._m_rEnableRect.xMax = UnityEngine.Mathf.Max(_mapRef.pos_a.x, _mapRef.pos_b.x);
		this._m_rEnableRect.yMin = UnityEngine.Mathf.Min(_mapRef.pos_a.z, _mapRef.pos_b.z);
		this._m_rEnableRect.yMax = UnityEngine.Mathf.Max(_mapRef.pos_a.z, _mapRef.pos_b.z);

		this._m_bNeedRefreshCameraPos = true;
	}

	public void Clear()
	{
		this._m_vSrcPosDelta = UnityEngine.Vector3.zero;
		this._m_vRealPosDelta = UnityEngine.Vector3.zero;

		// Stops the frame monitor; unlike Init, this does not start a new one.
		this._m_iOpSerialize++;

		WCGCameraController.instance.unregExtraController(this);

		this._m_dOnDrag = null;
	}

	public void frameCheck()
	{
		// Collapses any number of moves within one frame into a single stage and fog refresh.
		if (this._m_bNeedRefreshCameraPos)
		{
			_AWCGGStageBattle.instance.onCameraPosChg();
			WCGCameraController.instance.refreshFogOffset();
			this._m_bNeedRefreshCameraPos = false;
		}
	}

	public void setPos(UnityEngine.Vector3 _pos)
	{
		this._m_vSrcPosDelta = _pos;

		this._calculateRealPos();

		this._m_bNeedRefreshCameraPos = true;
	}

	public void setPos(float _x, float _z)
	{
		this._m_vSrcPosDelta = new UnityEngine.Vector3(_x, 0f, _z);

		this._calculateRealPos();

		this._m_bNeedRefreshCameraPos = true;
	}

	public UnityEngine.Vector3 MoveDelta(UnityEngine.Vector3 _delta)
	{
		// The delta is subtracted, so the offset moves against the finger. The return value is
		// realPos − srcPos, the amount removed by clamping, which is zero while the offset is
		// inside the rectangle.
		this._m_vSrcPosDelta -= _delta;

		this._m_vTempReturnValue =  this._calculateRealPos();

		this._m_bNeedRefreshCameraPos = true;

		return this._m_vTempReturnValue;
	}

	/// <summary>
	/// Clamps x and z of the raw offset to the rectangle independently and returns the real offset
	/// minus the raw one. With a positive max drag distance M, an overshoot d becomes M·(1 − 1/(d/M
	/// + 1)), which stays below M: M = 2 with d = 2 gives 1, and d = 6 gives 1.5.
	/// </summary>
	protected UnityEngine.Vector3 _calculateRealPos()
	{
		this._m_fTmpDelta = 0f;
		if (this._m_vSrcPosDelta.x < this._m_rEnableRect.xMin)
		{
			if (_g_fMaxDragDis > 0f)
			{
				this._m_fTmpDelta = _g_fMaxDragDis * (1f - 1f / ((this._m_rEnableRect.xMin - this._m_vSrcPosDelta.x) / _g_fMaxDragDis + 1f));
				this._m_vRealPosDelta.x = this._m_rEnableRect.xMin - this._m_fTmpDelta;
			}
			else
			{
				this._m_vRealPosDelta.x = this._m_rEnableRect.xMin;
			}
		}
		else if (this._m_vSrcPosDelta.x > this._m_rEnableRect.xMax)
		{
			if (_g_fMaxDragDis > 0f)
			{
				this._m_fTmpDelta = _g_fMaxDragDis * (1f - 1f / ((this._m_vSrcPosDelta.x - this._m_rEnableRect.xMax) / _g_fMaxDragDis + 1f));
				this._m_vRealPosDelta.x = this._m_rEnableRect.xMax + this._m_fTmpDelta;
			}
			else
			{
				this._m_vRealPosDelta.x = this._m_rEnableRect.xMax;
			}
		}
		else
		{
			this._m_vRealPosDelta.x = this._m_vSrcPosDelta.x;
		}

		if (this._m_vSrcPosDelta.z < this._m_rEnableRect.yMin)
		{
			if (_g_fMaxDragDis > 0f)
			{
				this._m_fTmpDelta = _g_fMaxDragDis * (1f - 1f / ((this._m_rEnableRect.yMin - this._m_vSrcPosDelta.z) / _g_fMaxDragDis + 1f));
				this._m_vRealPosDelta.z = this._m_rEnableRect.yMin - this._m_fTmpDelta;
			}
			else
			{
				this._m_vRealPosDelta.z = this._m_rEnableRect.yMin;
			}
		}
		else if (this._m_vSrcPosDelta.z > this._m_rEnableRect.yMax)
		{
			if (_g_fMaxDragDis > 0f)
			{
				this._m_fTmpDelta = _g_fMaxDragDis * (1f - 1f / ((this._m_vSrcPosDelta.z - this._m_rEnableRect.yMax) / _g_fMaxDragDis + 1f));
				this._m_vRealPosDelta.z = this._m_rEnableRect.yMax + this._m_fTmpDelta;
			}
			else
			{
				this._m_vRealPosDelta.z = this._m_rEnableRect.yMax;
			}
		}
		else
		{
			this._m_vRealPosDelta.z = this._m_vSrcPosDelta.z;
		}

		return this._m_vRealPosDelta - this._m_vSrcPosDelta;
	}

	public void setViewWorld(UnityEngine.Vector3 _destPos)
	{
		// Shifts the raw offset by the vector from the current screen-centre ground point to the
		// destination; MoveDelta subtracts its argument, hence the minus.
		this.delta = _destPos - this.getCenterPos();
		this.MoveDelta(-this.delta);
		
	}

	public void setViewWordldByUiPos(UnityEngine.Vector2 _destPos){
		delta = this.getPos(_destPos) - this.getCenterPos();
		this.MoveDelta(-this.delta);
	}

	public void MoveFocuUniform(UnityEngine.Vector3 _tergetPos)
	{
		GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new WCGBattleCameraControl.WCGBattleCameraDragSmoothDurationTask(_tergetPos,getCenterPos()));
	}

	/// <summary>
	/// Finds the ground point (y = 0) under the screen centre: it starts on the ray at distance 0
	/// and slides along the camera's forward axis by point.y / forward.y. E.g. point.y = 10 and
	/// forward.y = −0.5 move it 20 units forward, to y = 0. The forward axis must not be
	/// horizontal.
	/// </summary>
	private UnityEngine.Vector3 getCenterPos(){
		UnityEngine.Ray ray = WCGCameraController.instance.controlCamera.ScreenPointToRay(this._m_vCenter);
		UnityEngine.Vector3 cameraTo = WCGCameraController.instance.controlCamera.transform.forward.normalized;
		UnityEngine.Vector3 point = ray.GetPoint(0f);
		return point - point.y / cameraTo.y * cameraTo;
	}

	/// <summary>
	/// Same ground projection as getCenterPos, for any screen position.
	/// </summary>
	private UnityEngine.Vector3 getPos(UnityEngine.Vector2 _screenPos){
		UnityEngine.Ray ray = WCGCameraController.instance.controlCamera.ScreenPointToRay(_screenPos);
		UnityEngine.Vector3 cameraTo = WCGCameraController.instance.controlCamera.transform.forward.normalized;
		UnityEngine.Vector3 point = ray.GetPoint(0f);
		return point - point.y / cameraTo.y * cameraTo;
	}
	


	public void onDragEnd()
	{
		UnityEngine.Vector3 direction = UnityEngine.Vector3.zero;
		// direction stays zero when the speed comes back as zero.
		this._m_fVelocitysummation = this._calculateDragSpeed(ref direction);

		//最大速度等比缩小
		if (this._m_fVelocitysummation > _g_fMaxVelocitySpeex / WCGCameraController.instance.inverseProportion)
		{
			this._m_fVelocitysummation = _g_fMaxVelocitySpeex / WCGCameraController.instance.inverseProportion;
		}

		// An inertia task starts after a fast release, or after any release outside the rectangle,
		// so the offset eases back even without speed.
		if (this._m_fVelocitysummation > 5f || this._m_vSrcPosDelta.x < this._m_rEnableRect.xMin || this._m_vSrcPosDelta.x > this._m_rEnableRect.xMax || this._m_vSrcPosDelta.z < this._m_rEnableRect.yMin || this._m_vSrcPosDelta.z > this._m_rEnableRect.yMax)
		{
			GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new WCGBattleCameraControl.WCGBattleCameraDragDurationTask(this.dragOpSerialize, this._m_fVelocitysummation, direction));
		}
	}

	/// <summary>
	/// Builds x and z fade controllers that run from the raw offset to the nearest rectangle edge
	/// over 0.5 s; an axis already inside gets a controller that stays at its value. Returns null
	/// when both axes are inside.
	/// </summary>
	public ALRealTimeFloatFadeController[] judgeArea()
	{
		if (this._m_vSrcPosDelta.x < this._m_rEnableRect.xMin || this._m_vSrcPosDelta.x > this._m_rEnableRect.xMax || this._m_vSrcPosDelta.z < this._m_rEnableRect.yMin || this._m_vSrcPosDelta.z > this._m_rEnableRect.yMax)
		{
			ALRealTimeFloatFadeController[] array = new ALRealTimeFloatFadeController[2];
			if (this._m_vSrcPosDelta.x < this._m_rEnableRect.xMin)
			{
				array[0] = new ALRealTimeFloatFadeController(this._m_vSrcPosDelta.x, this._m_rEnableRect.xMin, 0f, _g_fAutoBackTotalTime, _g_fAutoBackTotalTime / 2f);
			}
			else if (this._m_vSrcPosDelta.x > this._m_rEnableRect.xMax)
			{
				array[0] = new ALRealTimeFloatFadeController(this._m_vSrcPosDelta.x, this._m_rEnableRect.xMax, 0f, _g_fAutoBackTotalTime, _g_fAutoBackTotalTime / 2f);
			}
			else
			{
				array[0] = new ALRealTimeFloatFadeController(this._m_vSrcPosDelta.x, this._m_vSrcPosDelta.x, 0f, _g_fAutoBackTotalTime, _g_fAutoBackTotalTime / 2f);
			}
			if (this._m_vSrcPosDelta.z < this._m_rEnableRect.yMin)
			{
				array[1] = new ALRealTimeFloatFadeController(this._m_vSrcPosDelta.z, this._m_rEnableRect.yMin, 0f, _g_fAutoBackTotalTime, _g_fAutoBackTotalTime / 2f);
			}
			else if (this._m_vSrcPosDelta.z > this._m_rEnableRect.yMax)
			{
				array[1] = new ALRealTimeFloatFadeController(this._m_vSrcPosDelta.z, this._m_rEnableRect.yMax, 0f, _g_fAutoBackTotalTime, _g_fAutoBackTotalTime / 2f);
			}
			else
			{
				array[1] = new ALRealTimeFloatFadeController(this._m_vSrcPosDelta.z, this._m_vSrcPosDelta.z, 0f, _g_fAutoBackTotalTime, _g_fAutoBackTotalTime / 2f);
			}
			return array;
		}
		return null;
	}

	public void ChangeMousePos(UnityEngine.Vector2 _pos, int _opSerialize)
	{
		///camera op serialize err
		if (this._m_iPressOpSerialize != _opSerialize)
		{
			return;
		}

		this.curRay = WCGCameraController.instance.controlCamera.ScreenPointToRay(_pos);
		UnityEngine.Vector3 cameraTo = WCGCameraController.instance.controlCamera.transform.forward.normalized;
		UnityEngine.Vector3 point = this.curRay.GetPoint(0f);
		this.curPos = point - point.y / cameraTo.y * cameraTo;
        // Movement is measured from the press point shifted by the clamp offset from the previous
        // MoveDelta, and y is zeroed so only x and z move.
        this.delta = this.curPos - (this.beginPos + this.realDeltaPos);

		this.delta.y = 0f;

		this.realDeltaPos = this.MoveDelta(this.delta);

		// The previous sample rolls over, so onDragEnd can judge speed from the last two moves.
		this._addDragOp(this.delta);

		if (null != this._m_dOnDrag)
		{
			this._m_dOnDrag.Invoke();
		}
	}

	/// <summary>
	/// Starts a drag: stores the ground point under the press and its serial, and resets both speed
	/// samples to zero movement stamped now, so a release with no moves yields zero speed.
	/// </summary>
	public void RecordBegin(UnityEngine.Vector2 _pos, int _opSerialize)
	{
		this.curRay = WCGCameraController.instance.controlCamera.ScreenPointToRay(_pos);
		UnityEngine.Vector3 cameraTo = WCGCameraController.instance.controlCamera.transform.forward.normalized;
		UnityEngine.Vector3 point = this.curRay.GetPoint(0f);
		this.beginPos = point - point.y / cameraTo.y * cameraTo;
		
		this.realDeltaPos = UnityEngine.Vector3.zero;

		this._m_iPressOpSerialize = _opSerialize;
        _m_lPreDragInfo.setValue(UnityEngine.Vector3.zero);
		_m_lDragInfo.setValue(UnityEngine.Vector3.zero);
	}

	public void ScaleCamera(MouseOrTouch touchOne, MouseOrTouch touchTwo)
	{
		// position is the vector between the two touches last frame and position2 the vector this
		// frame. rate is old distance / new distance, so fingers spreading from 100 to 200 px give
		// 0.5, which ScaleOrthographicSize receives along with the zoom limits.
		UnityEngine.Vector2 position = touchOne.pos - touchOne.delta - (touchTwo.pos - touchTwo.delta);
		UnityEngine.Vector2 position2 = touchOne.pos - touchTwo.pos;
		float magnitude = position2.magnitude;
		float magnitude2 = position.magnitude;
		// Skips the frame when either distance is zero, which would divide by zero or give a zero
		// rate.
		if (magnitude != 0f && magnitude2 != 0f)
		{
			float rate = magnitude2 / magnitude;

			WCGCameraController.instance.ScaleOrthographicSize(rate, this.minSize, this.maxSize);
			// After the zoom, actor UI and the blood window are rescaled by the new
			// inverseProportion.
			_AWCGGStageBattle.instance.BattleMgr.setAllActorTDUIScale(WCGCameraController.instance.inverseProportion);
			WCGGGUIWndBlood.instance.scaleWnd(WCGCameraController.instance.inverseProportion);
		}
	}

	// 按比例缩放镜头 (教程效果)
	public void setCameraScale(float _scale)
	{
		WCGCameraController.instance.ScaleOrthographicSize(_scale, this.minSize, this.maxSize);
		_AWCGGStageBattle.instance.BattleMgr.setAllActorTDUIScale(WCGCameraController.instance.inverseProportion);
		WCGGGUIWndBlood.instance.scaleWnd(WCGCameraController.instance.inverseProportion);
	}

	protected void _addDragOp(UnityEngine.Vector3 _deltaPos)
	{
		this._m_lPreDragInfo.setValue(this._m_lDragInfo);
		this._m_lDragInfo.setValue(_deltaPos);
	}

	protected float _calculateDragSpeed(ref UnityEngine.Vector3 _direction)
	{
		// A previous sample older than 0.2 s means the finger paused before release, so no inertia
		// speed is returned.
		if (UnityEngine.Time.unscaledTime - this._m_lPreDragInfo.opTimeTick > _g_fDragCalTime)
		{
			return 0f;
		}

		float tmpMag = this._m_lDragInfo.dragDis.magnitude;
		float preMag = this._m_lPreDragInfo.dragDis.magnitude;

		// Direction is the normalised sum of the last two movements; the previous one is added
		// only when it is non-zero.
		_direction = this._m_lDragInfo.dragDis;

		if (preMag > 0f)
		{
			_direction = _direction + this._m_lPreDragInfo.dragDis;
		}
		_direction.Normalize();


		// Speed is the mean of each sample's distance divided by its frame time, with a zero-time
		// sample counting as 0: 1 unit in 0.02 s and 0.8 units in 0.02 s give (50 + 40) / 2 = 45.
		return ((this._m_lDragInfo.dragTime > 0f ? tmpMag / this._m_lDragInfo.dragTime : 0f) + (this._m_lPreDragInfo.dragTime > 0f ? preMag / this._m_lPreDragInfo.dragTime : 0f)) * 0.5f;
	}
}
