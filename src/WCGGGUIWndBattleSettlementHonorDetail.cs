/*
 * Drives one entry of the battle settlement honor list. When the item finishes initializing, it
 * wraps the item's sprite and texture widgets. setRef then fills them and the description label
 * from an honor record. Reset releases the loaded textures, and discard releases and drops the
 * wrappers.
 */
using UnityEngine;
using GarvaFen;
public class WCGGGUIWndBattleSettlementHonorDetail : _AWCGGGUIBasicGridItemWnd<WCGGGUIMonoBattleSettlementHonorDetail>
{
    private WCGGuiWndSprite _m_wSpriteWnd;
    private WCGGuiWndTexture _m_wTextureWnd;

    public WCGGGUIWndBattleSettlementHonorDetail(WCGGGUIMonoBattleSettlementHonorDetail _wnd) : base(_wnd)
    {
    }

    protected override void _onShowWnd()
    {
        
    }

    protected override void _onHideWnd()
    {
        
    }

    /// <summary>
    /// Reset only releases the textures and keeps the wrappers, so the next setRef can refill the
    /// same item.
    /// </summary>
    protected override void _onReset()
    {
        if (null != _m_wSpriteWnd)
        {
            _m_wSpriteWnd.discardTexture();
        }

        if (null != _m_wTextureWnd)
        {
            _m_wTextureWnd.discardTexture();
        }
    }

    protected override void _onDiscard()
    {
        if (null != _m_wSpriteWnd)
        {
            _m_wSpriteWnd.discard();
        }

        _m_wSpriteWnd = null;

        if (null != _m_wTextureWnd)
        {
            _m_wTextureWnd.discard();
        }

        _m_wTextureWnd = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (null != wnd.sprite)
        {
            _m_wSpriteWnd = new WCGGuiWndSprite(wnd.sprite);
        }

        if (null != wnd.texture)
        {
            _m_wTextureWnd = new WCGGuiWndTexture(wnd.texture);
        }
    }

    /// <summary>
    /// A null record returns at once, so the item keeps whatever it showed before. Each widget is
    /// filled only if its wrapper was made at init.
    /// </summary>
    public void setRef(WCGBattleHonorRefObj _honorRef)
    {
        if (null == _honorRef)
        {
            return;
        }

        if (null != _m_wSpriteWnd)
        {
            _m_wSpriteWnd.setTexture(_honorRef.honor_sprite);
        }

        if (null != _m_wTextureWnd)
        {
            _m_wTextureWnd.setTexture(_honorRef.honor_texture);
        }

        ALUGUICommon.setLabelTxt(wnd.honorDesc, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_honorRef.desc));
    }
}
