/*
 * A singleton overlay-layer window hosts the language grid. At init it builds the grid from the
 * mono's grid part, shows it, and binds the close button to leaving the language-select overlay
 * scene. Every show rebuilds the grid, so the offered languages and the selected one match the
 * current setting. Reset and discard are passed on to the grid.
 */
using UnityEngine;
using UnityEngine.UI;


public class WCGGGUIWndLanguageSelect : GarvaFen._ATALBasicUIWnd<WCGGGUIMonoLanguageSelect>
{
    private static WCGGGUIWndLanguageSelect _g_instance = new WCGGGUIWndLanguageSelect();

    private WCGGGUIWndCommonSelectButtonGrid _m_wSelectButtonGrid;

    protected WCGGGUIWndLanguageSelect() : base(GarvaFen.EALUIWndLayer.ADDITION)
    {
    }

    public static WCGGGUIWndLanguageSelect instance { get { if (null == _g_instance) _g_instance = new WCGGGUIWndLanguageSelect(); return _g_instance; } }

    protected override string _monoAssetPath { get { return WCGGGUIMonoLanguageSelect.assetPath; } }
    protected override string _monoObjName { get { return WCGGGUIMonoLanguageSelect.objName; } }

    protected override GarvaFen.ALResourceCore _resourceCore { get { return WCGGameResCore.instance; } }

    //------------------------------------------
    protected override void _onShowWnd()
    {
        // Rebuilt on each show so a language changed elsewhere is highlighted correctly.
        refreshWindow();
    }
    //------------------------------------------
    protected override void _onHideWnd()
    {
    }
    //------------------------------------------
    protected override void _onReset()
    {
        if (null != _m_wSelectButtonGrid)
        {
            // The grid keeps its wrapper across a reset; only discard drops it.
            _m_wSelectButtonGrid.resetWnd();
        }
    }
    //------------------------------------------
    protected override void _onDiscard()
    { 
        if (null != _m_wSelectButtonGrid)
        {
            _m_wSelectButtonGrid.discard();
        }
        _m_wSelectButtonGrid = null;
    }
    //------------------------------------------
    protected override void _onWndInitDone()
    {
        if (null == wnd)
            return;
        if (null != wnd.monoGrid)
        {
            _m_wSelectButtonGrid = new WCGGGUIWndCommonSelectButtonGrid(wnd.monoGrid);
            // The grid is shown once here, as part of the window; later shows only refresh it.
            _m_wSelectButtonGrid.showWnd();
        }
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickCloseBtn);
    }

    public void refreshWindow()
    {
        // Without a grid part in the mono, refreshing does nothing.
        if (null == _m_wSelectButtonGrid) 
            return; 
        _m_wSelectButtonGrid.refreshWidnow(); 
    }

    private void _onClickCloseBtn(GameObject _go)
    {
        // Closing leaves the overlay scene rather than hiding this window directly.
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneLanguageSelect>.instance.quitScene();
    }
}
