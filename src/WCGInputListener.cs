/*
 * Turns the button presses reported by ALInputControl into pointer events on scene objects. Each
 * frame Update runs ProcessTouch over the two button types in typeList and keeps one MouseOrTouch
 * per type in mTouches. It ray-casts each button position through the control camera to find the
 * object under it, then runs the per-touch state machine, which calls the press, drag, drop,
 * click, hold and continue-press handlers on currentInput. Nothing runs while currentInput is
 * null, and currentTouch is set only while one touch is being processed.
 */
using UnityEngine;
using System.Collections.Generic;
using GarvaFen;

public class WCGInputListener : WCGSingleton<WCGInputListener>
{
	private GameObject hoveredObject;

	private RaycastHit lastHit;

	public MouseOrTouch currentTouch;

	public _AWCGInput _m_iCurrentInput;

	protected EALGUIOpButtonType[] typeList = new EALGUIOpButtonType[] { EALGUIOpButtonType.OP_BTN, EALGUIOpButtonType.ASSIST_BTN };

	protected Dictionary<EALGUIOpButtonType, MouseOrTouch> mTouches = new Dictionary<EALGUIOpButtonType, MouseOrTouch>();

	/// <summary>
	/// Drag threshold in pixels, one hundredth of the larger screen side, read once when the object
	/// is created; on a 1920 by 1080 screen it is 19.2.
	/// </summary>
	protected float dragDistance = Mathf.Max(Screen.height, Screen.width) / 100f;

	public _AWCGInput currentInput
	{
		get
		{
			return _m_iCurrentInput;
		}
		set
		{
			_m_iCurrentInput = value;
		}
	}

	/// <summary>
	/// Seconds a still press must last before OnContinuePress starts firing.
	/// </summary>
	private static float _g_fHoldDuration = 0.5f;

	public void Update()
	{
		if (currentInput != null)
		{
			// Touches are processed before the handler's own Update, so the handler sees this
			// frame's events first.
			ProcessTouch();
			currentInput.Update();
		}
	}

	public MouseOrTouch GetTouch(EALGUIOpButtonType id)
	{
		// A missing entry creates a new touch; ProcessTouch removes the entry when a press ends,
		// so pressTime and continuePressStarted do not carry over from one press to the next.
		MouseOrTouch touch = null;
		if (!mTouches.TryGetValue(id, out touch))
		{
			touch = new MouseOrTouch(id);
			touch.touchBegan = true;
			mTouches.Add(id, touch);
		}
		return touch;
	}

	private void RemoveTouch(EALGUIOpButtonType id)
	{
		mTouches.Remove(id);
	}

	private bool Raycast(Vector3 inPos)
	{
		// The result is carried in hoveredObject, which is cleared first so any failed check
		// leaves it null; ProcessTouch ignores the return value.
		hoveredObject = null;
		if (WCGCameraController.instance.controlCamera == null)
		{
			return false;
		}
		Vector3 viewportPos = WCGCameraController.instance.controlCamera.ScreenToViewportPoint(inPos);
		if (float.IsNaN(viewportPos.x) || float.IsNaN(viewportPos.y))
		{
			return false;
		}
		// Positions outside the control camera's viewport hit nothing.
		if (viewportPos.x < 0f || viewportPos.x > 1f || viewportPos.y < 0f || viewportPos.y > 1f)
		{
			return false;
		}
		Ray ray = WCGCameraController.instance.controlCamera.ScreenPointToRay(inPos);
		if (Physics.Raycast(ray, out lastHit))
		{
			hoveredObject = lastHit.collider.gameObject;
			return true;
		}
		return false;
	}

	private void ProcessTouch()
	{
		for (int i = 0; i < typeList.Length; i++)
		{
			// A button taken by the UI is skipped before its touch is fetched, so its state is not
			// updated that frame.
			if (ALInputControl.instance.isBtnPressUGUI(typeList[i]))
			{
				continue;
			}
			currentTouch = GetTouch(typeList[i]);
			bool isPressed = ALInputControl.instance.isBtnPress(currentTouch.btnType);
			// Begin and end are edges found by comparing the live button state with pressStarted,
			// which the inner ProcessTouch sets on begin and clears on end.
			bool pressBegan = isPressed && !currentTouch.pressStarted;
			bool pressEnded = !isPressed && currentTouch.pressStarted;
			// Movement is zeroed on the begin and end frames, and on the end frame the last
			// position is kept, so the release is judged where the pointer was last seen.
			currentTouch.delta = ((!pressBegan && !pressEnded) ? ALInputControl.instance.getBtnFrameMoveUnityVector(currentTouch.btnType) : Vector2.zero);
			currentTouch.pos = (pressEnded ? currentTouch.pos : ALInputControl.instance.getBtnUnityPos(currentTouch.btnType));
			if (pressBegan)
			{
				currentTouch.beginPos = currentTouch.pos;
				currentTouch.opSerialize = ALInputControl.instance.getOpSerialize(currentTouch.btnType);
			}
			Raycast(currentTouch.pos);
			// current still holds the previous frame's hit, so last becomes that and current
			// becomes this frame's hit; the inner method compares them to detect drag over and
			// out.
			currentTouch.last = currentTouch.current;
			currentTouch.current = hoveredObject;
			ProcessTouch(pressBegan, pressEnded);
			if (pressEnded)
			{
				RemoveTouch(typeList[i]);
			}
			currentTouch.last = null;
			currentTouch = null;
		}
	}

	private void ProcessTouch(bool pressed, bool unpressed)
	{
		// Squared so it can be compared with sqrMagnitude without a square root; 19.2 gives
		// 368.64.
		float sqrDragDistance = dragDistance;
		sqrDragDistance *= sqrDragDistance;
		if (pressed)
		{
			currentTouch.pressStarted = true;
			if (currentTouch.pressed != null)
			{
				// A press that was never released is released before the new one.
				currentInput.OnPress(currentTouch.pressed, _press: false);
			}
			currentTouch.pressed = currentTouch.current;
			currentTouch.dragged = currentTouch.current;
			currentTouch.totalDelta = Vector2.zero;
			currentTouch.dragStarted = false;
			if (currentTouch.pressed != null)
			{
				currentInput.OnPress(currentTouch.pressed, _press: true);
			}
		}
		else if (currentTouch.pressed != null && (currentTouch.delta.sqrMagnitude != 0f || currentTouch.current != currentTouch.last))
		{
			currentTouch.totalDelta += currentTouch.delta;
			float sqrTotalDelta = currentTouch.totalDelta.sqrMagnitude;
			bool dragStartedByThreshold = false;
			// Moving onto a different object starts a drag at once, whatever the distance; the
			// same frame then also takes the hover-change branch below, so the events are
			// DragStart, DragOver on the old object, DragOut on it, then DragOver on the new one.
			if (!currentTouch.dragStarted && currentTouch.last != currentTouch.current)
			{
				currentTouch.dragStarted = true;
				currentTouch.delta = currentTouch.totalDelta;
				if (currentTouch.dragged != null)
				{
					currentInput.OnDragStart(currentTouch.dragged, currentTouch);
				}
				if (currentTouch.last != null)
				{
					currentInput.OnDragOver(currentTouch.last, currentTouch.dragged);
				}
			}
			else if (!currentTouch.dragStarted && sqrDragDistance < sqrTotalDelta)
			{
				// A drag started by the threshold fires its start and over events once, in the block below.
				dragStartedByThreshold = true;
				currentTouch.dragStarted = true;
				// The first drag frame reports all movement since the press as its delta.
				currentTouch.delta = currentTouch.totalDelta;
			}
			if (currentTouch.dragStarted)
			{
				if (dragStartedByThreshold)
				{
					if (currentTouch.dragged != null)
					{
						currentInput.OnDragStart(currentTouch.dragged, currentTouch);
					}
					if (currentTouch.current != null)
					{
						currentInput.OnDragOver(currentTouch.current, currentTouch.dragged);
					}
				}
				else if (currentTouch.last != currentTouch.current)
				{
					if (currentTouch.last != null)
					{
						currentInput.OnDragOut(currentTouch.last, currentTouch.dragged);
					}
					if (currentTouch.current != null)
					{
						currentInput.OnDragOver(currentTouch.current, currentTouch.dragged);
					}
				}
				if (currentTouch.dragged != null)
				{
					currentInput.OnDrag(currentTouch.dragged, currentTouch.delta, currentTouch);
				}
				currentTouch.last = currentTouch.current;
			}
		}
		if (unpressed)
		{
			currentTouch.pressStarted = false;
			if (currentTouch.pressed != null)
			{
				if (currentTouch.dragStarted)
				{
					if (currentTouch.last != null)
					{
						currentInput.OnDragOut(currentTouch.last, currentTouch.dragged);
					}
					if (currentTouch.dragged != null)
					{
						currentInput.OnDragEnd(currentTouch.dragged);
					}
				}
				if (currentTouch.pressed != null)
				{
					currentInput.OnPress(currentTouch.pressed, _press: false);
				}
				if (currentTouch.dragStarted)
				{
					if (currentTouch.current != null)
					{
						currentInput.OnDrop(currentTouch.current, currentTouch.dragged);
					}
				}
				else if (currentTouch.dragged == currentTouch.current && currentTouch.pressed == currentTouch.current)
				{
					float unscaledTime = Time.unscaledTime;
					if (currentTouch.pressed != null)
					{
						currentInput.OnClick(currentTouch.pressed);
					}
					// Double click when the previous click on this touch was less than 0.35
					// seconds of unscaled time ago.
					if (currentTouch.clickTime + 0.35f > unscaledTime && currentTouch.pressed != null)
					{
						currentInput.OnDoubleClick(currentTouch.pressed);
					}
					currentTouch.clickTime = unscaledTime;
				}
			}
			currentTouch.dragStarted = false;
			currentTouch.pressed = null;
			currentTouch.dragged = null;
		}
		else if (currentTouch.pressed != null)
		{
			// This also runs on the begin frame, since pressed is set by then, so pressTime starts
			// counting at once; at 60 frames a second continue press begins after about 30 frames.
			if (!currentTouch.dragStarted)
			{
				currentTouch.pressTime += Time.unscaledDeltaTime;
				if (!currentTouch.continuePressStarted && currentTouch.pressTime >= _g_fHoldDuration)
				{
					currentTouch.continuePressStarted = true;
				}
				if (currentTouch.continuePressStarted && currentTouch.pressed != null)
				{
					currentInput.OnContinuePress(currentTouch.pressed, currentTouch.pressTime);
				}
			}
			// OnHold fires on every frame without movement, including the begin frame and frames
			// during a drag.
			if (currentTouch.delta.sqrMagnitude == 0f && currentTouch.pressed != null)
			{
				currentInput.OnHold(currentTouch.pressed);
			}
		}
	}
}
