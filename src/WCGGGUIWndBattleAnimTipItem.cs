/*
 * One pooled kill-notice item, with a killer head texture, a killed head texture, a score logo and
 * three animators. Each show method sets both textures, switches the score logo, shows the item
 * and fires a named trigger on its own animator. Only the tower notice turns the score logo on.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIWndBattleAnimTipItem : _ATALBasicUISubWnd<WCGGGUIMonoBattleAnimTip> {
    /// <summary>
    /// The texture wrappers exist only if their image was assigned in the widget; when one is
    /// missing, setting its texture is skipped.
    /// </summary>
    private WCGGuiWndTexture _m_wKillerHeadSpriteWnd = null;
    private WCGGuiWndTexture _m_wBeKillerHeadSpriteWnd = null;

    public WCGGGUIWndBattleAnimTipItem( WCGGGUIMonoBattleAnimTip _wnd ) : base( _wnd ) {

    }


    override protected void _onShowWnd() {}

    override protected void _onHideWnd() {}

    override protected void _onReset() {
        if ( null != _m_wKillerHeadSpriteWnd ) {
            _m_wKillerHeadSpriteWnd.discardTexture();
        }

        if ( null != _m_wBeKillerHeadSpriteWnd ) {
            _m_wBeKillerHeadSpriteWnd.discardTexture();
        }
    }

    override protected void _onDiscard() {
        if ( null != _m_wKillerHeadSpriteWnd ) {
            _m_wKillerHeadSpriteWnd.discardTexture();
        }

        if ( null != _m_wBeKillerHeadSpriteWnd ) {
            _m_wBeKillerHeadSpriteWnd.discardTexture();
        }

        _m_wKillerHeadSpriteWnd = null;
        _m_wBeKillerHeadSpriteWnd = null;
    }

    override protected void _onWndInitDone() {
        if ( null != wnd.killerHeadPic ) {
            _m_wKillerHeadSpriteWnd = new WCGGuiWndTexture( wnd.killerHeadPic );
        }

        if ( null != wnd.beKillerHeadPic ) {
            _m_wBeKillerHeadSpriteWnd = new WCGGuiWndTexture( wnd.beKillerHeadPic );
        }
    }

    public void showTowerAnim( WCGGTextureIndex _killer, WCGGTextureIndex _beKiller) {
        if ( null == wnd ) {
            return;
        }

        _setSpriteWndTexture( _killer, _beKiller );
        // Only the tower notice enables the score logo. The base and normal notices disable it, so
        // a reused item does not keep it from an earlier tower notice.
        ALUGUICommon.setGameObjEnable( wnd.scoreLogoImage );

        // Textures and the logo are set before the item is shown and its trigger fired.
        showWnd();
        setTowerAnimTrigger( "towerDestroy" );
    }

    /// <summary>
    /// Each notice fires its trigger on its own animator: "baseDestroy" on the base animator, as
    /// "towerDestroy" goes to the tower animator.
    /// </summary>
    public void showBaseAnim( WCGGTextureIndex _killer, WCGGTextureIndex _beKiller) {

        if ( null == wnd ) {
            return;
        }

        _setSpriteWndTexture( _killer, _beKiller );
        ALUGUICommon.setGameObjDisable( wnd.scoreLogoImage );

        showWnd();
        setBaseAnimTrigger( "baseDestroy" );
    }

    public void showNormalUnitAnim( WCGGTextureIndex _killer, WCGGTextureIndex _beKiller) {

        if ( null == wnd ) {
            return;
        }

        _setSpriteWndTexture( _killer, _beKiller );
        ALUGUICommon.setGameObjDisable( wnd.scoreLogoImage );

        showWnd();
        setNormalAnimTrigger( "normalDestroy" );
    }


    /// <summary>
    /// Each side is set on its own, so a missing wrapper on one side does not stop the other side
    /// from updating.
    /// </summary>
    private void _setSpriteWndTexture( WCGGTextureIndex _killer, WCGGTextureIndex _beKiller ) {
        if ( null != _m_wKillerHeadSpriteWnd) {
            _m_wKillerHeadSpriteWnd.setTexture( _killer );
        }

        if ( null != _m_wBeKillerHeadSpriteWnd ) {
            _m_wBeKillerHeadSpriteWnd.setTexture( _beKiller );
        }
    }


    /// <summary>
    /// Each trigger helper checks both wnd and its animator, so a missing animator silently plays
    /// nothing.
    /// </summary>
    private void setBaseAnimTrigger(string _trigger) {
        if ( null != wnd && null != wnd.baseDestroyAnim ) {
            wnd.baseDestroyAnim.SetTrigger( _trigger );
        }
    }

    private void setTowerAnimTrigger(string _trigger) {
        if ( null != wnd && null != wnd.towerDestroyAnim ) {
            wnd.towerDestroyAnim.SetTrigger( _trigger );
        }
    }

    private void setNormalAnimTrigger( string _trigger ) {
        if ( null != wnd && null != wnd.normalBuildDestroyAnim ) {
            wnd.normalBuildDestroyAnim.SetTrigger( _trigger );
        }
    }
}
