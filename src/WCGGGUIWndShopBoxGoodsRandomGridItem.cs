/*
 * Draws one preview item: translated name, icon, count text and a text colour chosen by quality,
 * all taken from the uniform config for the id.
 */
using GarvaFen;
using UnityEngine;

/// <summary>
/// 商品盒子(福袋)物品格子
/// </summary>
public class WCGGGUIWndShopBoxGoodsRandomGridItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoShopBoxGoodsRandomGridItem>
{
    private WCGGuiWndSprite _m_wIcon; // 图标

    public WCGGGUIWndShopBoxGoodsRandomGridItem(WCGGGUIMonoShopBoxGoodsRandomGridItem _wnd) : base (_wnd) { }

    /// <summary>
    /// 窗口销毁要执行的代码
    /// </summary>
    protected override void _onDiscard()
    {
        if (_m_wIcon != null) { _m_wIcon.discard(); }
        _m_wIcon = null;
    }

    /// <summary>
    /// 窗口隐藏要执行的代码
    /// </summary>
    protected override void _onHideWnd()
    {
        
    }

    /// <summary>
    /// 重置所有要重置的数据和状态的代码 = 例如窗口打开的时候要初始化数据为默认值的部分
    /// </summary>
    protected override void _onReset()
    {
        if (_m_wIcon != null) { _m_wIcon.discardTexture(); }
    }

    /// <summary>
    /// 窗口显示要执行的代码
    /// </summary>
    protected override void _onShowWnd()
    {
        if (_m_wIcon != null) { _m_wIcon.showWnd(); }
    }

    /// <summary>
    /// 子窗口初始化要执行的部分
    /// </summary>
    protected override void _onWndInitDone()
    {
        if (null == wnd) { return; }
        _m_wIcon = new WCGGuiWndSprite(wnd.icon);
    }

    /// <summary>
    /// Does nothing if the mono or the uniform config for the id is missing. A null number leaves
    /// the count label as it was.
    /// </summary>
    public void refreshGoodsInfo(long _uniformId, WCGPreviewItemNum _itemNum)
    {
        if (null == wnd) { return; }
        var _uniformRefObj = WCGSingleton<WCGRefCoreMgr>.instance.uniformMap.getRef(_uniformId);
        if (_uniformRefObj == null) { return; }
        ALUGUICommon.setLabelTxt(wnd.itemName, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_uniformRefObj.name));
		if (_uniformRefObj.icon != null && _m_wIcon != null) { _m_wIcon.setTexture(_uniformRefObj.icon); }
        if (_itemNum != null)
        {
            // Unequal bounds show a range, so min 1 and max 3 gives 1~3. Equal bounds use the
            // translated #*XNum text filled with min.
            if (_itemNum.min != _itemNum.max)
            {
                ALUGUICommon.setLabelTxt(wnd.num, string.Format("{0}~{1}", _itemNum.min, _itemNum.max));
            }
            else
            {
                ALUGUICommon.setLabelTxt(wnd.num, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*XNum", _itemNum.min));
            }
        }
        wnd.ChgTextColorByQuality(_uniformRefObj.quality);
    }
}
