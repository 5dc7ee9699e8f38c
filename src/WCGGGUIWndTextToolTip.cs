/*
 * A singleton tooltip that shows one translated description text. Its lifecycle hooks are empty
 * because it holds no sub-windows or textures.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

public class WCGGGUIWndTextToolTip : _ATALBasicUIWnd<WCGGGUIMonoTextToolTip> {
    static private WCGGGUIWndTextToolTip _g_instance = new WCGGGUIWndTextToolTip();

    protected WCGGGUIWndTextToolTip() : base( EALUIWndLayer.ADDITION ) {
        
    }

    static public WCGGGUIWndTextToolTip instance {
        get {
            if ( null == _g_instance ) {
                _g_instance = new WCGGGUIWndTextToolTip();
            }

            return _g_instance;
        }
    }
		
    override protected string _monoAssetPath {
        get { return WCGGGUIMonoTextToolTip.assetPath; }
    }

    override protected string _monoObjName {
        get { return WCGGGUIMonoTextToolTip.objName; }
    }

    override protected ALResourceCore _resourceCore {
        get {
            return WCGGameResCore.instance;
        }
    }


    override protected void _onShowWnd() {}

    override protected void _onHideWnd() {}

	override protected void _onReset() {}

	override protected void _onDiscard() {}

	override protected void _onWndInitDone() {}

    /// <summary>
    /// The key is translated and written straight into wnd.txtDesc; wnd is dereferenced without a
    /// check, so the window's widget must already exist.
    /// </summary>
    public void setTextDesc( string _descLanguageKey ) {
        ALUGUICommon.setLabelTxt( wnd.txtDesc, WCGSingleton<WCGTextTranslate>.instance.getLanguage( _descLanguageKey ) );
    }
}
