/*
 * Loads one battle face prefab. The load step asks the game resource core for the asset bundle.
 * Its callback instantiates the named object with zero local position and unit scale. Every path
 * ends by marking the load done, and discarding releases the instance.
 */
using UnityEngine;
using GarvaFen;

public class WCGGBattleAddFaceLoadInfo : _AALBasicLoadObj
{
	private int					_m_iOpSerialize;
	private GameObject			_m_goFace;
	private WCGBattleFaceResPathInfo	_m_niFaceAssetInfo;
	
	public WCGGBattleAddFaceLoadInfo(WCGBattleFaceResPathInfo _pathInfo)
	{
		_m_niFaceAssetInfo	= _pathInfo;
	}
	
	public GameObject goFace
	{
		get
		{
			return _m_goFace;
		}
	}
	
	protected override void _loadOp()
	{
		WCGGameResCore.instance.loadAsset(_m_niFaceAssetInfo.assetPath,_loadUIDelegate);
	}
	
	protected override void _discard()
	{
		ALCommon.releaseGameObj(_m_goFace);
		_m_goFace	= null;
	}
	
	/// <summary>
	/// Resource core callback; on a failed bundle load goFace stays null, but the load is still
	/// marked done so waiting delegates run.
	/// </summary>
	protected void	_loadUIDelegate(bool _isSuc, ALAssetBundleObj _assetObj)
	{
		if (!_isSuc) 
		{
			Debug.LogError ("Load GUI Assset: " + _m_niFaceAssetInfo.assetPath + " res file load fail!");
			_setLoadDone ();
			return;
		}

        GameObject tmpObj = _assetObj.load (_m_niFaceAssetInfo.wndObjName) as GameObject;
		if (null == tmpObj)
		{
			Debug.LogError ("load res: " + _m_niFaceAssetInfo.wndObjName + " error!");
			// A missing object is still marked done, so waiters continue with goFace null.
			_setLoadDone ();
			return;
		}

		_m_goFace	= GameObject.Instantiate(tmpObj) as GameObject;
		_m_goFace.transform.localPosition = Vector3.zero;
		_m_goFace.transform.localScale = new Vector3(1f, 1f, 1f);

		_setLoadDone ();
	}
}
