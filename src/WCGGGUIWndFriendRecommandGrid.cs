/*
 * Keeps one row per friend recommendation in sync with the friend manager's recommandList, and
 * turns row clicks into manager requests. refreshWindow matches rows to recommendations by index,
 * and onAddRecommand simply reruns it. onRemoveRecommand removes one row, found by UID, after its
 * delete animation. The item list exists only after _onWndInitDone, and tempWndItem is a scratch
 * field shared by these methods.
 */
using System.Collections.Generic;
using GarvaFen;

public class WCGGGUIWndFriendRecommandGrid : _ATALUGUISubWndBasicContainer<WCGGGUIMonoFriendRecommandItem, WCGGGUIMonoFriendRecommandGrid, WCGGGUIWndFriendRecommandItem>
{
	//---------------------------------------------------variable--------------------------------------------------

	//---var---
	protected List<WCGGGUIWndFriendRecommandItem> _m_lItemList;

	//---tmp---
	protected WCGGGUIWndFriendRecommandItem tempWndItem;

	//--------------------------------------------------function---------------------------------------------------

	//---constructive function---

	public WCGGGUIWndFriendRecommandGrid( WCGGGUIMonoFriendRecommandGrid _wnd ) : base ( _wnd )
	{
	}

	//---public function---

	//---protected function---

	protected override WCGGGUIWndFriendRecommandItem _createItemWnd ( WCGGGUIMonoFriendRecommandItem _itemMono )
	{
		return new WCGGGUIWndFriendRecommandItem ( _itemMono );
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

	protected override void _onWndInitDone ()
	{
		if(null == wnd)
		{
			return;
		}

		_m_lItemList = new List<WCGGGUIWndFriendRecommandItem>();
	}

	//刷新界面
	public void refreshWindow()
	{
		List<WCGRecommand> tRecommandList = WCGSingleton<WCGFriendMgr>.instance.recommandList;

		WCGRecommand tRecommand;
		for(int i = 0; i < tRecommandList.Count; ++i)
		{
			tRecommand = tRecommandList[i];
			// With 4 recommendations and 6 rows, rows 0 to 3 are reused and the trailing loop
			// below removes rows 5 and 4.
			if(i >= _m_lItemList.Count)
			{
				tempWndItem = addItemWnd();
				if(tempWndItem == null)
				{
					continue;
				}

				// Handlers are attached only when a row is created, so repeated refreshes never
				// stack duplicate subscriptions.
				tempWndItem.clickDelect += _clickDelect;
				tempWndItem.clickDetail += _clickDetail;
				tempWndItem.clickApp += _clickApp;
				_m_lItemList.Add(tempWndItem);
			}
			else
			{
				tempWndItem = _m_lItemList[i];
			}

			tempWndItem.setItem(tRecommand);
		}

		for(int i = _m_lItemList.Count - 1; i >= tRecommandList.Count; --i)
		{
			tempWndItem = _m_lItemList[i];
			removeItemWnd(tempWndItem);
			_m_lItemList.Remove(tempWndItem);
		}
	}

	public void onAddRecommand(WCGRecommand _recommand)
	{
		// The added recommendation itself is not used; the whole list is matched again instead.
		refreshWindow();
	}

	public void onRemoveRecommand(WCGRecommand _recommand)
	{
        if(_recommand == null)
        {
            return;
        }

        tempWndItem = _m_lItemList.Find((WCGGGUIWndFriendRecommandItem recommandSubWnd) => { return recommandSubWnd.recommandData != null && recommandSubWnd.recommandData.getUID() == _recommand.getUID(); });
        if(tempWndItem != null)
        {
            // Held in a local because the removal runs in the animation callback, after
            // tempWndItem may have been reused.
            WCGGGUIWndFriendRecommandItem tRemoveItem = tempWndItem;
            tRemoveItem.playerDelectAnim(()
            =>
            {
                // Unlike application removal, no tip is shown.
                removeItemWnd(tRemoveItem);
                _m_lItemList.Remove(tRemoveItem);
            });
        }
	}

    private void _clickDelect(WCGGGUIWndFriendRecommandItem _wndItem)
    {
        if(_wndItem == null || _wndItem.recommandData == null)
        {
            return;
        }

        // Only sends the request and leaves the row untouched.
        WCGSingleton<WCGFriendMgr>.instance.reqDeleteRecommend(_wndItem.recommandData.getUID());
    }

    private void _clickDetail(WCGGGUIWndFriendRecommandItem _wndItem)
    {
    }
    
    private void _clickApp(WCGGGUIWndFriendRecommandItem _wndItem)
    {
        if(_wndItem == null || _wndItem.recommandData == null)
        {
            UnityEngine.Debug.LogError("error! _wndItem == null || _wndItem.recommandData == null ");
            return;
        }

        // The friend cap check and the existing-friend check come before the apply request, and
        // each failure is reported as a tip.
        if(WCGSingleton<WCGFriendMgr>.instance.isFriendCountReachMax())
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*friend_count_reach_max"));
            return;
        }

        if(WCGSingleton<WCGFriendMgr>.instance.getFriend(_wndItem.recommandData.getUID()) != null)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*player_is_your_friend", _wndItem.recommandData.getName()));
            return;
        }

        WCGSingleton<WCGFriendMgr>.instance.reqReqApplyForAdd(_wndItem.recommandData.getUID());
    }
}
