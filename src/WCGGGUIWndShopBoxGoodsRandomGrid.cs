/*
 * Fills the lucky-bag preview grid with one item window per preview item in a draw card config.
 * Both public methods look up the config, clear the grid, and add a window for each preview
 * uniform id. Each window is paired with the preview number entry at the same index.
 * refreshBoxRandomGridItem reaches the draw card id through a shop goods' summon config, while
 * SetDataByDrawcardId takes the id directly.
 */
using GarvaFen;
using UnityEngine;

/// <summary>
/// 商品盒子(福袋)物品列表
/// </summary>
public class WCGGGUIWndShopBoxGoodsRandomGrid : _AWCGGGUIBasicSubWndContainer<WCGGGUIMonoShopBoxGoodsRandomGridItem, WCGGGUIMonoShopBoxGoodsRandomGrid, WCGGGUIWndShopBoxGoodsRandomGridItem>
{
    public WCGGGUIWndShopBoxGoodsRandomGrid(WCGGGUIMonoShopBoxGoodsRandomGrid _containerMono) : base (_containerMono) { }

    /// <summary>
    /// 创建子窗口的接口函数
    /// </summary>
    /// <returns></returns>
    override protected WCGGGUIWndShopBoxGoodsRandomGridItem _createItemWnd(WCGGGUIMonoShopBoxGoodsRandomGridItem _itemMono)
    {
        WCGGGUIWndShopBoxGoodsRandomGridItem _itemWnd = new WCGGGUIWndShopBoxGoodsRandomGridItem(_itemMono);
        return _itemWnd;
    }

    /// <summary>
    /// 窗口销毁要执行的代码
    /// </summary>
    override protected void _onDiscard() { }

    /// <summary>
    /// 窗口隐藏执行的代码
    /// </summary>
    override protected void _onHideWnd() { }

    /// <summary>
    /// 重置窗口修改过的数据部分 1.mono的子窗口可以不用理会
    /// </summary>
    override protected void _onReset() { }

    /// <summary>
    /// 窗口显示执行的代码
    /// </summary>
    override protected void _onShowWnd() { }

    /// <summary>
    /// 窗口初始化完毕执行的代码
    /// </summary>
    override protected void _onWndInitDone() { }

    /// <summary>
    /// 刷新商品盒子物品列表
    /// </summary>
    /// <param name="_goodsInfo"></param>
    public void refreshBoxRandomGridItem(WCGShopGoodsInfo _goodsInfo)
    {
        if (_goodsInfo == null) { return; }
        // Goods without a summon config have no draw card to preview, so the grid keeps its
        // current items.
        if (_goodsInfo.summonRefObj == null) { return; }
        WCGDrawCardRefObj drawCardRef = WCGSingleton<WCGRefCoreMgr>.instance.drawCardMap.getRef(_goodsInfo.summonRefObj.draw_card_id);
        if (drawCardRef == null) return;
        var uniformIdList = drawCardRef.preview_item_uniformId_list;
        var previewItemNumList = drawCardRef.preview_item_num_list;
        // Cleared only after the config is found, so a missing config leaves the old items shown.
        clearAll();
        WCGPreviewItemNum previewItemNum = null;
        WCGGGUIWndShopBoxGoodsRandomGridItem _wnd = null;
        for (int i = 0; i < uniformIdList.Count; i++)
        {
            _wnd = addItemWnd();
            // If the number list is shorter than the id list, later items reuse the last number
            // read. With an empty number list every item gets null and shows no number.
            if (i < previewItemNumList.Count)
            {
                previewItemNum = previewItemNumList[i];
            }
            _wnd.refreshGoodsInfo(uniformIdList[i], previewItemNum);
        }
    }

    /// <summary>
    /// Same fill as refreshBoxRandomGridItem, starting from a draw card id instead of a shop goods.
    /// </summary>
    public void SetDataByDrawcardId(int _drawCardId)
    {
        WCGDrawCardRefObj drawCardRef = WCGSingleton<WCGRefCoreMgr>.instance.drawCardMap.getRef(_drawCardId);
        if (drawCardRef == null) return;
        var uniformIdList = drawCardRef.preview_item_uniformId_list;
        var previewItemNumList = drawCardRef.preview_item_num_list;
        clearAll();
        WCGPreviewItemNum previewItemNum = null;
        WCGGGUIWndShopBoxGoodsRandomGridItem _wnd = null;
        for (int i = 0; i < uniformIdList.Count; i++)
        {
            _wnd = addItemWnd();
            if (i < previewItemNumList.Count)
            {
                previewItemNum = previewItemNumList[i];
            }
            _wnd.refreshGoodsInfo(uniformIdList[i], previewItemNum);
        }
    }
}
