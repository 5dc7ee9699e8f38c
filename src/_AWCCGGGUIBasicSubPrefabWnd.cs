/*
 * Abstract base for sub windows built from prefabs. It gives the framework base this game's
 * default fallback texture and its shared texture cache manager.
 */
using GarvaFen;
//==============================
/*Class: _AWCCGGGUIBasicSubPrefabWnd

 * Desc: 包裹各种东西的UI界面基类，一般用于通过prefab放到场景工生成小的sub界面，便于管理
 * */
//==============================
public abstract class _AWCCGGGUIBasicSubPrefabWnd<T> : _ATALBasicUISubPrefabWnd<T> where T : _AALBasicUIWndMono
{

	public _AWCCGGGUIBasicSubPrefabWnd(T _wnd)
		: base(_wnd)
	{
	}

	protected override UnityEngine.Texture _defaultReplaceTexture
	{
		// The game's common default texture, returned as the base's replacement texture.
		get { return WCGGameCommonInfo.instance.obj.defaultTexture; }
	}
	protected override GarvaFen._AALUITextureCacheMgr _textureCacheMgr
	{
		// The game's shared texture cache, so every derived window uses one cache.
		get { return WCGGGUITextureCacheMgr.instance; }
	}
}
