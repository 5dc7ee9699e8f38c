using System;
using UnityEngine;

/// <summary>
/// Serializable camera preset; the near and far clipping planes bound what the camera shows.
/// </summary>
[Serializable]
public class WCGCameraSettingInfo
{
    public Vector3 cameraPosition;//位置
    public Vector3 cameraFocusPosition;//焦点
    public float cameraFieldOfView;//视野
    public bool isOrthographic;//正交或透视
    public float orthographicSize; //对应正交视口的大小
    public float clippingNear; //观察范围为从摄像机的近剪切平面至摄像机的远剪切平面
    public float clippingFar; //观察范围为从摄像机的近剪切平面至摄像机的远剪切平面

    public WCGCameraSettingInfo()
    {
    }
}
