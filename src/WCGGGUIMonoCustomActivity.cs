/*
 * When the window is enabled or disabled, a deferred check reports each entry of activityItemList,
 * one at a time, to WCGCustomActivityMgr. The window itself is never passed to the manager.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;
using System.Collections.Generic;

public class WCGGGUIMonoCustomActivity : _AALBasicUIWndMono
{
    public List<WCGGGUIMonoActivityItemWnd> activityItemList;

    private bool _m_bNeedCheck;
    
    #region wnd logic
    void OnEnable()
    {
        this._m_bNeedCheck = true;
        ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(this._check));
    }

    void OnDisable()
    {
        this._m_bNeedCheck = true;
        ALMonoTaskMgr.instance.addNextFrameTask(new ALCommonActionMonoTask(this._check));
    }

    protected void _check()
    {
        if (!this._m_bNeedCheck || null == this || null == this.gameObject)
        {
            return;
        }

        // Clearing the flag here lets only the first of several queued tasks report.
        this._m_bNeedCheck = false;

        if (this.gameObject.activeInHierarchy)
        {
            // Items are reported in list order, and an empty list reports nothing. The state is
            // the one at run time, so one toggle burst reports every item once.
            for (int i = 0;i< activityItemList.Count; i++)
            {
                WCGSingleton<WCGCustomActivityMgr>.instance.OnWndActivated(activityItemList[i]);
            }
            
        }
        else
        {
            for (int i = 0; i < activityItemList.Count; i++)
            {
                WCGSingleton<WCGCustomActivityMgr>.instance.OnWndInactivated(activityItemList[i]);
            }
        }
    }
    #endregion
}
