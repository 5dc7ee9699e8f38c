/*
 * A sub-window for one property row of the actor tooltip. The row stays hidden when no actor is
 * given or the value is not above zero. Otherwise it shows the value and the icon of the property
 * that the row's widget is bound to through wnd.prop.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIWndActorPropItem : _ATALBasicUISubWnd<WCGGGUIMonoActorPropItem> {
    private WCGGuiWndSprite _m_wIconSubWnd = null;

    public WCGGGUIWndActorPropItem( WCGGGUIMonoActorPropItem _wnd ) : base( _wnd ) {}


    override protected void _onShowWnd() {}

    override protected void _onHideWnd() {}
    

    /// <summary>
    /// Reset only drops the icon texture and keeps the wrapper for reuse; discard releases the
    /// wrapper itself.
    /// </summary>
    override protected void _onReset() {

        if ( null != _m_wIconSubWnd ) {
            _m_wIconSubWnd.discardTexture();
        }
    }

    override protected void _onDiscard() {
        if ( null != _m_wIconSubWnd ) {
            _m_wIconSubWnd.discard();
        }
        _m_wIconSubWnd = null;
    }

    override protected void _onWndInitDone() {
        if ( null == wnd ) {
            return;
        }

        if ( null != wnd.imgPropIcon ) {
            _m_wIconSubWnd = new WCGGuiWndSprite( wnd.imgPropIcon );
        }
    }

    public void setPropertyItem( WCGActorRefObj _actorRef, float _propValue ) {
        if ( null == _actorRef ) {
            ALUGUICommon.setGameObjEnable( wnd.parent, false );
            return;
        }

        // The row's parent object is active only for positive values, so 0 or a negative value
        // hides the whole row.
        ALUGUICommon.setGameObjEnable( wnd.parent, _propValue > 0 );

        if ( _propValue > 0 ) {
            // The value is formatted with two decimals, for example 3.456 is shown as "3.46".
            ALUGUICommon.setLabelTxt( wnd.txtPropValue, _propValue.ToString("f2") );

            WCGPropertyRefObj tmpPropRefObj = WCGSingleton<WCGRefCoreMgr>.instance.propertyMap.getRef( (int)wnd.prop );
            // If the property has no ref entry, the value is still shown, but the icon keeps
            // whatever texture it had before.
            if ( null == tmpPropRefObj ) {
                return;
            }

            WCGGSpriteIndex tmpIcon = tmpPropRefObj.icon;
            if ( null != tmpIcon && null != _m_wIconSubWnd ) {
                _m_wIconSubWnd.setTexture( tmpIcon );
            }
        }
    }
}
