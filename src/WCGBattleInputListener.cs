/*
 * Routes battle-screen pointer events to camera movement, unit placement, actor selection and
 * actor tooltips, and checks debug keys every frame. pressCount tracks how many pointers are held,
 * kept between 0 and 2. With two pointers, Update pinch-scales the camera and the drag, click and
 * hold handlers do nothing. Each time one pointer is left held, OnPress sets the camera drag start
 * point. In the PUT_ACTOR state, drags and holds keep placing actors, slowed by a time limit that
 * both share; in other states a drag moves the camera.
 */
using UnityEngine;

public class WCGBattleInputListener : _AWCGInput
{
	/// <summary>
	/// Minimum gap, in unscaled seconds, between two actors placed by dragging or holding. At 0.1,
	/// a steady drag places at most about ten actors per second.
	/// </summary>
	private const  float _g_fClickDuration = 0.1f;

	/// <summary>
	/// Number of pointers currently held, kept in 0..2 by OnPress. Update, OnDrag, OnClick and
	/// OnHold all read it.
	/// </summary>
	private int 		 pressCount;
	/// <summary>
	/// Unscaled time before which drag or hold placement is skipped. OnDrag and OnHold share this
	/// field, so they also share one rate limit.
	/// </summary>
	private float 		 nextCreateTime = 0.0f;

	//
	// 长按
	private	bool		_m_bIsLongPressTrigger;


	public WCGBattleInputListener()
	{}


	public override void Update()
	{
		// With two pointers down, the camera is scaled every frame from the operation touch and
		// the assist touch together.
		if (pressCount == 2)
		{
			MouseOrTouch currentInfo    = WCGSingleton<WCGInputListener>.instance.GetTouch(GarvaFen.EALGUIOpButtonType.OP_BTN);
			MouseOrTouch assistantInfo  = WCGSingleton<WCGInputListener>.instance.GetTouch(GarvaFen.EALGUIOpButtonType.ASSIST_BTN);

			WCGSingleton<WCGBattleCameraControl>.instance.ScaleCamera(currentInfo, assistantInfo);
		}

		//GM 显示怪物信息
		if (Input.GetKeyDown(KeyCode.G)) 
		{
			// The list is taken from BattleMgr's pool and filled by GetActorList. After logging it
			// is handed back through pushBackActorList.
			System.Collections.Generic.List<WCGActorLogic> tmpActorList = _AWCGGStageBattle.instance.BattleMgr.popNewActorList();

			_AWCGGStageBattle.instance.BattleMgr.GetActorList(tmpActorList);

			for (int i =0; i< tmpActorList.Count; i++)
			{
				Debug.LogError(tmpActorList[i].ToString());
			}
			_AWCGGStageBattle.instance.BattleMgr.pushBackActorList(tmpActorList);

			tmpActorList = null;
		}


		if (Input.GetKeyDown(KeyCode.X))
		{
			string tmpString = string.Empty;

			Debug.LogError(_AWCGGStageBattle.instance.BattleMgr.Count);
			// Walks MapRef.groupList by index up to BattleMgr.Count and looks up each team by its
			// group id. Teams with no player are skipped.
			for (int i=0; i < _AWCGGStageBattle.instance.BattleMgr.Count; ++i)
			{
				WCGBattleTeam tmpBattleTeam = _AWCGGStageBattle.instance.BattleMgr.GetTeam(_AWCGGStageBattle.instance.BattleMgr.MapRef.groupList[i].id);

				if (null == tmpBattleTeam || null == tmpBattleTeam.Player)
				{
					continue;
				}
				tmpString +=  "\n" + tmpBattleTeam.DataAnalysisMgr.debugTest(tmpBattleTeam.GroupObj.id);
			}
			Debug.LogError (tmpString);
		}


		if (Input.GetKeyDown(KeyCode.Q))
		{
			// Returning here ends Update for this frame, so the N key check below is not reached
			// in that frame.
			if (!WCGSingleton<WCGGame>.instance.mainCamera.wcgGameSetting.RecordPlayerRes)
			{
				return;
			}
			_AWCGGStageBattle.instance.BattleMgr.SelfTeam.DataAnalysisMgr.debugRes();
		}

		if(Input.GetKeyDown(KeyCode.N))
		{
			//for use 3TButton test.
			WCGSingleton<WCGInputListener>.instance.currentInput = new WCGLockControllInputListener();
		}
	}

	
	public override void OnPress (GameObject _go, bool _press)
	{
		// A press adds one and a release subtracts one. The clamp holds the count in 0..2: a stray
		// release at 0 stays at 0, and a third finger leaves it at 2.
		pressCount = _press ? pressCount + 1 : pressCount - 1;

		pressCount = Mathf.Clamp(pressCount, 0 ,2);

		if (_press)
		{
			WCGSingleton<WCGBattleCameraControl>.instance.addDragOpSerialize();
		}
		else
		{
			//长按渲染
			_m_bIsLongPressTrigger = false;

			// Any release re-arms the long-press tooltip, so the next long press can show it
			// again. The tooltip is hidden if its scene is entered.
			if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneActorToolTip>.instance.isEntered)
			{		
				_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneActorToolTip>.instance.hideTip(); 
			}
		}

		// Exactly one pointer is held here: either a first press, or a release that drops from two
		// to one. The camera drag is re-anchored at whichever touch is still pressed, with the
		// operation touch preferred, so panning does not jump after a pinch.
		if (pressCount == 1)
		{
			MouseOrTouch currentInfo   = WCGSingleton<WCGInputListener>.instance.GetTouch(GarvaFen.EALGUIOpButtonType.OP_BTN);
			MouseOrTouch assistantInfo = WCGSingleton<WCGInputListener>.instance.GetTouch(GarvaFen.EALGUIOpButtonType.ASSIST_BTN);

			Vector2 tmpMousePos		 = currentInfo.pressStarted ? currentInfo.pos : assistantInfo.pos;
			int     tmpMOuseOpSerialize = currentInfo.pressStarted ? currentInfo.opSerialize : assistantInfo.opSerialize;

			WCGSingleton<WCGBattleCameraControl>.instance.RecordBegin(tmpMousePos, tmpMOuseOpSerialize);
		}
	}



	public override void OnDragStart (GameObject _go, MouseOrTouch _touchInfo)
	{
		// Starting a drag re-anchors the camera at the drag's own touch position and serial.
		WCGSingleton<WCGBattleCameraControl>.instance.RecordBegin(_touchInfo.pos, _touchInfo.opSerialize);
	}

	
	public override void OnDragOver (GameObject _overGo, GameObject _dragGo)
	{}


	public override void OnDragOut (GameObject _outGo, GameObject _dragGo)
	{}

	
	public override void OnDrag(GameObject _go, Vector2 _delta, MouseOrTouch _touchInfo)
	{
		// While two pointers are held, the pinch in Update has the camera, so drags are ignored.
		if (pressCount >= 2)
		{
			return;
		}

		/// ADD: 如果是点击屏幕并且当前操作模式是等于放怪的话
		if (_touchInfo.continuePressStarted && 
		    BattleUIState.PUT_ACTOR == _AWCGGStageBattle.instance.State)
		{	
			//单位时间内只允许创建唯一的怪物
			if (Time.unscaledTime < nextCreateTime)
			{
				return;
			}
			// Worked case: a placement at t=5.00 sets this to 5.10. A drag event at 5.05 is
			// skipped, and one at 5.12 places again.
			nextCreateTime = Time.unscaledTime + _g_fClickDuration;

			CreateActorStageOp    tmpOpActorState = _AWCGGStageBattle.instance.OperationState as CreateActorStageOp;
			WCGSingleton<WCGBattleInteract>.instance.PutActor(_touchInfo.pos, tmpOpActorState._m_lActor, 
			                                   				  tmpOpActorState._m_iLevel,  tmpOpActorState._m_sTeam);
		}
		else 
		{
			// Outside continuous placement, the drag pans the camera.
			WCGSingleton<WCGBattleCameraControl>.instance.ChangeMousePos(_touchInfo.pos, _touchInfo.opSerialize);
		}
	}


	public override void OnDragEnd (GameObject _go)
	{
		WCGSingleton<WCGBattleCameraControl>.instance.onDragEnd();
	}


	public override void OnDrop (GameObject _dropGo, GameObject _dragGo)
	{}


	public override void OnClick (GameObject _go)
	{
		// Clicks are ignored during a pinch.
		if (pressCount >= 2)
		{
			return;
		}
		// There are three cases. PUT_ACTOR places one actor at the current touch, with no rate
		// limit. PUT_HERO tries to place the chosen hero. Any other state selects the actor under
		// the clicked object.
		if (BattleUIState.PUT_ACTOR == _AWCGGStageBattle.instance.State)
		{
			CreateActorStageOp tmpOpActorState = _AWCGGStageBattle.instance.OperationState as CreateActorStageOp;
			WCGSingleton<WCGBattleInteract>.instance.PutActor(WCGSingleton<WCGInputListener>.instance.currentTouch.pos, tmpOpActorState._m_lActor, 
			                                   				  tmpOpActorState._m_iLevel, tmpOpActorState._m_sTeam);
		}
		else if (BattleUIState.PUT_HERO == _AWCGGStageBattle.instance.State)
		{
			CreateHeroStageOp tmpOpState = _AWCGGStageBattle.instance.OperationState as CreateHeroStageOp;

			if (null == WCGSingleton<WCGInputListener>.instance.currentTouch ||
			    null == tmpOpState)
			{
				return;
			}

			// The hero selection on the battle bar is cleared only when PutHero reports success.
			// If placement fails, the selection stays and the player can try again.
			if (WCGSingleton<WCGBattleInteract>.instance.PutHero(WCGSingleton<WCGInputListener>.instance.currentTouch.pos, tmpOpState._m_lActor.id, tmpOpState._m_sTeam))
			{
				WCGGGUIWndBattleBar.instance.setSelectHero(null);
			}
		}
		else
		{
			_AWCGGStageBattle.instance.BattleMgr.SelfTeam.ActorMgr.setSelectActor(_AWCGGStageBattle.instance.BattleMgr.GetActorLogic(_go));
		}
	}


	public override void OnDoubleClick (GameObject _go)
	{}


	public override void OnContinuePress(GameObject _go, float _time)
	{
		// The flag is set on the first continuous-press event of a press, even when no actor is
		// under _go. The tooltip therefore opens at most once per press until a release clears the
		// flag in OnPress.
		if (!_m_bIsLongPressTrigger)
		{
			_m_bIsLongPressTrigger = true;
		
			WCGActorLogic tmpActorLogic = _AWCGGStageBattle.instance.BattleMgr.GetActorLogic(_go);		
		
			if (null != tmpActorLogic)
			{
				_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneActorToolTip>.instance.showBuildingToolTip(tmpActorLogic.ActorRef, tmpActorLogic.level); 
			}
		}
	}


        //仅主人英雄有该事件
	public override void OnHold (GameObject _go)
	{
        if (pressCount >= 2)
		{
			return;
		}

		// Uses the same rate-limited placement as OnDrag, but reads the position from
		// currentTouch, so a pointer held still keeps placing actors.
		if (WCGSingleton<WCGInputListener>.instance.currentTouch.continuePressStarted && 
		    BattleUIState.PUT_ACTOR == _AWCGGStageBattle.instance.State)
		{	
			//单位时间内只允许创建唯一的怪物
			if (Time.unscaledTime < nextCreateTime)
			{
				return;
			}
			nextCreateTime = Time.unscaledTime + _g_fClickDuration;
			
			CreateActorStageOp    tmpOpActorState = _AWCGGStageBattle.instance.OperationState as CreateActorStageOp;
			WCGSingleton<WCGBattleInteract>.instance.PutActor(WCGSingleton<WCGInputListener>.instance.currentTouch.pos, tmpOpActorState._m_lActor, 
			                                   				  tmpOpActorState._m_iLevel,  tmpOpActorState._m_sTeam);
		}
	}

}
