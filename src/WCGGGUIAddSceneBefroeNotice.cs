/*
 * Before-battle notice scene: entering loads all notice objects through WCGGGUIBeforeNoticeWndMgr
 * and marks the scene initialized when they are ready. EnterScene stores the notice, enters only
 * if not already entered, and registers an init callback that resets the sub-content index and
 * shows and refreshes the notice window.
 */
using UnityEngine;


/// ---------------------------------------
/// 战前过场通告 Scene
/// ---------------------------------------
public class WCGGGUIAddSceneBefroeNotice : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneBefroeNotice>
{
    // 当前子通告索引
    public int noticeSubContentIdx;
    // 当前通告
    NoticeInfo notice;









    /*
     * 接口继承
     */
    protected override void _onEnterScene()
    {
        WCGGGUIBeforeNoticeWndMgr.instance.loadAllObj(setSceneInited);

    }

    protected override void _onQuitScene()
    {
        WCGGGUIBeforeNoticeWndMgr.instance.discardAllObj();
        noticeSubContentIdx = 0;
    }

    protected override void _onSceneInited()
    {
    }


    public void EnterScene(NoticeInfo _notice)
    {
        notice = _notice;
        if (!isEntered)
        {
            enterScene();
        }
        regInitDelegate(() =>
        {
            noticeSubContentIdx = 0;
            WCGPGUIWndNotice.instance.showWnd();
            WCGPGUIWndNotice.instance.refreshWindow(_notice);
        });   
    }
}
