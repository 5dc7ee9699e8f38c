/*
 * Runs a read-only goods tooltip: an embedded goods view plus a back button that closes the
 * tooltip scene. The instance is created on first access, and init builds the goods view and wires
 * the button; show, hide, reset and discard pass through to the view. initGoodsInfo fills the view
 * with a goods, with no price or buy logic.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIWndShopGoodsInfoToolTip : _ATALBasicUIWnd<WCGGGUIMonoShopGoodsInfoToolTip>
{
    /// <summary>
    /// Left null until the instance getter first runs, which creates the window.
    /// </summary>
    private static WCGGGUIWndShopGoodsInfoToolTip _g_instance;
    private WCGGGUIWndShopGoods _m_wGoods;

    #region public
    public WCGGGUIWndShopGoodsInfoToolTip()
        : base(EALUIWndLayer.ADDITION)
    {
    }

    public static WCGGGUIWndShopGoodsInfoToolTip instance
    {
        get
        {
            if (null == _g_instance)
                _g_instance = new WCGGGUIWndShopGoodsInfoToolTip();

            return _g_instance;
        }
    }

    #endregion

    #region 基本方法,可以覆盖实现
    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoShopGoodsInfoToolTip.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGGGUIMonoShopGoodsInfoToolTip.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    protected override void _onDiscard()
    {
        if (_m_wGoods != null)
            _m_wGoods.discard();

        _m_wGoods = null;
    }

    protected override void _onHideWnd()
    {
        if (_m_wGoods != null)
            _m_wGoods.hideWnd();
    }

    protected override void _onReset()
    {
        if (_m_wGoods != null)
            _m_wGoods.resetWnd();
    }

    protected override void _onShowWnd()
    {
        if (_m_wGoods != null)
            _m_wGoods.showWnd();
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
            return;

        _m_wGoods = new WCGGGUIWndShopGoods(wnd.goods,null);
        ALUGUICommon.combineBtnClick(wnd.backBtn, _onClickBackBtn);
    }
    #endregion

    #region 按钮点击响应事件
    private void _onClickBackBtn(GameObject _go)
    {
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneGoodsInfoToolTip>.instance.quitScene();
    }

    #endregion

    #region 信息刷新

    public void initGoodsInfo(WCGShopGoodsInfo _goodsInfo)
    {
        // Does not show the window or keep the goods; before init the view is null and the call
        // does nothing.
        if (_m_wGoods != null && _goodsInfo != null)
            _m_wGoods.refreshGoodsInfo(_goodsInfo);
    }
    #endregion
}
