/*
 * Loads the platform reference maps for login and pay platforms through WCGPlatResCore, then
 * notifies the caller. The constructor queues both maps in the load list. InitAllRefCore sizes a
 * step counter to that list and registers InitGeneral and the caller's callback as all-done
 * handlers. It then starts every map's init, passing the counter's step callback.
 */
using GarvaFen;
using System;
using System.Collections.Generic;

/// <summary>
/// 服务器引用的Map管理器
/// </summary>
public class WCGPRefCoreMgr : WCGSingleton<WCGPRefCoreMgr>
{
    /// <summary>
    /// 应用登录平台资源管理
    /// </summary>
    public WCGBaseMapRefCore<WCGAppLoginPlatformRefObj> appLoginPlatformMap = new WCGBaseMapRefCore<WCGAppLoginPlatformRefObj>(
        WCGPlatResCore.instance, WCGSOAppLoginPlatformRefSet.assetPath, WCGSOAppLoginPlatformRefSet.objName);
    /// <summary>
    /// 应用支付平台资源管理
    /// </summary>
    public WCGBaseMapRefCore<WCGAppPayPlatformRefObj> appPayPlatformMap = new WCGBaseMapRefCore<WCGAppPayPlatformRefObj>(
        WCGPlatResCore.instance, WCGSOAppPayPlatformRefSet.assetPath, WCGSOAppPayPlatformRefSet.objName);
    /// <summary>
    /// 待加载列表
    /// </summary>
    private List<_IWCGInitRefObj> _m_lLoadList = new List<_IWCGInitRefObj>();
    /// <summary>
    /// 构造函数
    /// </summary>
    public WCGPRefCoreMgr()
    {
        // Only queued maps are awaited by InitAllRefCore, so a new map must be added here too.
        _m_lLoadList.Add(appLoginPlatformMap);
        _m_lLoadList.Add(appPayPlatformMap);
    }
    /// <summary>
    /// 初始化所有引用资源
    /// </summary>
    /// <param name="_completeCall"></param>
    public void InitAllRefCore(Action _completeCall)
    {
        ALStepCounter step_counter = new ALStepCounter();
        int total_step = _m_lLoadList.Count;
        // With nothing to load, the callback runs at once, synchronously, and InitGeneral is
        // skipped.
        if (total_step == 0)
        {
            _completeCall();
            return;
        }
        // The total and the handlers are set before any load starts, because a map's init reports
        // back through addDoneStepCount.
        step_counter.chgTotalStepCount(total_step);
        step_counter.regAllDoneDelegate(InitGeneral);
        step_counter.regAllDoneDelegate(_completeCall);
        for (int i = 0; i < total_step; i++)
        {
            // Each map gets addDoneStepCount as its completion callback. With the two queued maps,
            // the counter reaches its total of 2 after both report.
            _m_lLoadList[i].init(step_counter.addDoneStepCount);
        }
    }
    /// <summary>
    /// 初始化General
    /// </summary>
    void InitGeneral()
    {
    }
}
