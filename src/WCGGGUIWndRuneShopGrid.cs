/*
 * Container for rune shop item windows, each built with the same click handler. Clicking a sold
 * goods shows a one-button message; any other goods opens the goods details scene rather than the
 * buy scene. Its list refresh empties the container through clearAll and adds no items.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIWndRuneShopGrid : _ATALUGUISubWndBasicContainer<WCGGGUIMonoShopGoodsItem,WCGGGUIMonoRuneShopGrid,WCGGGUIWndShopGoodsItem>
{
    #region 基本方法，可以覆盖实现
    public WCGGGUIWndRuneShopGrid(WCGGGUIMonoRuneShopGrid _containerMono)
        :base(_containerMono)
    {

    }

    protected override WCGGGUIWndShopGoodsItem _createItemWnd(WCGGGUIMonoShopGoodsItem _itemMono)
    {
        WCGGGUIWndShopGoodsItem itemWnd = new WCGGGUIWndShopGoodsItem(_itemMono, _onClickGoods);
        return itemWnd;
    }

    protected override void _onDiscard()
    {
    }

    protected override void _onHideWnd()
    {
    }

    protected override void _onReset()
    {
    }

    protected override void _onShowWnd()
    {
    }

    protected override void _onWndInitDone()
    {
    }
    #endregion

    #region 操作返回事件
    private void _onClickGoods(WCGShopGoodsInfo _goodsInfo)
    {
        if(_goodsInfo == null)
            return;
        if(_goodsInfo.isSold)
        {
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*shopgoodsissold"), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"), null);
            return;
        }
        // Passes the goods to the details scene; sold goods never reach it because of the check
        // above.
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneGoodsDetails>.instance.EnterScene(_goodsInfo);
    }
    #endregion

    #region 信息刷新
    /// <summary>
    /// 刷新商品列表数据
    /// </summary>
    public void refreshRuneShopGoodsListData()
    {
        clearAll();
    }
    #endregion

}
