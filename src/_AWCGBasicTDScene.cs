/*
 * Base for 3D scenes loaded from asset bundles. enterScene with an index stores a clone of it and
 * enters the scene. Entering loads the asset through the subclass's resource core, and the
 * callback loads the scene named by objName through ALSceneMgr.loadSingleScene. The loaded scene
 * info then marks the scene initialised, and quitting discards that info and clears the index.
 */
using UnityEngine;
using GarvaFen;

// 3D场景基类
public abstract class _AWCGBasicTDScene : _AALBasicScene
{
	private WCGBasicResIndexInfo	_m_siSceneIndex;
	private ALSceneInfo	_m_siSceneInfo;
	protected abstract ALResourceCore  _resourceCore { get; }

	protected _AWCGBasicTDScene() : base(2)
	{
		_m_siSceneIndex	= null;
		_m_siSceneInfo	= null;
	}

	protected override void _onEnterScene ()
	{
		if (0 == _m_siSceneIndex.mainId && 0 == _m_siSceneIndex.subId)
		{
			Debug.LogError("load scene 0-0!");	 // 合法的场景ID，不允许从0-0开始
			return;
		}
		_resourceCore.loadAsset(_m_siSceneIndex.assetPath,_assetDownloadedDelegate);
	}
	
	protected override void _onQuitScene ()
	{
		_m_siSceneIndex	= null;
		// 关闭此场景
		if (null != _m_siSceneInfo) 
		{
			_m_siSceneInfo.discard();
		}
		_m_siSceneInfo	= null;
	}

	public void 	enterScene(WCGBasicResIndexInfo _sceneIndex, System.Action _initedDelegate)
	{
		if (null == _sceneIndex)
		{
			Debug.LogError("load scene null!");	 // 合法的场景ID
			if(null != _initedDelegate)
			{
				_initedDelegate();
			}
			return;
		}
		// With the same main and sub id as the current scene, the inited delegate runs at once and
		// nothing reloads. After a quit the index is null, so the same ids load again.
		if (null != _m_siSceneIndex && _m_siSceneIndex.mainId == _sceneIndex.mainId && _m_siSceneIndex.subId == _sceneIndex.subId)
		{
			if(null != _initedDelegate)	// 复用上次的场景
			{
				_initedDelegate();
			}
			return;
		}
		_m_siSceneIndex	= _sceneIndex.Clone() as WCGBasicResIndexInfo;
		_m_siSceneIndex.mainId	= _sceneIndex.mainId;
		_m_siSceneIndex.subId	= _sceneIndex.subId;
		regInitDelegate(_initedDelegate);
		enterScene();
	}

	// 下载好资源后的回调函数
	protected void _assetDownloadedDelegate(bool _isSuc, ALAssetBundleObj _assetObj)
	{
		ALSceneMgr.instance.loadSingleScene(_m_siSceneIndex.objName, null, _onSceneLoaded);
	}

	// 加载场景后的处理方式
	protected void _onSceneLoaded(ALSceneInfo _sceneInfo)
	{
		_m_siSceneInfo	= _sceneInfo;
		setSceneInited();
	}
}

// 模板化的_AWCGBasicTDScene类
public abstract class _ATWCGBasicTDScene<T> : _AWCGBasicTDScene where T : _AWCGBasicTDScene, new()
{
	/// <summary>
	/// Created lazily on first access and then reused for every later access.
	/// </summary>
	private static T _g_instance;
	public static T instance
	{
		get
		{
			if(null == _g_instance)
			{
				_g_instance	= new T();
			}
			return _g_instance;
		}
	}
}
