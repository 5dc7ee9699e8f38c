/*
 * Shows one property row of a card: a name, a value, an optional next-level bonus and an icon, all
 * filled by setPropertyItem from an actor reference and a panel property. The icon sprite wrapper
 * is built once the window finishes init and is reused for every fill; reset releases only its
 * texture, while discard destroys it. The stored actor and property are used by the icon click,
 * which opens the property detail state in the card info scene at the icon's screen position. That
 * click can come from the button or from clickIconBtn.
 */
using UnityEngine;
using UnityEngine.UI;
using GarvaFen;

public class WCGGGUIWndCardPropertyItem : _ATALBasicUISubWnd<WCGGGUIMonoCardPropertyItem>
{
    /* INSTANCE VARIABLE AREA - BEGIN */

    private WCGGuiWndSprite _m_wIconSubWnd;


    private WCGActorRefObj _m_actorRef;

    private ActorPanelProperty _m_panelProperty;

    /* INSTANCE VARIABLE AREA - END */

    /* CLASS METHOD AREA - BEGIN */

    /* CLASS METHOD AREA - END */

    /* INSTANCE METHOD AREA - BEGIN */
    public WCGGGUIWndCardPropertyItem(WCGGGUIMonoCardPropertyItem _wnd)
        : base(_wnd)
    {


    }

    protected override void _onShowWnd()
    {

    }

    protected override void _onHideWnd()
    {

    }

    protected override void _onReset()
    {
        // Reset only releases the icon's texture and keeps the sprite wrapper, so the row can be
        // filled again.
        if(_m_wIconSubWnd != null)
        {
            _m_wIconSubWnd.discardTexture();
        }
    }

    protected override void _onDiscard()
    {
        if (_m_wIconSubWnd != null)
        {
            _m_wIconSubWnd.discard();
        }
        // Cleared after discard so that reset and later fills skip the wrapper instead of using a
        // discarded one.
        _m_wIconSubWnd = null;
    }

    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }

        if (null != wnd.imgPropIcon)
        {
            // With no icon image the wrapper stays null, and every icon update below is skipped.
            _m_wIconSubWnd = new WCGGuiWndSprite(wnd.imgPropIcon);
        }

        ALUGUICommon.combineBtnClick( wnd.btnIcon, _onClickIconBtn );
    }

    public void setPropertyItem( WCGActorRefObj _actorRef, ActorPanelProperty _panelProperty,bool _showNextLevelAdd )
    {
        if(_actorRef == null || _panelProperty == null)
        {
            // The previously stored actor and property are not cleared here, so a later icon click
            // still uses them.
            resetWnd();
            return;
        }

        _m_actorRef = _actorRef;
        _m_panelProperty = _panelProperty;


        ALUGUICommon.setLabelTxt( wnd.txtPropName,WCGGUICommon.getPropertyName(_panelProperty.propertyRef,_actorRef) );
        if(_showNextLevelAdd)
        {
            // When _showNextLevelAdd is false, the plus label keeps whatever an earlier call
            // wrote; a null bonus string is shown as empty.
            ALUGUICommon.setLabelTxt( wnd.txtPropPlus, _panelProperty._m_fNextGradePlus == null ? string.Empty : _panelProperty._m_fNextGradePlus );
        }
        ALUGUICommon.setLabelTxt( wnd.txtPropValue,_panelProperty.valueString );

        WCGGSpriteIndex iconIndex = WCGGUICommon.getIconSpriteIndex(_panelProperty.propertyRef,_actorRef);
        // With no icon index, the previous icon texture stays in place.
        if(iconIndex != null && _m_wIconSubWnd != null)
        {
            _m_wIconSubWnd.setTexture(iconIndex);
        }

        // The icon button, and with it the detail popup, is shown only for properties whose
        // reference has detail.
        ALUGUICommon.setGameObjEnable( wnd.btnIcon, _panelProperty.propertyRef.has_Detail );
    }

    public ActorPanelProperty panelProperty { get { return _m_panelProperty; } }

    public void clickIconBtn()
    {
        // The handler ignores its GameObject argument, so null is enough for a click made from
        // code.
        _onClickIconBtn( null );
    }

    private void _onClickIconBtn( GameObject _go )
    {
        // Converts the icon's world position to screen space with the full canvas camera, so the
        // detail state can be placed beside the icon.
        Vector2 screenPoint = RectTransformUtility.WorldToScreenPoint( WCGSingleton<WCGGame>.instance.mainCamera.fullCanvas.worldCamera, wnd.btnIcon.transform.position );
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardInfo>.instance.enterNewState( new WCGGGUIAddSceneCardInfo.CardPropertyDetailState( _m_actorRef, _m_panelProperty, screenPoint ) );
    }

    /* INSTANCE METHOD AREA - END */
}
