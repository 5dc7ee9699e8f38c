/*
 * Runs the battle quick-message notice layer, a shared window on the NOTICE_NOOP layer that shows
 * who sent which quick message. It owns a notice grid and a cache of notice items built from a
 * template mono. The grid takes items out of this cache with popQuickMessageNoticeItem and hands
 * them back with pushQuickMessageNoticeItem once their animation ends. Callers start a notice with
 * addNewNotice, which does nothing until the grid exists.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndBattleQuickMessageNotice : _AWCGGGUIBasicWnd<WCGGGUIMonoBattleQuickMessageNotice>
{
	private WCGGGUIWndBattleQuickMessageNoticeGrid _m_wMessageNoticeGrid;
	/// <summary>
	/// Pool of notice item windows created from wnd.monoTempleteNoticeItem under this window's
	/// transform; it is null when the mono has no template.
	/// </summary>
	private WCGQuickMessageNoticeUICache _m_ucMessageNoticeCache;

	private static WCGGGUIWndBattleQuickMessageNotice _g_instance = new WCGGGUIWndBattleQuickMessageNotice();
	
	protected WCGGGUIWndBattleQuickMessageNotice()
		: base(GarvaFen.EALUIWndLayer.NOTICE_NOOP)
	{
	}
	
	public static WCGGGUIWndBattleQuickMessageNotice instance
	{
		get
		{
			if (_g_instance == null)
			{
				_g_instance = new WCGGGUIWndBattleQuickMessageNotice();
			}
			return _g_instance;
		}
	}
	
	protected override string _monoAssetPath { get { return WCGGGUIMonoBattleQuickMessageNotice.assetPath; }}
	
	protected override string _monoObjName { get { return WCGGGUIMonoBattleQuickMessageNotice.objName; }}
	
	protected override GarvaFen.ALResourceCore _resourceCore { get { return WCGGameResCore.instance; }}
	
	/// <summary>
	/// Showing this window also shows the grid, which has empty show and hide handlers of its own.
	/// </summary>
	protected override void _onShowWnd()
	{
		if (_m_wMessageNoticeGrid != null)
		{
			_m_wMessageNoticeGrid.showWnd();
		}
	}
	
	protected override void _onHideWnd()
	{
	}
	
	protected override void _onReset()
	{
		if (_m_wMessageNoticeGrid != null)
		{
			_m_wMessageNoticeGrid.resetWnd();
		}
	}
	
	/// <summary>
	/// The grid is discarded first, because its discard pushes its live items back into the cache,
	/// and the cache is discarded after that.
	/// </summary>
	protected override void _onDiscard()
	{
		if (_m_wMessageNoticeGrid != null)
		{
			_m_wMessageNoticeGrid.discard();
		}
		_m_wMessageNoticeGrid = null;
		if (_m_ucMessageNoticeCache != null)
		{
			_m_ucMessageNoticeCache.discard();
		}
		_m_ucMessageNoticeCache = null;
	}
	
	protected override void _onWndInitDone()
	{
		if (wnd == null)
		{
			return;
		}
		
		if (wnd.monoMessageGrid != null)
		{
			_m_wMessageNoticeGrid = new WCGGGUIWndBattleQuickMessageNoticeGrid(wnd.monoMessageGrid);
		}
		if (wnd.monoTempleteNoticeItem != null)
		{
			_m_ucMessageNoticeCache = new WCGQuickMessageNoticeUICache(wnd.transform, 3, 4);
			_m_ucMessageNoticeCache.init(wnd.monoTempleteNoticeItem);
		}
	}
	#region 对外接口
	/// <summary>
	/// Returns null when no cache exists; the grid then logs an error and adds no notice.
	/// </summary>
	public WCGGGUIWndBattleQuickMessageNoticeItem popQuickMessageNoticeItem()
	{
		if (_m_ucMessageNoticeCache != null)
		{
			return _m_ucMessageNoticeCache.popItem();
		}
		return null;
	}
	
	/// <summary>
	/// A null item is ignored. With no cache the item is only logged and is not kept anywhere.
	/// </summary>
	public void pushQuickMessageNoticeItem(WCGGGUIWndBattleQuickMessageNoticeItem _wndItem)
	{
		if (_wndItem == null)
		{
			return;
		}
		if (_m_ucMessageNoticeCache != null)
		{
			_m_ucMessageNoticeCache.pushBackCacheItem(_wndItem);
		}else{
			Debug.LogError("_m_ucMessageNoticeCache == null");
		}
	}
	
	/// <summary>
	/// Silently drops the notice when the mono had no message grid.
	/// </summary>
	public void addNewNotice(_AWCGOpponent _player, WCGQuickMessageRefObj _messageRef)
	{
		if (_m_wMessageNoticeGrid != null)
		{
			_m_wMessageNoticeGrid.addItem(_player, _messageRef);
		}
	}
	#endregion
}
