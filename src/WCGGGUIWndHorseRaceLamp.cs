/*
 * Singleton window that adds no behaviour of its own to the base race-lamp window; it only
 * supplies the base race lamp mono's asset path and object name for loading.
 */
using UnityEngine;

/// <summary>
/// 跑马灯窗口
/// </summary>
public class WCGGGUIWndHorseRaceLamp : _ATWCGGGUIWndBaseRaceLamp
{
	protected WCGGGUIWndHorseRaceLamp()
	{

	}

	private static WCGGGUIWndHorseRaceLamp _g_instance = new WCGGGUIWndHorseRaceLamp();
	public static WCGGGUIWndHorseRaceLamp instance
	{
		get
		{
			if (_g_instance == null)
			{
				_g_instance = new WCGGGUIWndHorseRaceLamp();
			}
			return _g_instance;
		}
	}

	protected override string _monoAssetPath
	{
		get { return WCGGGUIMonoBaseRaceLamp.assetPath; }
	}
	protected override string _monoObjName
	{
		get { return WCGGGUIMonoBaseRaceLamp.objName; }
	}
}
