/*
 * New-task notice popup: entry loads the notice window, init shows it, and quit discards it.
 * EnterScene enters and registers an init delegate that hands the task list to the window.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class WCGGGUIAddSceneNewTaskNotice : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneNewTaskNotice>
{
    #region basic

    protected override void _onEnterScene()
    {
        WCGGGUIWndNewTaskNotice.instance.load(setSceneInited);
    }

    protected override void _onQuitScene()
    {
        WCGGGUIWndNewTaskNotice.instance.discard();
    }

    protected override void _onSceneInited()
    {
        WCGGGUIWndNewTaskNotice.instance.showWnd();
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

        WCGGGUIWndNewTaskNotice.instance.hideWnd();

        if (_delegate != null)
        {
            _delegate();
        }
    }

    public void EnterScene(List<long> _newTaskList)
    {
        // Enters without checking isEntered, unlike the show methods of the other popups. The list
        // is passed on as given.
        enterScene();

        regInitDelegate(delegate () 
            {
                WCGGGUIWndNewTaskNotice.instance.setTaskList(_newTaskList);
            }
        );

    }
}
