/*
 * Card unlock scene: entering loads WCGGGUIWndCardUnlock, initialization shows it and quitting
 * discards it. EnterScene refreshes the window with the card id and chip-to-coin number through an
 * enter delegate and registers the optional quit callback.
 */
using System;

public class WCGGGUIAddSceneCardUnlock : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardUnlock>
{
    /*
     * 接口继承
     */
    protected override void _onEnterScene()
    {
        WCGGGUIWndCardUnlock.instance.load(setSceneInited);
    }

    protected override void _onQuitScene()
    {
        WCGGGUIWndCardUnlock.instance.discard();
    }

    protected override void _onSceneInited()
    {
        WCGGGUIWndCardUnlock.instance.showWnd();
    }


    /*
     * 接口
     */
    public void EnterScene( long _cardId, int _chipToCoinNum, System.Action _onQuitDelegate = null )
    {
        enterScene();
        regEnterDelegate( () =>
        {
            WCGGGUIWndCardUnlock.instance.refreshWnd( _cardId, _chipToCoinNum );
        } );

        regQuitDelegate( _onQuitDelegate );
    }
}
