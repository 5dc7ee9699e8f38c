/*
 * Loads one prefab for a battle group display, places a copy under a given parent and tears it
 * down on discard. `_loadOp` asks the game resource core for the asset path, with
 * `_loadUIDelegate` as the callback. The callback instantiates the named object, zeroes its local
 * position and resets its local scale under the parent. Subclasses drop their own references in
 * `_discardSelfControl`, after the shared object is released.
 */
using UnityEngine;
using GarvaFen;


public abstract class WCGBaseBattleGroupShowInfo:_AALBasicLoadObj
{

	public WCGBaseBattleGroupShowInfo(WCGCommonAssetPathInfo _info, Transform _parent, int _groupID)
	{
		_m_AssetInfo = _info;
		_m_parent = _parent;
		_m_lGroupID = _groupID;
	}

	protected WCGCommonAssetPathInfo _m_AssetInfo;
	protected Transform _m_parent;
	protected GameObject _m_gShowGo;

	protected int _m_lGroupID;
	public int GroupID { get { return _m_lGroupID; } }

	public GameObject ShowGO { get { return _m_gShowGo; } }

	protected override void _loadOp()
	{
		WCGGameResCore.instance.loadAsset(_m_AssetInfo.assetPath, _loadUIDelegate, null);
	}
		
	protected void _loadUIDelegate(bool _isSuc, GarvaFen.ALAssetBundleObj _assetObj)
	{
		if (!_isSuc)
		{
			Debug.LogError("Load GUI Assset: " + _m_AssetInfo.assetPath + " res file load fail!");

			// Load is marked done even on failure, so `ShowGO` stays null in that case.
			_setLoadDone();

			return;
		}

		GameObject _gTarObj = _assetObj.load(_m_AssetInfo.wndObjName) as GameObject;

		if (_gTarObj == null)
		{
			Debug.LogError("load res: " + _m_AssetInfo.wndObjName + " error!");

			_setLoadDone();

			return;
		}

		_m_gShowGo = GameObject.Instantiate<GameObject>(_gTarObj);

		if (_m_gShowGo != null)
		{
			_m_gShowGo.transform.SetParent(_m_parent);
			_m_gShowGo.transform.localPosition = Vector3.zero;
			_m_gShowGo.transform.localScale = Vector3.one;
		}

		_setLoadDone();
	}

	protected override void _discard()
	{
		// The parent reference is cleared so a discarded info no longer holds the transform.
		ALCommon.releaseGameObj(_m_gShowGo);
		_m_parent = null;

		_discardSelfControl();
	}

	protected abstract void _discardSelfControl();
}
