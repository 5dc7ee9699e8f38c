/*
 * Loads UI sub-prefabs on demand and ties their lifetime to a host window. WCGGGUIWndSubPrefab is
 * a sub-window whose asset path and object name are passed in, with empty lifecycle hooks.
 * WCGSubPrefabWndContainer starts loading a set of them and discards them all together, including
 * loads that finish late. The shared manager registers callbacks with WCGSubPrefabMgr once: when a
 * condition or remote-effect window becomes active it creates one container for it and loads
 * entries whose condition passes, up to the window's limit, and when it becomes inactive it
 * discards that container. It also runs tutorial effects for effect buttons after checking their
 * conditions.
 */
using System.Collections.Generic;
using UnityEngine;
using GarvaFen;

/// <summary>
/// WCGPrefab之公共窗体对话框
/// </summary>
public class WCGGGUIWndSubPrefab : _ATALBasicLoadPrefabSubUIWnd<WCGGGUIMonoSubPrefabMono>
{
    /// <summary>
    /// 资源路径
    /// </summary>
    private string _m_sAssetPath;
    /// <summary>
    /// prefabGameObject 名
    /// </summary>
    private string _m_sObjName;

    /// <summary>
    /// The path and name given here are returned by the overrides below, so one class can load any
    /// configured prefab under the given parent.
    /// </summary>
    public WCGGGUIWndSubPrefab
    (
        string _monoAssetPath,
        string _monoObjName,
        Transform _parent
    )
        : base(_parent)
    {
        _m_sAssetPath = _monoAssetPath;
        _m_sObjName = _monoObjName;
    }

    public string ObjName
    {
        get { return _m_sObjName; }
    }

    /// <summary>
    /// 面板资源路径
    /// </summary>
    protected override string _monoAssetPath
    {
        get { return _m_sAssetPath; }
    }
    /// <summary>
    /// 所使用的prefab对象名称
    /// </summary>
    protected override string _monoObjName
    {
        get { return _m_sObjName; }
    }
    /// <summary>
    /// 事件组件类
    /// </summary>
    protected override ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }
    /// <summary>
    /// 替换默认的贴图
    /// </summary>
    protected override Texture _defaultReplaceTexture
    {
        // Texture substituted by the base class as its default replacement, taken from the shared
        // common info object.
        get { return WCGGameCommonInfo.instance.obj.defaultTexture; }
    }
    /// <summary>
    /// 贴图缓存管理
    /// </summary>
    protected override _AALUITextureCacheMgr _textureCacheMgr
    {
        get { return WCGGGUITextureCacheMgr.instance; }
    }


    /// <summary>
    /// 显示事件
    /// </summary>
    protected override void _onShowWnd()
    {
    }

    /// <summary>
    /// 隐藏事件
    /// </summary>
    protected override void _onHideWnd()
    {
    }

    /// <summary>
    /// 重置回调
    /// </summary>
    protected override void _onReset()
    {
    }

    /// <summary>
    /// 销毁回调
    /// </summary>
    protected override void _onDiscard()
    {       
    }

    /// <summary>
    /// 窗口初始化完毕,一些回调处理及事件注册写在这
    /// </summary>
    protected override void _onWndInitDone()
    {       
    }
}

/// <summary>
/// WCGSubPrefabWndContainer显示面板实体
/// </summary>
public class WCGSubPrefabWndContainer
{
    /// <summary>
    /// 是否启用
    /// </summary>
    private bool _m_bEnable;
    /// <summary>
    /// 弹出子预制实体容器
    /// </summary>
    private List<WCGGGUIWndSubPrefab> _m_lSubPrefabWndList;

    public WCGSubPrefabWndContainer()
	{
        // A new container accepts loaded windows until discard() turns this flag off.
        _m_bEnable = true;
        _m_lSubPrefabWndList = new List<WCGGGUIWndSubPrefab>();
	}

    /// <summary>
    /// 添加预制到容器中
    /// </summary>
    /// <param name="_info"></param>
    public void addSubWnd(WCGGGUISubPrefabInfo _info)
    {
        // Entries without a parent object are skipped and nothing is loaded for them.
        if (null == _info || null == _info.parentObj)
        {
            return;
        }
        WCGGGUIWndSubPrefab newWnd = new WCGGGUIWndSubPrefab(_info.assetPath, _info.wndObjName, _info.parentObj);
        // The window is listed before its load starts, so discard() reaches it even while it is
        // still loading.
        _m_lSubPrefabWndList.Add(newWnd);
        newWnd.load(() =>
        {
            _onLoadDone(newWnd);
        });
    }

    /// <summary>
    /// 销毁容器
    /// </summary>
    public void discard()
    {
        // The flag is cleared first so any load finishing after this point is discarded in
        // _onLoadDone instead of shown.
        _m_bEnable = false;
        for (int i = 0; i < _m_lSubPrefabWndList.Count; i++)
        {
            _m_lSubPrefabWndList[i].discard();
        }
        _m_lSubPrefabWndList.Clear();
    }

    /// <summary>
    /// 显示加载窗口
    /// </summary>
    /// <param name="_wnd"></param>
    protected void _onLoadDone(WCGGGUIWndSubPrefab _wnd)
    {
        // A window whose load finishes after the container was discarded is destroyed at once
        // instead of shown.
        if (!_m_bEnable)
        {
            _wnd.discard();
            return;
        }
        _wnd.showWnd();
    }
}

/// <summary>
/// 条件Perfab弹出子容器
/// </summary>
public class WCGSubPrefabConditionWndSubInfo : WCGSubPrefabWndContainer
{
    /// <summary>
    /// 激活的Wnd
    /// </summary>
    private WCGGGUIMonoConditionPrefab _m_wnd;

    /// <summary>
    /// The base constructor runs first, so the container starts enabled with an empty window list.
    /// </summary>
    public WCGSubPrefabConditionWndSubInfo(WCGGGUIMonoConditionPrefab _wnd)
    {
        _m_wnd = _wnd;
    }

    /// <summary>
    /// 激活的窗口引用
    /// </summary>
    public WCGGGUIMonoConditionPrefab wnd
    {
        get { return _m_wnd; }
    }
}

/// <summary>
/// 远程效果Perfab弹出子容器
/// </summary>
public class WCGSubPrefabRemoteEffectWndSubInfo : WCGSubPrefabWndContainer
{
    /// <summary>
    /// 激活的Wnd
    /// </summary>
    private WCGGGUIMonoRemoteEffectPrefab _m_wnd;

    public WCGSubPrefabRemoteEffectWndSubInfo(WCGGGUIMonoRemoteEffectPrefab _wnd)
    {
        _m_wnd = _wnd;
    }

    /// <summary>
    /// 激活的窗口引用
    /// </summary>
    public WCGGGUIMonoRemoteEffectPrefab wnd
    {
        get { return _m_wnd; }
    }
}

/// <summary>
/// 子窗口事件管理
/// </summary>
public class WCGGSubPrefabActionMgr : WCGSingleton<WCGGSubPrefabActionMgr>
{
    /// <summary>
    /// 初始化标记,防止重复初始化
    /// </summary>
    private bool _m_bInited = false;
    /// <summary>
    /// 条件parfab列表
    /// </summary>
    private List<WCGSubPrefabConditionWndSubInfo> _m_lConditionWndList = new List<WCGSubPrefabConditionWndSubInfo>();
    /// <summary>
    /// 远程效果parfab列表
    /// </summary>
    private List<WCGSubPrefabRemoteEffectWndSubInfo> _m_lRemoteEffectWndList = new List<WCGSubPrefabRemoteEffectWndSubInfo>();
    

	public WCGGSubPrefabActionMgr()
	{
	}

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        // Guards against registering the same callbacks twice if Init is called again.
        if (_m_bInited)
        {
            return;
        }
        // One activation handler and one deactivation handler are registered for each of the two
        // window kinds, plus the handlers for manual and automatic effect buttons.
        WCGSingleton<WCGSubPrefabMgr>.instance.SetWndActivatedEvent(_onConditionWndActive);
        WCGSingleton<WCGSubPrefabMgr>.instance.SetWndActivatedEvent(_onRemoteEffectWndActive);

        WCGSingleton<WCGSubPrefabMgr>.instance.SetWndInactivatedEvent(_onConditionWndDisactive);
        WCGSingleton<WCGSubPrefabMgr>.instance.SetWndInactivatedEvent(_onRemoteEffectWndDisactive);
        WCGSingleton<WCGSubPrefabMgr>.instance.SetDealEffectAction(_dealTutorialEffect);
        WCGSingleton<WCGSubPrefabMgr>.instance.SetDealAutoEffectAction(_dealAutoTutorialEffect);
        _m_bInited = true;
    }

    /// <summary>
    /// 分包Condition窗口激活
    /// </summary> 
    private void _onConditionWndActive(WCGGGUIMonoConditionPrefab _wnd)
    {
        if (null == _wnd)
        {
            return;
        }

        // A window that is already tracked is not loaded again, so repeated activation does not
        // duplicate its sub-prefabs.
        WCGSubPrefabConditionWndSubInfo oldInfo = _getConditionPrefabWndInfo(_wnd);
        if (null != oldInfo)
        {
            return;
        }

        WCGSubPrefabConditionWndSubInfo info = new WCGSubPrefabConditionWndSubInfo(_wnd);
        _m_lConditionWndList.Add(info);
        WCGGGUIConditionPrefabInfo subInfo = null;
        // loadCount limits how many sub-prefabs load. Example: with maxLoadCount 2 and entries 0,
        // 2 and 3 passing, entries 0 and 2 load and the loop stops. If maxLoadCount is 0 or less,
        // the first valid entry is still checked and can load before the loop stops.
        int loadCount = _wnd.maxLoadCount;
        for (int i = 0; i < _wnd.loadInfoList.Count; i++)
        {
            subInfo = _wnd.loadInfoList[i];
            if (null == subInfo || null == subInfo.parentObj)
            {
                continue;
            }
            // Each entry's own condition group decides whether it loads; entries that fail do not
            // use up the limit.
            if (WCGSingleton<WCGTutorialConditionDeal>.instance.IsEnable(subInfo.conditionGroup, null))
            {
                info.addSubWnd(subInfo);
                loadCount--;
            }

            if (loadCount <= 0)
            {
                break;
            }
        }
    }

    /// <summary>
    /// 分包RemoteEffect窗口激活
    /// </summary> 
    private void _onRemoteEffectWndActive(WCGGGUIMonoRemoteEffectPrefab _wnd)
    {
        if (null == _wnd)
        {
            return;
        }

        WCGSubPrefabRemoteEffectWndSubInfo oldInfo = _getRemoteEffectWndInfo(_wnd);
        if (null != oldInfo)
        {
            return;
        }

        WCGSubPrefabRemoteEffectWndSubInfo info = new WCGSubPrefabRemoteEffectWndSubInfo(_wnd);
        _m_lRemoteEffectWndList.Add(info);
        WCGGGUIRemoteEffectPrefabInfo subInfo = null;
        int loadCount = _wnd.maxLoadCount;
        for (int i = 0; i < _wnd.loadInfoList.Count; i++)
        {
            subInfo = _wnd.loadInfoList[i];
            if (null == subInfo || null == subInfo.parentObj)
            {
                continue;
            }
            // For remote effects, the condition comes from the remote-effect reference found by
            // the entry's id, not from the entry itself.
            WCGRemoteEffectRefObj refRobj = WCGSingleton<WCGRefCoreMgr>.instance.remoteEffectMap.getRef(subInfo.remoteEffectId);
            if (WCGSingleton<WCGTutorialConditionDeal>.instance.IsEnable(refRobj.condition, null))
            {
                info.addSubWnd(subInfo);
                loadCount--;
            }

            if (loadCount <= 0)
            {
                break;
            }
        }
    }

    /// <summary>
    /// 分包Condition窗口销毁
    /// </summary> 
    private void _onConditionWndDisactive(WCGGGUIMonoConditionPrefab _wnd)
    {
        if (null == _wnd)
        {
            return;
        }
        // Deactivation discards the container, which destroys its loaded windows and cancels any
        // still loading.
        _discardConditionPrefabWndInfo(_wnd);
    }

    /// <summary>
    /// 分包RemoteEffect窗口销毁
    /// </summary>
    private void _onRemoteEffectWndDisactive(WCGGGUIMonoRemoteEffectPrefab _wnd)
    {
        if (null == _wnd)
        {
            return;
        }
        _discardRemoteEffectWndInfo(_wnd);
    }

    /// <summary>
    /// 分包执行预制效果
    /// </summary>
    /// <param name="_btn"></param>
    private void _dealTutorialEffect(WCGGUIMonoTutorialEffectBtn _btn)
    {
        if (null == _btn)
        {
            return;
        }

        //判断前提条件
        if (false == WCGSingleton<WCGTutorialConditionDeal>.instance.IsEnable(_btn.clickCondition, null))
        {
            //玩家 不满足 条件
            //弹出文字消息提示框
            WCGPMesMgr.instance.showOneBtnMes(WCGSingleton<WCGTextTranslate>.instance.getLanguage(_btn.noticeTxt), WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*ok"));
            return;
        }

        //执行效果
        WCGTutorialEffectDealMgr.instance.dealTutorialEffect(_btn.tutorialEffectList, 0);
    }

    /// <summary>
    /// 分包执行预制效果
    /// </summary>
    /// <param name="_btn"></param>
    private void _dealAutoTutorialEffect(WCGGUIMonoAutoTutorialEffectBtn _btn)
    {
        if (null == _btn)
        {
            return;
        }

        WCGGGUIAutoTutorialEffectInfo subInfo = null;
        // Each entry is checked on its own, so every entry whose condition passes runs, in list
        // order, and a failing entry does not stop later ones.
        for (int i = 0; i < _btn.autoTutorialEffectList.Count; i++)
        {
            subInfo = _btn.autoTutorialEffectList[i];
            if (null == subInfo)
            {
                continue;
            }

            //判断前提条件
            if (WCGSingleton<WCGTutorialConditionDeal>.instance.IsEnable(subInfo.condition, null))
            {
                //执行效果
                WCGTutorialEffectDealMgr.instance.dealTutorialEffect(subInfo.tutorialEffectList, 0);
            }
        }
    }

    /// <summary>
    /// 根据Wnd获取wndInfo
    /// </summary>
    /// <param name="_wnd"></param>
    /// <returns></returns>
    protected WCGSubPrefabConditionWndSubInfo _getConditionPrefabWndInfo(WCGGGUIMonoConditionPrefab _wnd)
    {
        for (int i = 0; i < _m_lConditionWndList.Count; i++)
        {
            // Matching is by reference to the mono window, so at most one container is found per
            // window.
            if (_m_lConditionWndList[i].wnd == _wnd)
            {
                return _m_lConditionWndList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 根据Wnd获取wndInfo
    /// </summary>
    /// <param name="_wnd"></param>
    /// <returns></returns>
    protected WCGSubPrefabRemoteEffectWndSubInfo _getRemoteEffectWndInfo(WCGGGUIMonoRemoteEffectPrefab _wnd)
    {
        for (int i = 0; i < _m_lRemoteEffectWndList.Count; i++)
        {
            if (_m_lRemoteEffectWndList[i].wnd == _wnd)
            {
                return _m_lRemoteEffectWndList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 根据Wnd销毁分包容器信息
    /// </summary>
    /// <param name="_wnd"></param>
    protected void _discardConditionPrefabWndInfo(WCGGGUIMonoConditionPrefab _wnd)
    {
        for (int i = 0; i < _m_lConditionWndList.Count; i++)
        {
            if (_m_lConditionWndList[i].wnd == _wnd)
            {
                _m_lConditionWndList[i].discard();
                // Only the first match is discarded and removed; returning right away avoids the
                // index shift that RemoveAt causes inside the loop.
                _m_lConditionWndList.RemoveAt(i);
                return;
            }
        }
    }

    /// <summary>
    /// 根据Wnd销毁分包容器信息
    /// </summary>
    /// <param name="_wnd"></param>
    protected void _discardRemoteEffectWndInfo(WCGGGUIMonoRemoteEffectPrefab _wnd)
    {
        for (int i = 0; i < _m_lRemoteEffectWndList.Count; i++)
        {
            if (_m_lRemoteEffectWndList[i].wnd == _wnd)
            {
                _m_lRemoteEffectWndList[i].discard();
                // Same as the condition version: the first matching container is discarded,
                // removed, and the search ends.
                _m_lRemoteEffectWndList.RemoveAt(i);
                return;
            }
        }
    }
}
