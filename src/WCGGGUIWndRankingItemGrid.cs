/*
 * Binds a list of WCGRankInfo to the base grid. setItemList stores the list and sets the item
 * count to its length, and _refreshItemwnd fills the row for a given index from that list. Reset
 * and discard clear the stored list in place.
 */
using GarvaFen;
using System.Collections.Generic;

public class WCGGGUIWndRankingItemGrid : _AALUGUIBasicGridSubWnd<WCGGGUIMonoRankingItem, WCGGGUIMonoRankingItemGrid, WCGGGUIWndRankingItem>
{
	private List<WCGRankInfo> _m_lRankInfoList;
	public WCGGGUIWndRankingItemGrid( WCGGGUIMonoRankingItemGrid _containerMono ) : base(_containerMono) { }
	protected override WCGGGUIWndRankingItem _createItemWnd(WCGGGUIMonoRankingItem _itemMono)
    {
		return new WCGGGUIWndRankingItem(_itemMono);
	}
	protected override void _refreshItemwnd(WCGGGUIWndRankingItem _itemWnd, int _itemIdx)
    {
		// An index past the list passes null, which setItem ignores, so that row keeps its last
		// content.
		if (_itemIdx >= _m_lRankInfoList.Count)
        {
			_itemWnd.setItem(null);
			return;
		}
		WCGRankInfo rankInfo = _m_lRankInfoList[_itemIdx];

        _itemWnd.setItem(rankInfo);
	}

    protected override void _onShowWnd() { }
    protected override void _onHideWnd()
    {
    }
    protected override void _onReset()
    {
        if(null != _m_lRankInfoList )
        {
            _m_lRankInfoList.Clear();
        }
    }
    protected override void _onDiscard()
    {
        if( null != _m_lRankInfoList )
        {
            _m_lRankInfoList.Clear();
        }
    }
    protected override void _onWndInitDone() {
        if (null == wnd)
        {
            return;
        }

        _m_lRankInfoList = new List<WCGRankInfo>();
    }

    public void setItemList( List<WCGRankInfo> _rankInfoList )
    {
        // A null list is ignored, and the grid keeps its previous list and count.
        if( null == _rankInfoList )
        {
            return;
        }
        _m_lRankInfoList = _rankInfoList;
        _refreshAllItem();
    }

    protected void _refreshAllItem()
    {
        if (null == _m_lRankInfoList)
        {
            // With no list, the count drops to 0.
            setItemCount(0);
        }
        else
        {
            setItemCount(_m_lRankInfoList.Count);
        }
    }
}
