/*
 * Singleton grid window on the NORMAL layer built on the base grid window class. It creates a
 * WCGPGUIWndTestGridItem for each item mono the base supplies. When the base asks to refresh an
 * item, it writes that item's index as text. All lifecycle hooks are empty.
 */
using UnityEngine;
using GarvaFen;

public class WCGPGUIWndTestGrid : _AALUGUIBasicGridWnd<WCGPGUIMonoTestGridItem, WCGPGUIMonoTestGrid, WCGPGUIWndTestGridItem>
{
    static private WCGPGUIWndTestGrid _g_instance = new WCGPGUIWndTestGrid();
    static public WCGPGUIWndTestGrid instance
    {
        get
        {
            if (null == _g_instance)
            {
                _g_instance = new WCGPGUIWndTestGrid();
            }
            return _g_instance;
        }
    }

    protected WCGPGUIWndTestGrid()
        : base(EALUIWndLayer.NORMAL)
    {

    }

    protected override string _monoAssetPath
    {
        get { return WCGPGUIMonoTestGrid.assetPath; }
    }

    protected override string _monoObjName
    {
        get { return WCGPGUIMonoTestGrid.objName; }
    }

    protected override ALResourceCore _resourceCore
    {
        get { return WCGPlatResCore.instance; }
    }



    protected override WCGPGUIWndTestGridItem _createItemWnd(WCGPGUIMonoTestGridItem _itemMono)
    {
        return new WCGPGUIWndTestGridItem(_itemMono);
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

    /// <summary>
    /// Example: the item at index 7 displays "7" through setTxt.
    /// </summary>
    protected override void _refreshItemwnd(WCGPGUIWndTestGridItem _itemMono, int _itemIdx)
    {
        _itemMono.setTxt(_itemIdx);
    }
}
