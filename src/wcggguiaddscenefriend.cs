/*
 * Friend popup scene. Entry loads the friend window manager's objects and marks the scene inited,
 * after which the main friend window is shown, loading it if needed. Hiding closes the three
 * friend windows and also quits the scene, so a later show enters and loads again. The add-friend
 * window shows on request and loads on demand.
 */
using UnityEngine;

/// <summary>
/// Friend scene. The friend windows (the main one and the pages its tabs show) load on entry
/// through the friend window manager.
/// </summary>
public class WCGGGUIAddSceneFriend : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneFriend>
{
    #region basic
    protected override void _onEnterScene()
    {
        WCGGGUIFriendWndMgr.instance.loadAllObj(setSceneInited);
    }

    protected override void _onQuitScene()
    {
        // The friend windows only: the center tips that the manager also holds stay loaded for the
        // main scene, which this scene is shown over.
        WCGGGUIWndFriend.instance.discard();
        WCGGGUIWndFriendList.instance.discard();
        WCGGGUIWndAddFriend.instance.discard();
    }

    protected override void _onSceneInited()
    {

    }
    #endregion

    public void hideScene(System.Action _delegate)
    {
        if (!isEntered)
        {
            if (_delegate != null)
            {
                _delegate();
            }
            return;
        }

        WCGGGUIWndFriend.instance.hideWnd();
        WCGGGUIWndFriendList.instance.hideWnd();
        WCGGGUIWndAddFriend.instance.hideWnd();
        // Quits right after hiding, so unlike the other popups a hide here also ends the scene.
        quitScene();

        if (_delegate != null)
        {
            _delegate();
        }
    }

    public void showScene()
    {
        if (!isEntered)
        {
            enterScene();
            regInitDelegate(_showFriend);
        }
        else
        {
            _showFriend();
        }
    }

    private void _showFriend()
    {
        if (WCGGGUIWndFriend.instance.isLoaded)
        {
            // Scrolling stays off until showWnd's callback runs, which turns it back on and moves
            // the grid to the top.
            WCGGGUIWndFriend.instance.enableScrollRect(false);
            WCGGGUIWndFriend.instance.showWnd(delegate() {
                WCGGGUIWndFriend.instance.enableScrollRect(true);
                WCGGGUIWndFriend.instance.friendGridmoveTop();
                        
            });
        }
        else
        {
            // Same sequence as the loaded branch, run once the load completes.
            WCGGGUIWndFriend.instance.load(
                delegate()
                {
                    WCGGGUIWndFriend.instance.enableScrollRect(false);
                    WCGGGUIWndFriend.instance.showWnd(delegate() {
                        WCGGGUIWndFriend.instance.enableScrollRect(true);
                        WCGGGUIWndFriend.instance.friendGridmoveTop();
                        
                    });

                }
            );
        }
    }

    public void showAddFriend()
    {
        if (WCGGGUIWndAddFriend.instance.isLoaded)
        {
            WCGGGUIWndAddFriend.instance.showWnd();
        }
        else
        {
            WCGGGUIWndAddFriend.instance.load(WCGGGUIWndAddFriend.instance.showWnd);
        }
    }

    public void hideAddFriend()
    {
        WCGGGUIWndAddFriend.instance.hideWnd();
    }
}
