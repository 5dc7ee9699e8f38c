/*
 * Each frame, polls the operate and assist buttons from ALInputControl and turns their press,
 * hold, drag and release into calls on one current _AWCGInput target. A WCGTouchInfo is kept per
 * button, along with a count of pressed buttons. A new press is hit-tested by a 3D raycast unless
 * the pointer is over UGUI. lockInput clears the target and blocks setInputObj until unlockInput.
 * While no target is set, Update does nothing, so held buttons are neither pressed nor released.
 */
using UnityEngine;
using GarvaFen;

// 总是制定操作广播,所有需要关心输入操作的控件和物体,实现_AWCGInput
public class WCGNewInputListener : WCGSingleton<WCGNewInputListener>
{
   /// <summary>
   /// Count of buttons whose press was accepted. It is raised when setPress returns true and
   /// lowered when setUnPress does.
   /// </summary>
   private int _m_iOpCount = 0;
   private RaycastHit _m_rLastHit;

   private bool _m_bIsLockInput = false;
   public _AWCGInput _m_iCurrentInput = null;

   protected EALGUIOpButtonType[] _m_lTypeList = { EALGUIOpButtonType.NONE, EALGUIOpButtonType.OP_BTN, EALGUIOpButtonType.ASSIST_BTN };

   /// <summary>
   /// There is one slot per enum value, indexed by the value cast to int, so the enum values must
   /// run from zero without gaps.
   /// </summary>
   protected WCGTouchInfo[] _m_arrTouchArr = new WCGTouchInfo[ALCommon.getEnumCount(typeof(EALGUIOpButtonType))];

   /// <summary>
   /// Drag threshold handed to pressTick: the shorter screen side divided by 20 in integer
   /// division, so a 750x1334 screen gives 37 pixels.
   /// </summary>
   protected float _m_fDragDistance = Mathf.Min(Screen.height, Screen.width) / 20;

   //***************************************************************************************************************
   #region 初始化清理
   public WCGNewInputListener()
   {
      for (int i = 0; i < _m_arrTouchArr.Length; ++i)
         _m_arrTouchArr[i] = new WCGTouchInfo((EALGUIOpButtonType)i);
   }

   public void lockInput()
   {
      _m_bIsLockInput = true;
      // The target is dropped without OnExit.
      _m_iCurrentInput = null;
   }

   public void unlockInput()
   {
      _m_bIsLockInput = false;
   }

   #endregion
   //***************************************************************************************************************
   #region 获取控制对象
   public _AWCGInput currentInput
   {
      get { return _m_iCurrentInput; }
   }

   #endregion
   //***************************************************************************************************************
   #region 识别字段
   public int touchCount
   {
      get { return _m_iOpCount; }
   }

   #endregion
   //***************************************************************************************************************
   // 设置输入广播对象
   public void setInputObj(_AWCGInput _newObj)
   {
      if (_m_bIsLockInput) return;

      // OnExit is called even when _newObj is the current target.
      if (_m_iCurrentInput != null)
         _m_iCurrentInput.OnExit();

      _m_iCurrentInput = _newObj;
   }

   // 获取第一次按下的参数包
   public WCGTouchInfo getFirstPressTouchInfo()
   {
      // Scans in enum order and returns the first pressed slot, or null when none is pressed.
      for (int i = 0; i < _m_arrTouchArr.Length; ++i)
      {
         if (_m_arrTouchArr[i].isPress) return _m_arrTouchArr[i];
      }
      return null;
   }

   public void Update()
   {
      if (currentInput != null)
      {
         _processBtnType(EALGUIOpButtonType.OP_BTN);
         _processBtnType(EALGUIOpButtonType.ASSIST_BTN);
         if (ALInputControl.instance.getScaleChg() != 0)
            _m_iCurrentInput.OnScaleChg(ALInputControl.instance.getScaleChg());
         // The target's own Update runs after both buttons and the scale change are handled for
         // this frame.
         currentInput.Update();
      }
   }

   // 3d Raycast
   private GameObject _raycast(Vector3 _screenPos)
   {
      if (WCGCameraController.instance.controlCamera == null)
         return null;

      Vector3 viewPos = WCGCameraController.instance.controlCamera.ScreenToViewportPoint(_screenPos);
      // NaN coordinates and points outside the 0..1 viewport count as no hit, so presses off this
      // camera's rect never raycast.
      if (float.IsNaN(viewPos.x) || float.IsNaN(viewPos.y))
         return null;

      if (viewPos.x < 0 || viewPos.x > 1 || viewPos.y < 0 || viewPos.y > 1)
         return null;

      Ray btn_ray = WCGCameraController.instance.controlCamera.ScreenPointToRay(_screenPos);   // 检测三维对象
      if (Physics.Raycast(btn_ray, out _m_rLastHit, 200))
      {
         return _m_rLastHit.collider.gameObject;
      }
      return null;
   }

   //***************************************************************************************************************
   // 获取参数包
   public WCGTouchInfo GetTouch(EALGUIOpButtonType _type)
   {
      return _m_arrTouchArr[(int)_type];
   }
   // 反按下
   private void _unPressBtn(WCGTouchInfo _touchInfo)
   {
      if (_touchInfo == null || !_touchInfo.isPress) return;

      // The flags are read before setUnPress, so the callback reflects the touch as it was while
      // pressed. Neither flag gives OnClick, dragging gives OnDragEnd, holding alone gives
      // neither, and OnPress(false) always follows.
      bool isDragging = _touchInfo.isDragging;
      bool isHolding = _touchInfo.isHolding;
      if (_touchInfo.setUnPress())
      {
         _m_iOpCount--;
         if (!isDragging && !isHolding)
         {
            if (_m_iCurrentInput != null)
               _m_iCurrentInput.OnClick(_touchInfo.pressGo, _touchInfo);
         }
         else if (isDragging)
         {
            if (_m_iCurrentInput != null)
               _m_iCurrentInput.OnDragEnd(_touchInfo.pressGo, _touchInfo);
         }
         if (_m_iCurrentInput != null)
            _m_iCurrentInput.OnPress(_touchInfo.pressGo, false, _touchInfo);
      }
   }

   private bool _processBtnType(EALGUIOpButtonType _btnType)
   {
      WCGTouchInfo touchInfo = GetTouch(_btnType);

      bool isPress = ALInputControl.instance.isBtnPress(_btnType);
      if (!isPress)
      {
         _unPressBtn(touchInfo);
         return false;
      }

      // A changed operation serial while the button is still pressed means a new press: the old
      // one is released here, then pressed again below in the same frame.
      if (touchInfo.isPress && ALInputControl.instance.getOpSerialize(_btnType) != touchInfo.opSerialize)
      {
         _unPressBtn(touchInfo);
      }

      // 按下
      if (!touchInfo.isPress)
      {
         // Presses over UGUI are not recorded, so they raise no callbacks and leave the count
         // unchanged.
         if (ALInputControl.instance.isBtnPressUGUI(_btnType)) return false;

         GameObject go = _raycast(ALInputControl.instance.getBtnUnityPos(_btnType));
         if (touchInfo.setPress(ALInputControl.instance.getOpSerialize(_btnType), ALInputControl.instance.getBtnUnityPos(_btnType), go))
         {
            _m_iOpCount++;

            if (_m_iCurrentInput != null)
               _m_iCurrentInput.OnPress(go, true, touchInfo);
         }
      }
      else
      {
         touchInfo.pressTick(_m_fDragDistance, _m_iCurrentInput);
      }
      return true;
   }

   //***************************************************************************************************************
}
