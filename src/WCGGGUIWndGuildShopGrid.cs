/*
 * Fills the guild shop grid with one goods item per entry in the guild shop manager and locks the
 * slots beyond what the guild's level unlocks. refreshDailyShopGoodsListData rebuilds every item,
 * or asks the server for the goods list when the manager has none; the other refresh methods
 * update existing items in place. Slot unlocking comes from the shop grid reference for the GUILD
 * shop type, whose unlock_guild_lv_grid entries pair a minimum guild level with a slot count. A
 * click on an item goes through _onClickGoods, which reports it sold, buys free goods at once or
 * queues the buy dialog.
 */
using System.Collections.Generic;

/// <summary>
/// 商店.
/// </summary>
public class WCGGGUIWndGuildShopGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoShopGoodsItem, WCGGGUIMonoGuildShopGrid, WCGGGUIWndShopGoodsItem> {
    /// <summary>
    /// Items in display order, and each index is used as the slot number for locking. The list is
    /// created in _onWndInitDone and set to null on discard, so the public refresh methods need
    /// init to have run.
    /// </summary>
    private	List<WCGGGUIWndShopGoodsItem>		_m_lShopGoodsItemList;

    private	EWCGShopType						_m_eShopType = EWCGShopType.GUILD;
    /// <summary>
    /// Cached unlock count, reset to -1 whenever the list is rebuilt; refreshShopGridInfo compares
    /// against it to skip a relock pass.
    /// </summary>
    private	int									_m_iUnlockGridNum = -1;

    //===============================================================================
    //  public function
    //===============================================================================
    public WCGGGUIWndGuildShopGrid( WCGGGUIMonoGuildShopGrid _containerMono ): base( _containerMono ) {}

    //===============================================================================
    //  private function - for _ATWCGGGUIWndContainer
    //===============================================================================
    protected override WCGGGUIWndShopGoodsItem _createItemWnd( WCGGGUIMonoShopGoodsItem _itemMono ) {
        // Each item gets _onClickGoods as its click callback.
        WCGGGUIWndShopGoodsItem wItem = new WCGGGUIWndShopGoodsItem( _itemMono, _onClickGoods );
        return wItem;
    }

    //===============================================================================
    //  private function
    //===============================================================================
    protected override void _onDiscard() {
        _m_lShopGoodsItemList = null;
    }

    protected override void _onHideWnd() {}

    protected override void _onReset() {}

    protected override void _onShowWnd() {}

    protected override void _onWndInitDone() {
        _m_lShopGoodsItemList = new List<WCGGGUIWndShopGoodsItem>();
    }

    private void _onClickGoods( WCGShopGoodsInfo _goodsInfo ) {
        if( _goodsInfo == null ) return;
        if( _goodsInfo.isSold ) {
            WCGPMesMgr.instance.showOneBtnMes( WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*shopgoodsissold"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), null );
            return;
        }

        WCGShopGoodsPriceInfo priceInfo = _goodsInfo.getGoodsPriceInfo( 1 );
        // Goods that are not SERVER_GOODS and whose price info for argument 1 has num 0 are bought
        // straight away with count 1; all other goods go through the queued buy dialog.
        if( _goodsInfo.uniformRefObj.type != EWCGItemType.SERVER_GOODS && priceInfo != null && priceInfo.num == 0 ) {
            WCGSingleton<WCGShopProtocolMgr>.instance.sendBuyGoods( _goodsInfo.shopType, _goodsInfo.sId, 1 );   // 直接请求购买（都是0宝石，不浪费时间弹窗口）.
            return;
        }

        WCGSingleton<WCGGUIQueueMgr>.instance.AddNode( new WCGGUIAddQueueBuyGoodsNode( _goodsInfo ) );
    }


    // -获取商店的格子解锁数量.
    private int _getGridUnlockNum( int _level ) {
        WCGShopGridRefObj wRef = WCGSingleton<WCGRefCoreMgr>.instance.shopGridMap.getRef( (int)_m_eShopType );
        if( wRef == null ) return -1;

        WCGShopGridUnlockNum wGridUnlockInfo = null;
        // Walks the entries from last to first and returns the grid_num of the first one whose
        // min_level the guild has reached. With entries (min 1, 4 slots), (min 5, 6), (min 10, 8),
        // level 7 skips min 10 and returns 6, and level 0 matches none and returns 0. A missing
        // reference returns -1, which refreshShopGridInfo treats as all slots open.
        for( int i=wRef.unlock_guild_lv_grid.Count-1; i>-1; --i ) {
            wGridUnlockInfo = wRef.unlock_guild_lv_grid[i];
            if( wGridUnlockInfo == null ) continue;

            if( _level >= wGridUnlockInfo.min_level ) return wGridUnlockInfo.grid_num;
        }
        return 0;
    }

    // -获取商店解锁等级.
    private int _getGridUnlockLevel( int _num ) {
        WCGShopGridRefObj wRef = WCGSingleton<WCGRefCoreMgr>.instance.shopGridMap.getRef( (int)_m_eShopType );
        if( wRef == null ) return 0;

        WCGShopGridUnlockNum wGridUnlockInfo = null;
        // Returns the min_level of the first entry with at least _num slots. With the same
        // entries, slot 5 returns 5 from the 6-slot entry, and slot 9 returns 0 because no entry
        // reaches it.
        for( int i=0; i<wRef.unlock_guild_lv_grid.Count; ++i ) {
            wGridUnlockInfo = wRef.unlock_guild_lv_grid[i];
            if( _num <= wGridUnlockInfo.grid_num ) return wGridUnlockInfo.min_level;
        }
        return 0;
    }


    //===============================================================================
    //  public function
    //===============================================================================
    // -刷新商品.
    public void refreshDailyShopGoodsListData() {
        _m_iUnlockGridNum = -1;

        _m_lShopGoodsItemList.Clear();
        // Both the tracked list and the container's items are cleared before rebuilding, so the
        // two stay in step.
        clearAll();

        List<WCGShopGoodsInfo> goodsInfoList = WCGSingleton<WCGGuildShopMgr>.instance.shopGoodsList;

        if( goodsInfoList == null || goodsInfoList.Count == 0 ) {
            // With no goods cached, the grid is left empty and a list request is sent; nothing
            // here fills the grid until this method runs again.
            WCGSingleton<WCGShopProtocolMgr>.instance.sendReqShopGoodsListInfo( _m_eShopType );
            return;
        }

        WCGGGUIWndShopGoodsItem wGoodsItemWnd = null;
        for( int i=0; i<goodsInfoList.Count; ++i ) {
            if( goodsInfoList[i] == null ) continue;

            // Null goods entries are skipped, so item indices can differ from positions in
            // goodsInfoList.
            wGoodsItemWnd = addItemWnd();
            if( wGoodsItemWnd == null ) continue;

            wGoodsItemWnd.setGoodsInfo( goodsInfoList[i] );
            _m_lShopGoodsItemList.Add( wGoodsItemWnd );
        }

        refreshShopGridInfo();
    }

    // -刷新商品购买次数.
    public void refreshDailyShopGoodsData( WCGShopGoodsInfo _goodsInfo ) {
        if( _goodsInfo == null ) return;
        // Matches by sid; if no item carries that sid, the update is dropped.
        WCGGGUIWndShopGoodsItem wShopGoodwItem = _m_lShopGoodsItemList.Find( goods => goods.sid == _goodsInfo.sId );
        if( wShopGoodwItem != null ) wShopGoodwItem.setGoodsInfo( _goodsInfo );
    }

    // -刷新商品售价.
    public void refreshDailyShopGoodsPrice() {
        WCGGGUIWndShopGoodsItem wGoodsItemWnd = null;

        for( int i=0; i<_m_lShopGoodsItemList.Count; ++i ) {
            wGoodsItemWnd = _m_lShopGoodsItemList[i];
            if( wGoodsItemWnd == null ) continue;

            wGoodsItemWnd.refreshGoodsPrice();
        }
    }


    // -刷新商品格子解锁状况.
    public void refreshShopGridInfo() {
        int unlockNum = _getGridUnlockNum( WCGSingleton<WCGGuildMgr>.instance.guild.level );
        // Skips the relock pass when the unlock count equals the cached value.
        if( unlockNum == _m_iUnlockGridNum && _m_lShopGoodsItemList != null ) return;

        WCGGGUIWndShopGoodsItem wGoodsItemWnd = null;
        for( int i=0; i<_m_lShopGoodsItemList.Count; ++i ) {
            wGoodsItemWnd = _m_lShopGoodsItemList[i];
            if( wGoodsItemWnd == null ) continue;
            
            // Slot index i is unlocked when it is below the count, and a locked slot shows the
            // level for slot i+1. With 4 unlocked slots, i = 4 is locked and shows
            // _getGridUnlockLevel(5).
            if( unlockNum == -1 || i < unlockNum ) wGoodsItemWnd.refreshGoodsUnlock( true, 0 );
            else wGoodsItemWnd.refreshGoodsUnlock( false, _getGridUnlockLevel(i+1) );
        }
    }
}
