/*
 * Opens the notice window with every notice whose time span includes the current time. Entering
 * loads all notice window objects through the notice manager and then marks the scene inited;
 * quitting does nothing in this class.
 */
using System.Collections.Generic;
using UnityEngine;

public class WCGGGUIAddSceneNotice : _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneNotice>
{
    #region scene
    protected override void _onEnterScene()
    {
        WCGGGUINoticeWndMgr.instance.loadAllObj(setSceneInited);
    }
    protected override void _onQuitScene()
    {
    }
    protected override void _onSceneInited()
    {
    }
    #endregion;

    public void OpenNotice()
    {
        if(0 == WCGSingleton<NoticeMgr>.instance.afterNoticeCount)
            return;
        List<NoticeInfo> noticeList = new List<NoticeInfo>();
        NoticeInfo tmpInfo = null;
        for(int i=0;i< WCGSingleton<NoticeMgr>.instance.afterNoticeCount;i++)
        {
            tmpInfo = WCGSingleton<NoticeMgr>.instance.getAfterNoticeByIndex(i);
            if(null == tmpInfo)
                continue;
            // Keeps a notice only when beginTime <= now < endTime, so a notice whose endTime
            // equals now is dropped.
            if (System.DateTime.Now < tmpInfo.beginTime || System.DateTime.Now >=tmpInfo.endTime)
                continue;
            noticeList.Add(tmpInfo);
        }
        // When no notice is current, the scene is not entered at all.
        if (0 == noticeList.Count)
            return;
        if (!isEntered)
            enterScene();
        regInitDelegate(() =>
        {
            WCGGGUIWndNotice.instance.OpenNotice(noticeList);
        });
    }
}
