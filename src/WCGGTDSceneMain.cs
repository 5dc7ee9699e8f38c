/*
 * Main 3D scene: loads through the game resource core and, once initialised, sets the camera from
 * the main camera settings.
 */
using UnityEngine;
using GarvaFen;

// 3d场景:主场景
public class WCGGTDSceneMain : _ATWCGBasicTDScene<WCGGTDSceneMain>
{
	protected override ALResourceCore 	_resourceCore	
	{
		get
		{
			return WCGGameResCore.instance;
		}
	}

	protected override void _onSceneInited()
	{
		WCGCameraController.instance.setCamera(WCGGameCommonInfo.instance.obj.mainCameraSettingInfo);
	}
}
