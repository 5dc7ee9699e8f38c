/*
 * Binds the friend base item view to the shared friend item logic, adding no behaviour of its own.
 */
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndFriendBase : _ATWCGGGUIWndFriendItem<WCGGGUIMonoFriendBaseItem>
{
    public WCGGGUIWndFriendBase( WCGGGUIMonoFriendBaseItem _wnd )
        : base(_wnd)
    {

    }
}
