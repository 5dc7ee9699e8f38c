/*
 * Battle 3D scene: loads its scene asset through the game resource core and adds nothing on
 * initialisation.
 */
using UnityEngine;
using GarvaFen;

// 3d场景:战斗场景
public class WCGGTDSceneBattle : _ATWCGBasicTDScene<WCGGTDSceneBattle>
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
		// do nothing, 暂时没有附加功能
	}
}
