/*
 * Keeps one row per pending friend application in sync with the friend manager's appList, and
 * turns row button clicks into manager requests. refreshWindow matches rows to applications by
 * index, reusing, adding or removing rows. onRemoveApp instead removes a single row, found by UID,
 * after its delete animation and then shows a tip. The item list is created in _onWndInitDone, and
 * tempWndItem is a scratch field shared by these methods.
 */
using System.Collections.Generic;
using GarvaFen;

public class WCGGGUIWndFriendAppGrid : _ATALUGUISubWndBasicContainer<WCGGGUIMonoFriendAppItem, WCGGGUIMonoFriendAppGrid, WCGGGUIWndFriendAppItem>
{
	//---------------------------------------------------variable--------------------------------------------------

	//---var---
	protected List<WCGGGUIWndFriendAppItem> _m_lItemList;

	//---tmp---
	protected WCGGGUIWndFriendAppItem tempWndItem;

	//--------------------------------------------------function---------------------------------------------------

	//---constructive function---

	public WCGGGUIWndFriendAppGrid( WCGGGUIMonoFriendAppGrid _wnd ) : base ( _wnd )
	{
	}

	//---public function---

	//---protected function---

	protected override WCGGGUIWndFriendAppItem _createItemWnd ( WCGGGUIMonoFriendAppItem _itemMono )
	{
		return new WCGGGUIWndFriendAppItem ( _itemMono );
	}

	protected override void _onShowWnd ()
	{
	}
	
	protected override void _onHideWnd ()
	{
	}
	
	protected override void _onReset ()
	{
	}
	
	protected override void _onDiscard ()
	{
	}

	/// <summary>
	/// The item list is created only when a view is bound, and every other method of the grid reads
	/// it.
	/// </summary>
	protected override void _onWndInitDone ()
	{
		if(null == wnd)
		{
			return;
		}

		_m_lItemList = new List<WCGGGUIWndFriendAppItem>();
	}

	//刷新界面
	public void refreshWindow()
	{
		List<WCGFriendApp> tAppList = WCGSingleton<WCGFriendMgr>.instance.appList;
		WCGFriendApp tAppItem;
		for(int i = 0; i < tAppList.Count; ++i)
		{
			tAppItem = tAppList[i];
			// Rows are matched to applications by index: with 5 applications and 3 rows, rows 0 to
			// 2 are reused and two new rows are added.
			if(i >= _m_lItemList.Count)
			{
				tempWndItem = addItemWnd();
				if(tempWndItem == null)
				{
					continue;
				}

				// Handlers are attached only when a row is created, so a reused row is never
				// subscribed twice.
				tempWndItem.clickRefuse += _clickRefuse;
				tempWndItem.clickDetail += _clickDetail;
				tempWndItem.clickAgree += _clickAgree;
				_m_lItemList.Add(tempWndItem);
			}
			else
			{
				tempWndItem = _m_lItemList[i];
			}

			tempWndItem.setItem(tAppItem);
		}

		// Extra rows are dropped from the end so earlier indices stay valid: with 2 applications
		// and 5 rows, rows 4, 3 and 2 are removed in that order.
		for(int i = _m_lItemList.Count - 1; i >= tAppList.Count; --i)
		{
			tempWndItem = _m_lItemList[i];
			removeItemWnd(tempWndItem);
			_m_lItemList.Remove(tempWndItem);
		}
	}

	public void onAddNewApp(WCGFriendApp _appData)
	{
		refreshWindow();
	}

	public void onRemoveApp(WCGFriendApp _app)
	{
        if(_app == null)
        {
            return;
        }

        // Rows are matched by UID, not by reference, so a different instance of the same
        // application still finds its row.
        tempWndItem = _m_lItemList.Find((WCGGGUIWndFriendAppItem appSubWnd) => { return appSubWnd.appData != null && appSubWnd.appData.getUID() == _app.getUID(); });
        if(tempWndItem != null)
        {
            // Copied into a local because the removal runs later in the animation callback, when
            // the shared tempWndItem may already point at another row.
            WCGGGUIWndFriendAppItem tRemoveItem = tempWndItem;
            tRemoveItem.playerDelectAnim(()
            =>
            {
                removeItemWnd(tRemoveItem);
                _m_lItemList.Remove(tRemoveItem);
                WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*remove_app_success", _app.getName()));
            });
        }
	}

    private void _clickRefuse(WCGGGUIWndFriendAppItem _wndItem)
    {
        if(_wndItem == null || _wndItem.appData == null)
        {
            return;
        }

        // Only sends the request; this handler does not touch the row.
        WCGSingleton<WCGFriendMgr>.instance.reqRefuseFriendApp(_wndItem.appData.getUID());
    }

    private void _clickDetail(WCGGGUIWndFriendAppItem _wndItem)
    {
        UnityEngine.Debug.LogError("点击详情");
    }

    private void _clickAgree(WCGGGUIWndFriendAppItem _wndItem)
    {
        if(_wndItem == null || _wndItem.appData == null)
        {
            return;
        }

        // Both checks run before the request, so a full friend list or an existing friend is
        // reported as a tip and nothing is sent.
        if(WCGSingleton<WCGFriendMgr>.instance.isFriendCountReachMax())
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*friend_count_reach_max"));
            return;
        }

        if(WCGSingleton<WCGFriendMgr>.instance.getFriend(_wndItem.appData.getUID()) != null)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*player_is_your_friend", _wndItem.appData.getName()));
            return;
        }

        WCGSingleton<WCGFriendMgr>.instance.reqAcceptFriendApp(_wndItem.appData.getUID());
    }

	//---private function---
}
