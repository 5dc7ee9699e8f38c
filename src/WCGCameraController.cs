/// <summary>
/// Project : WCGGameClient
/// Class : WCGCameraController
/// CreateTime : 2016年7月12日
/// Entity :摄像机控制器
/// </summary>
using UnityEngine;
using GarvaFen;

/// <summary>
/// Keeps one shared camera controller. Each frame, frameCheck reads the active orthographic-size
/// controller and may swap in the controller it returns. When the size changes, it writes that size
/// to the camera and every camera under it. It then works out the ground area the screen covers and
/// pushes fog tiling and offset from that area.
/// </summary>
public class WCGCameraController : ALCameraController//单例模式
{
    /// <summary>
    /// Created as soon as the class is first touched. The protected constructor means other classes
    /// reach it only through instance.
    /// </summary>
    private static WCGCameraController _g_instance = new WCGCameraController();
    
    #region 成员变量属性
    /// <summary>
    /// 摄像机默认正交大小
    /// </summary>
    const int DefOrthographicSize = 6;

    #region 成员变量
    /// <summary>
    /// 前一次的摄像机正交大小
    /// </summary>
    private float _m_fPreOrthogrphicSize;

    /// <summary>
    /// 摄像机正交大小控制类
    /// </summary>
    private _AALCameraOrthographicSizeController _m_osOrthogrphicSizeController;

    /// <summary>
    /// 正交大小状态类
    /// </summary>
    private ALCameraOrthographicSizeControllerStaticValue _m_svOrthographicSizeDefaultStateObj;

    /// <summary>
    /// 临时摄像机大小，只有update里临时用
    /// </summary>
    private float _m_tempOrthogrphicSize;
    #endregion // 成员变量

    #region 成员属性
    /// <summary>
    /// 摄像机位置
    /// </summary>
    public Vector3 cameraPostion
    {
        get { return controlCamera.transform.position; }
    }

    /// <summary>
    /// 摄像机方向
    /// </summary>
    public Quaternion cameraRotation
    {
        get { return controlCamera.transform.rotation; }
    }

    /// <summary>
    /// Stays 1.0 until _setOrthographicSize first runs.
    /// </summary>
    private float _m_fInverseProportion = 1.0f;

    /// <summary>
    /// 相对于默认缩放的比例值，默认大小 / 当前大小（限制在0到1之间），对于一些需要根据摄像机缩放系数动态控制的封装，后续新增加功能时可以在这里扩充
    /// </summary>
    public float inverseProportion
    {
        get { return _m_fInverseProportion; }
    }

    /// <summary>
    /// 摄像机正交大小控制器
    /// </summary>
    public _AALCameraOrthographicSizeController OrthogrphicSizeController
    {
        get { return _m_osOrthogrphicSizeController; }
    }
    #endregion

    #endregion

    #region 构造、析构

    /// <summary>
    /// 构造函数
    /// </summary>
    protected WCGCameraController()
    {
        // The default controller starts at size 1.0 until setCamera gives it the configured size.
        _m_svOrthographicSizeDefaultStateObj = new ALCameraOrthographicSizeControllerStaticValue(1.0f);
    }

    #endregion

    #region 成员方法细节
    public static WCGCameraController instance
    {
        get
        {
            // Only refills the field if it has been cleared, because the static initializer has
            // already created the instance.
            if (_g_instance == null)
            {
                _g_instance = new WCGCameraController();
            }
            return _g_instance;
        }
    }

    /// <summary>
    /// update()，每帧都要调用(需注意！！！)
    /// 每帧调用,主要是用于检测是否需要每帧重新处理
    /// </summary>
    public void frameCheck()
    {
        // The base class does its per-frame work first, before the size handling below.
        base.frameCheck();

        if (_m_osOrthogrphicSizeController != null)
        {
            // A non-null result is a controller that takes over from this frame on. Null keeps the
            // current one.
            var tempNewOsOrthogrphicSizeController = _m_osOrthogrphicSizeController.checkUpdate();
            if (tempNewOsOrthogrphicSizeController != null)
            {
                _m_osOrthogrphicSizeController = tempNewOsOrthogrphicSizeController;
            }
            _m_tempOrthogrphicSize = _m_osOrthogrphicSizeController.orthographicSize;
            // The second condition makes a newly set controller apply once even when its size
            // equals the previous one. setInited stops that from repeating.
            if (_m_tempOrthogrphicSize != _m_fPreOrthogrphicSize || !_m_osOrthogrphicSizeController.isInited)
            {
                _m_osOrthogrphicSizeController.setInited();
                _setOrthographicSize(_m_tempOrthogrphicSize);
                onOrthographChange();

                // Recorded only after applying, so a size that was not applied is retried on the
                // next frame.
                _m_fPreOrthogrphicSize = _m_tempOrthogrphicSize;
            }
        }
    }
    
    /// <summary>
    /// 设置正交大小控制器
    /// </summary>
    /// <param name="_controller">控制器</param>
    public void setCameraOrthogrphicSizeController(_AALCameraOrthographicSizeController _controller)
    {
        // Replaces the active controller outright. The transition methods below build their
        // controller from the current one's size and speed, so a controller must already be set
        // before they are called.
        this._m_osOrthogrphicSizeController = _controller;
    }

    /// <summary>
    /// 设置镜头平移线性改变正交大小(用于psp放大镜位置是的镜头变化)
    /// </summary>
    /// <param name="_delta">改变的视野大小</param>
    /// <param name="_totalTime">改变需要总的时间</param>
    /// <param name="_accTime">初始加速阶段施加的时间</param>
    public void chgCameraOrthogrphicSizeTransMoveTo(float _delta, float _totalTime, float _accTime)
    {
        // The target is relative to the current size, with priority 1. For example, size 6 and a
        // delta of 2 move toward 8.
        this.setCameraOrthogrphicSizeTransMoveTo(1, this._m_osOrthogrphicSizeController.orthographicSize + _delta, _totalTime, _accTime);
    }

    /// <summary>
    /// 设置镜头平移线性改变正交大小(用于psp放大镜位置是的镜头变化)
    /// </summary>
    /// <param name="_priority">优先级</param>
    /// <param name="_targetFieldOfView">目标位置</param>
    /// <param name="_totalTime">改变需要总的时间</param>
    /// <param name="_accTime">初始加速阶段施加的时间</param>
    public void setCameraOrthogrphicSizeTransMoveTo(int _priority, float _targetFieldOfView, float _totalTime, float _accTime)
    {
        // The transition starts from the active controller's current size and change speed, so it
        // continues smoothly from wherever the camera is now.
        this.setCameraOrthogrphicSizeController(new ALCameraOrthographicSizeControllerTransMove(_priority, this._m_osOrthogrphicSizeController.orthographicSize, _targetFieldOfView, this._m_osOrthogrphicSizeController.orthographicSizeChgSpeed, _totalTime, _accTime));
    }

    /// <summary>
    /// 设定镜头线性改变正交大小
    /// </summary>
    /// <param name="_priority">优先级</param>
    /// <param name="_stayFieldOfView">停留位置</param>
    /// <param name="_totalTime">改变需要总的时间</param>
    /// <param name="_accTime">初始加速阶段施加的时间</param>
    /// <param name="_stayTime">停留时间</param>
    /// <param name="_fallbackTotalTime">回落需要总的时间</param>
    /// <param name="_fallbackAccTime">初始加速阶段施加的时间</param>
    public void setCameraOrthogrphicSizeTimingTransMoveTo(int _priority, float _stayFieldOfView, float _totalTime, float _accTime, float _stayTime, float _fallbackTotalTime, float _fallbackAccTime)
    {
        // The current size is passed twice: once as the starting size and once as the size to fall
        // back to after the stay time. The camera therefore returns to where it was when this was
        // called.
        this.setCameraOrthogrphicSizeController(new ALCameraOrthographicSizeControllerTimingTransMove(_priority, this._m_osOrthogrphicSizeController.orthographicSize, _stayFieldOfView, this._m_osOrthogrphicSizeController.orthographicSizeChgSpeed, _totalTime, _accTime, _stayTime, this._m_osOrthogrphicSizeController.orthographicSize, _fallbackTotalTime, _fallbackAccTime));
    }



    #region 摄像机设定
    /// <summary>
    /// 设定摄像机
    /// </summary>
    /// <param name="_settingInfo"></param>
    public void setCamera(WCGCameraSettingInfo _settingInfo)
    {
        // A null settings object changes nothing, not even the controllers.
        if (_settingInfo == null)
            return;
        if (null != controlCamera)
        {
            controlCamera.orthographic = _settingInfo.isOrthographic;
            // A clipping value of 0 means "keep the camera's existing plane", so a plane can never
            // be set to exactly 0.
            if(_settingInfo.clippingNear != 0)
                controlCamera.nearClipPlane = _settingInfo.clippingNear;
            if (_settingInfo.clippingFar != 0)
                controlCamera.farClipPlane = _settingInfo.clippingFar;
            // Unity's GetComponentsInChildren also returns the Camera on the root object, so
            // controlCamera receives these values a second time here.
            Camera[] tempCameraArray = controlCamera.transform.GetComponentsInChildren<Camera>();
            if(tempCameraArray != null)
            {
                for(int i = 0; i < tempCameraArray.Length; i++)
                {
                    tempCameraArray[i].orthographic = _settingInfo.isOrthographic;
                    if (_settingInfo.clippingNear != 0)
                        tempCameraArray[i].nearClipPlane = _settingInfo.clippingNear;
                    if (_settingInfo.clippingFar != 0)
                        tempCameraArray[i].farClipPlane = _settingInfo.clippingFar;
                }
            }
        }
        // The default controller gets the configured size and becomes active. The camera itself
        // changes on the next frameCheck, because the controller is not yet inited.
        _m_svOrthographicSizeDefaultStateObj.setSize(_settingInfo.orthographicSize);
        this.setCameraPosController(new ALCameraPosControllerStaticPos(_settingInfo.cameraPosition));
        this.setCameraFocusController(new ALCameraFocusControllerStaticPos(_settingInfo.cameraFocusPosition));
        this.setCameraFieldOfViewController(new ALCameraFieldOfViewControllerStaticValue(_settingInfo.cameraFieldOfView));
        this.setCameraOrthogrphicSizeController(_m_svOrthographicSizeDefaultStateObj);
    }

    /// <summary>
    /// 改变摄像机大小
    /// </summary>
    /// <param name="_deltaSize"></param>
    public void chgOrthographicSize(float _deltaSize)
    {
        if (controlCamera == null)
        {
            return;
        }
        if (_m_osOrthogrphicSizeController == null)
            return;
        // Adjusts the default controller even when another controller is active. In that case the
        // change only shows once the default controller is made active again.
        _m_svOrthographicSizeDefaultStateObj.setSize(_m_svOrthographicSizeDefaultStateObj.orthographicSize + _deltaSize);
    }

    /// <summary>
    /// 设置摄像机大小
    /// </summary>
    /// <param name="_size"></param>
    public void setOrthographicSize(float _size, float _minSize, float _maxSize)
    {
        if (controlCamera == null)
        {
            return;
        }
        if (_m_osOrthogrphicSizeController == null)
            return;

        // For example, a size of 10 with a range of 3 to 8 becomes 8.
        _size = Mathf.Clamp(_size, _minSize, _maxSize);

        // Switching back to the default controller cancels any running transition, so the clamped
        // size takes effect on the next frame.
        if (this._m_osOrthogrphicSizeController != this._m_svOrthographicSizeDefaultStateObj)
        {
            this.setCameraOrthogrphicSizeController(this._m_svOrthographicSizeDefaultStateObj);
        }
        this._m_svOrthographicSizeDefaultStateObj.setSize(_size);
    }

    public void ScaleOrthographicSize(float _scale, float _minSize, float _maxSize)
    {
        if (controlCamera == null)
        {
            return;
        }
        if (_m_osOrthogrphicSizeController == null)
            return;

        // Scales the active controller's size, which may be partway through a transition, not the
        // default controller's stored size. For example, 5 × 1.2 = 6, then clamped to the range.
        this._m_tempOrthogrphicSize = this._m_osOrthogrphicSizeController.orthographicSize;
        this._m_tempOrthogrphicSize *= _scale;
        this._m_tempOrthogrphicSize = Mathf.Clamp(this._m_tempOrthogrphicSize, _minSize, _maxSize);

        if (this._m_osOrthogrphicSizeController != this._m_svOrthographicSizeDefaultStateObj)
        {
            this.setCameraOrthogrphicSizeController(this._m_svOrthographicSizeDefaultStateObj);
        }
        this._m_svOrthographicSizeDefaultStateObj.setSize(_m_tempOrthogrphicSize);
    }

    /// <summary>
    /// 设置正交大小
    /// </summary>
    /// <param name="_orthographicSize"></param>
    protected void _setOrthographicSize(float _orthographicSize)
    {
        if (controlCamera == null)
        {
            return;
        }
        this.controlCamera.orthographicSize = _orthographicSize;
        
        Camera[] tempCameraArray = controlCamera.transform.GetComponentsInChildren<Camera>();
        if (tempCameraArray != null)
        {
            for (int i = 0; i < tempCameraArray.Length; i++)
            {
                tempCameraArray[i].orthographicSize = _orthographicSize;
            }
        }

        // For example, a size of 12 gives Clamp01(6/12) = 0.5. Any size up to 6 gives 1.
        this._m_fInverseProportion = Mathf.Clamp01(WCGCameraController.DefOrthographicSize / _orthographicSize);
        // Teammates see this view on their minimaps at this size against the default.
        WCGBattleTeamMatesPerspectiveMgr.instance.viewScaleChg(_orthographicSize / WCGCameraController.DefOrthographicSize);
    }

    /// <summary>
    /// 正交大小改变时
    /// </summary>
    public void onOrthographChange()
    {
        //屏幕大小
        Vector2 tempUIPos = Vector2.zero;
        //左下
        tempUIPos.Set(0, 0);
        // Three canvas pixel corners are projected onto the ground plane in this order:
        // bottom-left, bottom-right (stored in stageLeftTopWordPos), and top-right (stored in
        // stageRightTopWordPos).
        Vector3 stageLeftDownWordPos = _getGroundPos(tempUIPos);
        //右下
        tempUIPos.Set(WCGSingleton<WCGGame>.instance.mainCamera.fullCanvas.pixelRect.width, 0);
        Vector3 stageLeftTopWordPos = _getGroundPos(tempUIPos);
        //右上
        tempUIPos.Set(WCGSingleton<WCGGame>.instance.mainCamera.fullCanvas.pixelRect.width, WCGSingleton<WCGGame>.instance.mainCamera.fullCanvas.pixelRect.height);
        Vector3 stageRightTopWordPos = _getGroundPos(tempUIPos);
        // x is the ground length of the screen's bottom edge and y is the ground length of its
        // right edge, in world units.
        _m_vScreenWordSize.x = (stageLeftTopWordPos - stageLeftDownWordPos).magnitude;
        _m_vScreenWordSize.y = (stageRightTopWordPos - stageLeftTopWordPos).magnitude;

        // Half of each edge vector. refreshFogOffset subtracts both from the focus point to reach
        // the bottom-left ground corner.
        _m_vScreenXHalfForward = (stageLeftTopWordPos - stageLeftDownWordPos) * 0.5f;
        _m_vScreenZHalfForward = (stageRightTopWordPos - stageLeftTopWordPos) * 0.5f;

        //refresh fog info 
        refreshFogInfo();
        // Both methods read the half vectors computed above, so they must run after those are
        // updated.
        refreshFogOffset();
    }

    private Vector2 _m_vTmpLeftDownScreenPos = Vector2.zero;

    public void refreshFogInfo()
    {
        // The fog is untouched before a battle starts. The half vectors are still stored, so later
        // calls can use them.
        if (_AWCGGStageBattle.instance == null || !_AWCGGStageBattle.instance.BattleMgr.isBattleStart)
            return;

        //重设tiling
        _m_vTmpTilingX.x = _m_vScreenXHalfForward.x * 2 / _AWCGGStageBattle.instance.BattleMgr.Map.mapWidth;
        // The fraction of the map that each screen edge spans, along each axis. For example, a
        // half x of 10 on a map 100 wide gives 20/100 = 0.2.
        _m_vTmpTilingX.y = _m_vScreenXHalfForward.z * 2 / _AWCGGStageBattle.instance.BattleMgr.Map.mapLength;
        _m_vTmpTilingZ.x = _m_vScreenZHalfForward.x * 2 / _AWCGGStageBattle.instance.BattleMgr.Map.mapWidth;
        _m_vTmpTilingZ.y = _m_vScreenZHalfForward.z * 2 / _AWCGGStageBattle.instance.BattleMgr.Map.mapLength;

        // Set to 1 divided by the map's width and by its length.
        _m_vPixelUnitZ.x = 1 / _AWCGGStageBattle.instance.BattleMgr.Map.mapWidth;
        _m_vPixelUnitZ.y = 1 / _AWCGGStageBattle.instance.BattleMgr.Map.mapLength;

        WCGSingleton<WCGGame>.instance.mainCamera.fogMono.setFogTilling(_m_vTmpTilingX, _m_vTmpTilingZ, _m_vPixelUnitZ);
    }

    Vector2 _m_vTmpUv = Vector2.zero;
    public void refreshFogOffset()
    {
        if (_AWCGGStageBattle.instance == null || !_AWCGGStageBattle.instance.BattleMgr.isBattleStart)
            return;

        // Treats the focus point as the screen centre. For example, a focus x of 50 with
        // half-vector x components of 10 and 5 gives 35, and dividing by a map width of 100 gives
        // a u of 0.35.
        _m_vTmpLeftDownScreenPos.x = this.curFocusPos.x - _m_vScreenXHalfForward.x - _m_vScreenZHalfForward.x;
        _m_vTmpLeftDownScreenPos.y = this.curFocusPos.z - _m_vScreenXHalfForward.z - _m_vScreenZHalfForward.z;
        _m_vTmpUv.x = _m_vTmpLeftDownScreenPos.x / _AWCGGStageBattle.instance.BattleMgr.Map.mapWidth;
        _m_vTmpUv.y = _m_vTmpLeftDownScreenPos.y / _AWCGGStageBattle.instance.BattleMgr.Map.mapLength;

        WCGSingleton<WCGGame>.instance.mainCamera.fogMono.setFogOffset(_m_vTmpUv.x, _m_vTmpUv.y);
    }

    /// <summary>
    /// Casts the ray from the given pixel and slides its near-plane origin along the camera's
    /// forward direction until y is 0. Using forward instead of the ray direction is exact for an
    /// orthographic camera, whose rays are all parallel to forward.
    /// </summary>
    protected Vector3 _getGroundPos(Vector2 _uiPos)
    {
        Ray tempUIPoint = controlCamera.ScreenPointToRay(_uiPos);
        Vector3 stageForwardNrm = controlCamera.transform.forward.normalized;

        Vector3 temp = tempUIPoint.GetPoint(0);
        // For example, an origin y of 10 and a forward y of -0.5 give a step of -20, so the result
        // moves 20 along forward and lands at y = 0. A camera whose forward has no y component
        // gives no finite point.
        Vector3 result = temp - (temp.y / stageForwardNrm.y) * stageForwardNrm;
        return result;
    }
    #endregion

    private Vector2 _m_vScreenWordSize = Vector2.zero;
    /// <summary>
    /// These are world-space half edges. The fog methods read only their x and z components.
    /// </summary>
    private Vector3 _m_vScreenXHalfForward = Vector2.zero;
    private Vector3 _m_vScreenZHalfForward = Vector2.zero;

    private Vector2 _m_vTmpTilingX = Vector2.zero;
    private Vector2 _m_vTmpTilingZ = Vector2.zero;
    /// <summary>
    /// Starts at one until refreshFogInfo sets it.
    /// </summary>
    private Vector2 _m_vPixelUnitZ = Vector2.one;
    #endregion
}
