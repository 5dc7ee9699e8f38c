/*
 * When the component becomes active, a deferred check hands it, with its autoTutorialEffectList,
 * to WCGSubPrefabMgr.DealAutoEffect. Only OnEnable queues the check, so deactivation is never
 * reported.
 */
using UnityEngine;
using GarvaFen;
using UnityEngine.UI;
using System.Collections.Generic;

public class WCGGUIMonoAutoTutorialEffectBtn : _AALBasicUIWndMono
{
    public List<WCGGGUIAutoTutorialEffectInfo> autoTutorialEffectList;
    private bool _m_bNeedCheck;

    #region wnd logic
    void OnEnable()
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

        this._m_bNeedCheck = false;

        // If the object is inactive again by the time the task runs, the enable is dropped and no
        // effect is handled.
        if (this.gameObject.activeInHierarchy)
        {
            WCGSingleton<WCGSubPrefabMgr>.instance.DealAutoEffect(this);
        }
    }
    #endregion
}
