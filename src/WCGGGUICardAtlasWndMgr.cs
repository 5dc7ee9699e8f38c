/*
 * Gives the base manager the card atlas windows: center tips, atlas, upgrade queue, upgradable
 * list, speed-up and completion. It also hands out one manager, created lazily.
 */
using GarvaFen;

public class WCGGGUICardAtlasWndMgr : _AALUIWndMgr
{
	/// <summary>
	/// Starts null; the first read of instance creates the manager.
	/// </summary>
	private static WCGGGUICardAtlasWndMgr _g_instance = null;

	/// <summary>
	/// Public, so code can build other managers besides the one held in _g_instance.
	/// </summary>
	public WCGGGUICardAtlasWndMgr()
		: base(true)
	{

	}

	public static WCGGGUICardAtlasWndMgr instance
	{
		get
		{
			if (null == _g_instance)
			{
				_g_instance = new WCGGGUICardAtlasWndMgr();
			}
			return _g_instance;
		}
	}

	protected override void _getLoadObjList(System.Collections.Generic.List<_AALBasicLoadObj> _recList)
	{
		if (null == _recList)
			return;
		_recList.Add(WCGGGUIWndCenterTips.instance);
		_recList.Add(WCGGGUIWndCardAtlas.instance);//卡牌图鉴
		_recList.Add(WCGGGUIWndCardUpQueue.instance);//卡牌升级队列
		_recList.Add(WCGGGUIWndCanUpCardList.instance);//卡牌可升级列表
		_recList.Add(WCGGGUIWndCanUpCardSpeedUp.instance);//卡牌可加速升级
		_recList.Add(WCGGGUIWndCardCardUpComplete.instance);//卡牌合成
	}
}
