using UnityEngine;
using GarvaFen;
using System.Collections.Generic;

/// <summary>
/// Reports its settled active state to WCGSubPrefabMgr, which passes this component to the
/// remote-effect handlers; those load the entries whose remote effect condition holds.
/// </summary>
public class WCGGGUIMonoRemoteEffectPrefab : _AALBasicUIWndMono
{
    /// <summary>
    /// 要加载的预制
    /// </summary>
    public List<WCGGGUIRemoteEffectPrefabInfo> loadInfoList;

    /// <summary>
    /// 可重复加载预制的数量
    /// </summary>
    public int maxLoadCount;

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

        this._m_bNeedCheck = false;

        if (this.gameObject.activeInHierarchy)
        {
            WCGSingleton<WCGSubPrefabMgr>.instance.OnWndActivated(this);
        }
        else
        {
            WCGSingleton<WCGSubPrefabMgr>.instance.OnWndInactivated(this);
        }
    }
    #endregion
}
