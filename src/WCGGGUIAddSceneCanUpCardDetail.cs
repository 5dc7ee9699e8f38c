/*
 * Scene for the detail window of an upgradeable card: entering loads
 * WCGGGUIWndCanUpCardItemDetail, initialization shows it and quitting discards it, and EnterScene
 * hands the card info to the window through an enter delegate.
 */
using UnityEngine;

/// --------------------------------------------
/// WCGGGUIAddSceneCanUpCardDetail
/// --------------------------------------------
public class WCGGGUIAddSceneCanUpCardDetail : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCanUpCardDetail>
{
    /*
     * 接口继承
     */
    protected override void _onEnterScene()
    {
        WCGGGUIWndCanUpCardItemDetail.instance.load(setSceneInited);
    }

    protected override void _onQuitScene()
    {
        WCGGGUIWndCanUpCardItemDetail.instance.discard();
    }

    protected override void _onSceneInited()
    {
        WCGGGUIWndCanUpCardItemDetail.instance.showWnd();
    }

    public void EnterScene( WCGCardInfo _cardInfo )
    {
        enterScene();
        regEnterDelegate( () =>
        {
            WCGGGUIWndCanUpCardItemDetail.instance.setUpCardDetail(_cardInfo);
        });
    }
}
