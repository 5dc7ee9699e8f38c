/*
 * Normal 3D scene, loaded through the platform resource core; once initialised it sets the camera
 * from the login camera settings.
 */
using UnityEngine;
using GarvaFen;

// 3d场景:普通场景，用于登陆、选区等情况
public class WCGPTDSceneNormal : _ATWCGBasicTDScene<WCGPTDSceneNormal>
{
	protected override ALResourceCore 	_resourceCore	
	{
		get
		{
			return WCGPlatResCore.instance;
		}
	}

	protected override void _onSceneInited()
	{
		WCGCameraController.instance.setCamera(WCGPLoginCommonInfo.instance.obj.cameraSettingInfo);
	}
}
