/*
 * Scene for buying one card: entering loads WCGGGUIWndBuyCard, initialization shows it and
 * quitting discards it. EnterScene passes the card reference to the window through an enter
 * delegate rather than setting it directly.
 */
using UnityEngine;

/// --------------------------------------------
/// WCGGGUIAddSceneBuyCard
/// 购买指定的卡牌
/// --------------------------------------------
public class WCGGGUIAddSceneBuyCard : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBuyCard>
{
    /*
     * 接口继承
     */
    protected override void _onEnterScene()
    {
        WCGGGUIWndBuyCard.instance.load( setSceneInited );
    }

    protected override void _onQuitScene()
    {
        WCGGGUIWndBuyCard.instance.discard();
    }

    protected override void _onSceneInited()
    {
        WCGGGUIWndBuyCard.instance.showWnd();
    }

    /// <summary>
    /// Opens the dialog for the chips of card _actorRef.
    /// </summary>
    public void EnterScene( WCGActorRefObj _actorRef )
    {
        enterScene();
        regEnterDelegate( () =>
        {
            WCGGGUIWndBuyCard.instance.setActorRef( _actorRef );
        });
    }

}
