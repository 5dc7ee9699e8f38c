/*
 * Card upgrade queue scene: EnterScene stores the card list and enters, which loads
 * WCGGGUIWndCardUpQueue; once loaded, initialization hands the stored list to the window, and
 * quitting discards it.
 */
using System.Collections.Generic;
using UnityEngine;


/// ----------------------------------------------
/// 场景：升阶队列
/// ----------------------------------------------
public class WCGGGUIAddSceneCardUp : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardUp>
{
    /// <summary>
    /// Must be set before enterScene, because _onSceneInited reads it.
    /// </summary>
    private List<WCGCardInfo> _m_lCardUpQueuelist;

    /*
     * 接口继承
     */
    protected override void _onEnterScene()
    {
        WCGGGUIWndCardUpQueue.instance.load(setSceneInited);
    }

    protected override void _onQuitScene()
    {
        WCGGGUIWndCardUpQueue.instance.discard();
    }

    protected override void _onSceneInited()
    {
        WCGGGUIWndCardUpQueue.instance.init(_m_lCardUpQueuelist);
    }


    /*
     * 接口
     */
    public void EnterScene(List<WCGCardInfo> _list)
    {
        _m_lCardUpQueuelist = _list;
        enterScene();
    }
}
