//
// 创建建筑物的操作
//
using UnityEngine;


public class WCGBuildInputListener : _AWCGInput
{

	/// <summary>
	/// Set in OnPress when a single press starts on the building preview's collider. It decides
	/// whether drags move the building or pan the camera.
	/// </summary>
	private bool _m_bPressBuilding; 
	/// <summary>
	/// Number of pointers held, clamped to 0..2 in the same way as in the battle listener.
	/// </summary>
	private int  pressCount;


	public WCGBuildInputListener()
	{}


	public override void Update()
	{
		// During a pinch the building is refreshed after the camera scale, so the preview follows
		// the new view.
		if (pressCount == 2)
		{
			MouseOrTouch currentInfo    = WCGSingleton<WCGInputListener>.instance.GetTouch(GarvaFen.EALGUIOpButtonType.OP_BTN);
			MouseOrTouch assistantInfo  = WCGSingleton<WCGInputListener>.instance.GetTouch(GarvaFen.EALGUIOpButtonType.ASSIST_BTN);

			WCGSingleton<WCGBattleCameraControl>.instance.ScaleCamera(currentInfo, assistantInfo);
			WCGSingleton<WCGCreateBuilding>.instance.RefreshBuilding();
		}
	}


	public override void OnPress (GameObject _go, bool _press)
	{
		pressCount = _press ? pressCount + 1 : pressCount - 1;

		pressCount = Mathf.Clamp(pressCount, 0 ,2);

		// Setup runs only when exactly one pointer is held. A second press or a full release
		// leaves _m_bPressBuilding unchanged.
		if (pressCount != 1)
		{
			return;
		}

		MouseOrTouch currentInfo   = WCGSingleton<WCGInputListener>.instance.GetTouch(GarvaFen.EALGUIOpButtonType.OP_BTN);
		MouseOrTouch assistantInfo = WCGSingleton<WCGInputListener>.instance.GetTouch(GarvaFen.EALGUIOpButtonType.ASSIST_BTN);

		// The operation touch is used if it is pressed; otherwise the assist touch is used.
		MouseOrTouch tmpMouseInfo = currentInfo.pressStarted ? currentInfo : assistantInfo;

		WCGSingleton<WCGBattleCameraControl>.instance.RecordBegin(tmpMouseInfo.pos, tmpMouseInfo.opSerialize);

		WCGSingleton<WCGCreateBuilding>.instance.AddOpSerialize();

		// With no preview view, the press counts as off the building, so drags pan the camera.
		if (null == WCGSingleton<WCGCreateBuilding>.instance.CreateView)
		{
			_m_bPressBuilding  = false;
		}
		else
		{
			// The press counts as on the building only if the pressed object is the preview's
			// collider object itself.
			_m_bPressBuilding  = tmpMouseInfo.pressed == WCGSingleton<WCGCreateBuilding>.instance.CreateView.ColliderGo;
		}
	}


	public override void OnDragStart (GameObject _go, MouseOrTouch _touchInfo)
	{
		if (_m_bPressBuilding) 
		{
			WCGSingleton<WCGCreateBuilding>.instance.StartDragBuilding();
		}
	}


	public override void OnDragOver (GameObject _overGo, GameObject _dragGo)
	{}


	public override void OnDragOut (GameObject _outGo, GameObject _dragGo)
	{}

	
	public override void OnDrag(GameObject _go, Vector2 _delta, MouseOrTouch _touchInfo)
	{
		if (pressCount >= 2)
		{
			return;
		}
		// Drag target set at press time: the building preview or the camera.
		if (_m_bPressBuilding)
		{
			WCGSingleton<WCGCreateBuilding>.instance.chgScreenPos(_touchInfo.pos, 6);
		}
		else
		{
			WCGSingleton<WCGBattleCameraControl>.instance.ChangeMousePos(_touchInfo.pos, _touchInfo.opSerialize);
       
		}
	}

	public override void OnDragEnd (GameObject _go)
	{
		// The building drag is ended only if the press began on the building, which matches
		// OnDragStart.
		if (_m_bPressBuilding)
		{
			WCGSingleton<WCGCreateBuilding>.instance.EndDragBuilding();
		}
	}


	public override void OnDrop (GameObject _dropGo, GameObject _dragGo)
	{}


	public override void OnClick (GameObject _go)
	{}


	public override void OnDoubleClick (GameObject _go)
	{}


	public override void OnContinuePress(GameObject _go, float _time)
	{}


	public override void OnHold(GameObject _go)
	{}
}
