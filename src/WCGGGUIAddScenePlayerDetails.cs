/*
 * Shows the player details window for the local player, a guild member or a friend. Entering loads
 * the window and marks the scene inited once it loads, and quitting discards it. If the scene is
 * not entered, each show method enters it and registers an enter callback that calls the same
 * method again. The window is then shown and filled with the matching details.
 */
using UnityEngine;

public class WCGGGUIAddScenePlayerDetails : _ATWCGBasicAdditionUIScene<WCGGGUIAddScenePlayerDetails>
{
    public WCGGGUIAddScenePlayerDetails()
        : base()
    { }

    protected override void _onEnterScene()
    {
        WCGGGUIWndPlayerDetails.instance.load(setSceneInited);
    }

    protected override void _onQuitScene()
    {
        WCGGGUIWndPlayerDetails.instance.discard();
    }

    protected override void _onSceneInited()
    { }

    public void showSelf()
    {
        if (!isEntered)
        {
            enterScene();
            regEnterDelegate(() =>
                {
                    showSelf();
                });
        }
        else
        {
            WCGGGUIWndPlayerDetails.instance.showWnd();
            WCGGGUIWndPlayerDetails.instance.showSelfDetails();
        }
    }

    public void showGuildMember(OtherPlayerInfo _otherInfo)
    {
        if (!isEntered)
        {
            enterScene();
            // The closure captures _otherInfo, so the deferred call shows the same player.
            regEnterDelegate(() =>
                {
                    showGuildMember(_otherInfo);
                });
        }
        else
        {
            WCGGGUIWndPlayerDetails.instance.showWnd();
            WCGGGUIWndPlayerDetails.instance.showGuildMemberDetails(_otherInfo);
        }
    }

    public void showFriend(OtherPlayerInfo _otherInfo)
    {
        if (!isEntered)
        {
            enterScene();
            regEnterDelegate(() =>
                {
                    showFriend(_otherInfo);
                });
        }
        else
        {
            WCGGGUIWndPlayerDetails.instance.showWnd();
            WCGGGUIWndPlayerDetails.instance.showFriemdDetails(_otherInfo);
        }
    }
}
