/*
 * Plays battle visual effects from pooled objects and manages their lifetime. There is one pool
 * per effect, keyed by an index merged from the effect's mainId and subId. A pool is created on
 * first use from the battle's PreloadMgr; popCacheGo needs the effect loaded at once, while
 * tryLoadCacheGo waits on a preload callback. PlaySfx positions an effect relative to a target
 * actor and PlayTimerSfx places it at a world point. Both wrap the pooled object in a
 * WCGPlayerSfxObj, schedule a WCGSfxMonitorTask when a duration is set, play the linked audio, and
 * set the render layer or register with actor follow managers. WCGPlayerSfxObj hands its object
 * back through AddToCache, and discard tears down every pool and the shared root.
 */
using GarvaFen;
using System;
using System.Collections.Generic;
using UnityEngine;

/** 战斗内特效播放管理器 */
public class WCGPlaySfxMgr
{
    #region 类成员变量相关
    /** 战斗协议管理者 */
    private WCGBattleMgr _m_sBattleMgr;

    /** 特效缓存列表 */
    private Dictionary<long, WCGSfxGoCache> _m_dicSfxCache;

    /** 特效根节点 */
    private GameObject _m_goRootGo;
    #endregion //类成员变量相关

    #region 类构造函数和初始化
    /** 初始化 */
    public WCGPlaySfxMgr(WCGBattleMgr _mgr)
    {
        _m_sBattleMgr = _mgr;
        _m_dicSfxCache = new Dictionary<long, WCGSfxGoCache>();
        // 初始化 特效根节点
        _m_goRootGo = new GameObject();
        _m_goRootGo.name = "sfx_root";
        _m_goRootGo.transform.localScale = Vector3.one;
        _m_goRootGo.transform.position = Vector3.zero;
        // The root, and every pooled effect parented under it, survives scene loads; it is
        // released only in discard.
        GameObject.DontDestroyOnLoad(_m_goRootGo);
    }
    #endregion //类构造函数和初始化

    #region 接口相关 缓存池接口
    /** 获取缓存物体 */
    public WCGSfxMono popCacheGo(WCGSfxRefObj _ref)
    {
        if (_ref == null || _ref.sfx_index == null)
        {
            return null;
        }
        // 注意，popCacheGo 可以提供空，因为肯定可以在别的途径转加载出特效【目前只测试过这个顺序】
        long lMergeIndex = ALCommon.mergeInt(_ref.sfx_index.mainId, _ref.sfx_index.subId);
        WCGSfxGoCache cCache = null;
        if (!_m_dicSfxCache.TryGetValue(lMergeIndex, out cCache))
        {
            WCGSfxMono cSfxMono = null;
            // On a miss, preLoadSfx is started with no callback and GetSfx is tried once more.
            // This succeeds only if the load completed during that call; otherwise null is
            // returned and no pool is created.
            if (!_m_sBattleMgr.PreloadMgr.GetSfx(_ref.sfx_index, out cSfxMono))
            {
                _m_sBattleMgr.PreloadMgr.preLoadSfx(_ref.sfx_index, null);
                if (!_m_sBattleMgr.PreloadMgr.GetSfx(_ref.sfx_index, out cSfxMono))
                {
                    return null;
                }
            }
            // The pool parents its objects under the shared root and takes its bounds from
            // max_cache_count and min_cache_count. It is registered before the null check, so
            // later calls find it even when init is skipped.
            cCache = new WCGSfxGoCache(lMergeIndex, _m_goRootGo.transform, _ref.max_cache_count, _ref.min_cache_count);
            _m_dicSfxCache.Add(lMergeIndex, cCache);
            if (null == cSfxMono)
            {
                return null;
            }
            cCache.init(cSfxMono);
        }
        if (cCache == null)
        {
            return null;
        }
        // popItem may yield null, which is passed on to the caller.
        WCGSfxMono cItem = cCache.popItem();
        if (null == cItem)
        {
            return null;
        }
        // Ensures every handed-out object carries a WCGSfxComponentList.
        WCGCommon.AddMissingComponent<WCGSfxComponentList>(cItem);
        return cItem;
    }

    /** 获取缓存物体 */
    public void tryLoadCacheGo(WCGSfxRefObj _ref, Action<WCGSfxMono> _delegate)
    {
        if (_ref == null || _ref.sfx_index == null)
        {
            if (_delegate != null)
            {
                _delegate(null);
            }
            return;
        }
        // 注意，popCacheGo 可以提供空，因为肯定可以在别的途径转加载出特效【目前只测试过这个顺序】
        long lMergeIndex = ALCommon.mergeInt(_ref.sfx_index.mainId, _ref.sfx_index.subId);
        WCGSfxGoCache cCache = null;
        if (!_m_dicSfxCache.TryGetValue(lMergeIndex, out cCache))
        {
            WCGSfxMono cSfxMono = null;
            if (!_m_sBattleMgr.PreloadMgr.GetSfx(_ref.sfx_index, out cSfxMono))
            {
                // When the effect is not loaded yet, loading starts and this call returns at once.
                // The callback re-enters tryLoadCacheGo, which then finds the effect, so _delegate
                // is invoked later from the load callback.
                _m_sBattleMgr.PreloadMgr.preLoadSfx(_ref.sfx_index, () =>
                {
                    tryLoadCacheGo(_ref, _delegate);
                });
                return;
            }
            cCache = new WCGSfxGoCache(lMergeIndex, _m_goRootGo.transform, _ref.max_cache_count, _ref.min_cache_count);
            _m_dicSfxCache.Add(lMergeIndex, cCache);
            if (null == cSfxMono)
            {
                // This exit returns without invoking _delegate.
                return;
            }
            cCache.init(cSfxMono);
        }
        if (cCache == null)
        {
            if (_delegate != null)
            {
                _delegate(null);
            }
            return;
        }
        WCGSfxMono cItem = cCache.popItem();
        if (null == cItem)
        {
            if (_delegate != null)
            {
                _delegate(null);
            }
            return;
        }
        WCGCommon.AddMissingComponent<WCGSfxComponentList>(cItem);
        if (_delegate != null)
        {
            _delegate(cItem);
        }
    }

    /** 添加缓存物体 */
    public void AddToCache(WCGGSfxIndex _sfxIndex, WCGSfxMono _sfxGo)
    {
        AddToCache(ALCommon.mergeInt(_sfxIndex.mainId, _sfxIndex.subId), _sfxGo);
    }
    /** 添加缓存物体 */
    public void AddToCache(long _mergeIndex, WCGSfxMono _sfxGo)
    {
        // Objects whose pool does not exist are dropped rather than pooled.
        if (null == _sfxGo)
        {
            return;
        }
        if (!_m_dicSfxCache.ContainsKey(_mergeIndex))
        {
            return;
        }
        _m_dicSfxCache[_mergeIndex].pushBackCacheItem(_sfxGo);
    }
    #endregion //接口相关 缓存池接口

    #region 接口相关 播放特效
    /** 播放特效 */
    public WCGPlayerSfxObj PlaySfx(WCGActorLogic _target, WCGSfxRefObj _sfxRef)
    {
        return PlaySfx(null, _target, _sfxRef);
    }

    /** 播放特效 */
    public WCGPlayerSfxObj PlaySfx(WCGActorLogic _src, WCGActorLogic _target, WCGSfxRefObj _sfxRef)
    {
        if (_sfxRef == null)
        {
            return null;
        }
        if (_target == null)
        {
            return null;
        }
        // A detached effect is placed from the view's current transform, so a target without a
        // view yields nothing.
        if (_sfxRef.break_actor_pos && _target.ActorView == null)
        {
            return null;
        }
        WCGSfxMono sfxMono = popCacheGo(_sfxRef);
        if (null == sfxMono)
        {
            return null;
        }
        sfxMono.setEnable();
        // Positioning happens only for 3D targets; for other targets no position is set here.
        if (_target.ActorLevel.model_type == EWCGModelType.MODEL_3D)
        {
            // Heights are divided by 100 and scaled by the model: a center_height of 150 with
            // modelScale 2 lifts the effect 1.5 × 2 = 3 units. Play positions other than the three
            // listed keep 0.
            float fYDelta = 0;       // 默认扔到脚底  FOOT
            switch (_sfxRef.play_pos)
            {
                case EWCGPlayPos.FOOT:
                    fYDelta = _target.ActorRef.foot_height / 100f;
                    break;
                case EWCGPlayPos.CENTER:
                    fYDelta = _target.ActorRef.center_height / 100f;
                    break;
                case EWCGPlayPos.HEAD:
                    fYDelta = _target.ActorRef.head_height / 100f;
                    break;
            }
            // Without a view transform, the effect is placed once at ViewPos plus the height
            // offset and is not parented.
            if (_target.ActorView == null || null == _target.ActorView.Trans)   // 没有模型等都是视野之外才会为空，这时就直接播放即可
            {
                Vector3 cPos = _target.ViewPos;
                cPos.y += fYDelta * _target.modelScale;
                sfxMono.transform.position = cPos;
                /* 注意，视野之外的单位，连模型也没有，就不要再处理其他东西了！*/
                if (_sfxRef.follow_actor_rotate && _target.ActorView != null && null != _target.ActorView.Trans)
                {
                    sfxMono.transform.rotation = _src.ActorView.getRotation();
                }
            }
            else if (!_sfxRef.break_actor_pos)
            {
                // Attached effects are parented so they move with the actor: 2D effects go under
                // the view's Trans, others under its TDModelGo. The local position is then set to
                // the height offset.
                if (_sfxRef.sfx_type == EWCGModelType.MODEL_2D)
                {
                    sfxMono.transform.SetParent(_target.ActorView.Trans);
                }
                else
                {
                    sfxMono.transform.SetParent(_target.ActorView.TDModelGo.transform);
                }
                sfxMono.transform.localPosition = new Vector3(0, fYDelta * _target.modelScale, 0);
                if (_sfxRef.follow_actor_rotate)
                {
                    if (_target.ActorLevel.model_type == EWCGModelType.MODEL_2D && _target.ActorView != null)
                    {
                        sfxMono.transform.rotation = _target.ActorView.getRotation();
                    }
                    else
                    {
                        // Zero local angles make the effect take its parent's orientation.
                        sfxMono.transform.localEulerAngles = Vector3.zero;
                    }
                }
            }
            else
            {
                // With break_actor_pos, the effect is placed at the actor's current position
                // without parenting, so it stays put when the actor moves.
                sfxMono.transform.position = _target.ActorView.Trans.position + new Vector3(0, fYDelta * _target.modelScale, 0);
                if (_sfxRef.follow_actor_rotate)
                {
                    sfxMono.transform.rotation = _target.ActorView.getRotation();
                }
            }

            /** 2D模型相关偏移量 */
            if (_sfxRef.sfx_type == EWCGModelType.MODEL_2D)
            {
                // 2D effects are pushed along the stage's normalized forward by sfx_2d_delta_y.
                sfxMono.transform.position += _AWCGGStageBattle.instance.normalizeForward * _sfxRef.sfx_2d_delta_y;
            }
        }

        WCGPlayerSfxObj cSfxObj = new WCGPlayerSfxObj(this, _sfxRef, sfxMono);
        /** 计时器用来处理过期播放 */
        if (_sfxRef.duration >= 0)
        {
            // duration is in milliseconds: 1500 schedules the monitor after 1.5 seconds, and the
            // monitor then returns the object to its pool. A negative duration schedules nothing,
            // so the effect remains until something discards it.
            ALMonoTaskMgr.instance.addMonoTask(new WCGSfxMonitorTask(cSfxObj), _sfxRef.duration / 1000.0f);
        }

        /** 新加的特效播放音效 */
        WCGPlayOneAudioRandomMonoTask.dealAction(cSfxObj.sfxRef.audio_id, null, sfxMono.transform.position);

        /** 只有绑定的单位，在视野范围内，才会监听加入队列 */
        if (!_sfxRef.break_actor_pos && _target.ActorView != null)
        {
            // An attached effect in view is registered with the target's follow manager, and with
            // the source's too when connect_src is set; setActorView then starts the per-frame
            // connect monitor.
            _target.ActorView.ActorFollowSfxMgr.AddSfxObj(cSfxObj);
            /** 如果要绑定源单位，则添加绑定逻辑并设置位置和角度 */
            if (_sfxRef.connect_src && _src != null && _src.ActorView != null)
            {
                _src.ActorView.ActorFollowSfxMgr.AddSfxObj(cSfxObj);
                cSfxObj.setActorView(_src.ActorView, _target.ActorView);
            }
            else
            {
                cSfxObj.setActorView(null, _target.ActorView);
            }
        }
        else
        {
            /** 如果要绑定源单位，则添加绑定逻辑并设置位置和角度 */
            if (_target.ActorView != null && _sfxRef.connect_src && _src != null && _src.ActorView != null)
            {
                // A detached effect can still be connected to a source when both views exist.
                _src.ActorView.ActorFollowSfxMgr.AddSfxObj(cSfxObj);
                cSfxObj.setActorView(_src.ActorView, _target.ActorView);
            }
            /** 处理层级，在视野内的特效和视野之外的也是有区别的 */
            WCGPointInfo pointInfo = _AWCGGStageBattle.instance.BattleMgr.Map.GetPointInfo(_target.CenterPos);
            // Detached effects get their layer from map visibility at the target's centre: visible
            // points use the unit layer and hidden ones the ignore layer. Without point info the
            // layer is left unchanged.
            if (pointInfo != null)
            {
                if (pointInfo.seeAble)
                {
                    cSfxObj.setLayer(WCGResCommon.WCG_C_LAYER_UNIT);
                }
                else
                {
                    cSfxObj.setLayer(WCGResCommon.WCG_C_LAYER_IGNORE);
                }
            }
        }
        return cSfxObj;
    }

    /** 播放计时器特效 */
    public WCGPlayerSfxObj PlayTimerSfx(Vector3 _pos, WCGSfxRefObj _sfxRef)
    {
        if (_sfxRef == null)
        {
            return null;
        }
        // A negative duration marks an effect with no timer; such an effect is rejected here with
        // an error log.
        if (_sfxRef.duration < 0)
        {
            Debug.LogError("sfx is not a timer sfx! sfx id: " + _sfxRef.id);
            return null;
        }
        return _playTimerSfx(_pos, _sfxRef);
    }
    /** 播放计时器特效 */
    protected WCGPlayerSfxObj _playTimerSfx(Vector3 _pos, WCGSfxRefObj _sfxRef)
    {
        if (_sfxRef == null || _sfxRef.sfx_index == null)
        {
            return null;
        }
        WCGSfxMono cSfxMono = popCacheGo(_sfxRef);
        if (null == cSfxMono)
        {
            return null;
        }
        cSfxMono.setEnable();
        if (_sfxRef.sfx_type == EWCGModelType.MODEL_2D)
        {
            // Same 2D forward offset as in PlaySfx, applied to the given world point.
            cSfxMono.transform.position = _pos + _AWCGGStageBattle.instance.normalizeForward * _sfxRef.sfx_2d_delta_y;
        }
        else
        {
            cSfxMono.transform.position = _pos;
        }

        WCGPlayerSfxObj cSfxObj = new WCGPlayerSfxObj(this, _sfxRef, cSfxMono);
        /** 计时器用来处理过期播放 */
        if (_sfxRef.duration >= 0)
        {
            ALMonoTaskMgr.instance.addMonoTask(new WCGSfxMonitorTask(cSfxObj), _sfxRef.duration / 1000.0f);
        }

        /** 新加的特效播放音效 */
        WCGPlayOneAudioRandomMonoTask.dealAction(cSfxObj.sfxRef.audio_id, null, cSfxMono.transform.position);

        /** 处理层级，在视野内的特效和视野之外的也是有区别的 */
        WCGPointInfo pointInfo = _AWCGGStageBattle.instance.BattleMgr.Map.GetPointInfo(DLCommon.toInt(_pos.x), DLCommon.toInt(_pos.z));
        // The visibility lookup uses the point's x and z converted by DLCommon.toInt; null point
        // info leaves the layer unchanged.
        if (pointInfo != null)
        {
            if (pointInfo.seeAble)
            {
                cSfxObj.setLayer(WCGResCommon.WCG_C_LAYER_UNIT);
            }
            else
            {
                cSfxObj.setLayer(WCGResCommon.WCG_C_LAYER_IGNORE);
            }
        }
        return cSfxObj;
    }
    #endregion //接口相关 播放特效

    #region 管理器接口
    /** 管理器销毁 */
    public void discard()
    {
        // Each pool discards its own objects before the dictionary is cleared and the root
        // released.
        foreach (WCGSfxGoCache cCacheItem in _m_dicSfxCache.Values)
        {
            cCacheItem.discard();
        }
        _m_dicSfxCache.Clear();
        if (null != _m_goRootGo)
        {
            ALCommon.releaseGameObj(_m_goRootGo);
        }
        _m_goRootGo = null;
    }
    #endregion //管理器接口

    #region 类内部辅助部分
    /** 播放中的特效物体，缓存了一些播放需要的数据 */
    public class WCGPlayerSfxObj
    {
        #region 类全局变量相关
        /// <summary>
        /// Shared by all managers; each WCGPlayerSfxObj takes the next value, so serials start at 1
        /// and are not reused while the process runs.
        /// </summary>
        private static long _g_lSerialize = 1;
        #endregion //类全局变量相关

        #region 类成员变量相关
        private WCGPlaySfxMgr _m_sSfxMgr;
        private long _m_lSfxSerialize;
        private long _m_lSfxIndex;
        private WCGSfxRefObj _m_srSfxRef;
        private WCGSfxMono _m_sfxMono;
        private WCGActorView _m_avActorView;
        private WCGActorView _m_avSrcActorView;
        private WCGSfxConnectMonitorTask _m_mtConnectMonitorTask;
        #endregion //类成员变量相关

        #region 类构造函数和初始化
        /** 初始化 */
        public WCGPlayerSfxObj(WCGPlaySfxMgr _mgr, WCGSfxRefObj _refObj, WCGSfxMono _go)
        {
            _m_sSfxMgr = _mgr;
            _m_lSfxSerialize = _g_lSerialize++;
            // A null reference leaves only the manager and serial set; with a null sfx object, the
            // discard, rotation, layer and scale methods return early.
            if (_refObj == null)
            {
                return;
            }
            _m_srSfxRef = _refObj;
            // Same merged key as the pool, so the object goes back to the pool it came from.
            _m_lSfxIndex = ALCommon.mergeInt(_m_srSfxRef.sfx_index.mainId, _m_srSfxRef.sfx_index.subId);
            _m_sfxMono = _go;
            _m_avActorView = null;
            _m_avSrcActorView = null;
            _m_mtConnectMonitorTask = null;
        }
        #endregion //类构造函数和初始化

        #region 类属性
        /** 播放序列号 */
        public long sfxSerialize
        {
            get
            {
                return _m_lSfxSerialize;
            }
        }

        /** 特效描述 */
        public WCGSfxRefObj sfxRef
        {
            get
            {
                return _m_srSfxRef;
            }
        }

        /** 关联特效物体 */
        public WCGSfxMono sfxMono
        {
            get
            {
                return _m_sfxMono;
            }
        }
        #endregion //类属性

        #region 类方法
        /** 设置特效关联单位 */
        public void setActorView(WCGActorView _srcActorView, WCGActorView _actorView)
        {
            _m_avSrcActorView = _srcActorView;
            _m_avActorView = _actorView;
            // The connect monitor starts only when connect_src is set and both views are present;
            // it then re-aims the effect every frame until the effect is discarded.
            if (_m_srSfxRef.connect_src && _m_avSrcActorView != null && _actorView != null)
            {
                _m_mtConnectMonitorTask = new WCGSfxConnectMonitorTask(this);
                ALMonoTaskMgr.instance.addMonoTask(_m_mtConnectMonitorTask);
            }
        }

        /** 丢弃但不退出 */
        public void discardNoTiming()
        {
            // Effects with a duration of 0 or below are left alone here and are returned only
            // through forceDiscard; otherwise this does the same as forceDiscard.
            if (null == _m_sfxMono || _m_srSfxRef.duration <= 0)
            {
                return;
            }
            _m_sSfxMgr.AddToCache(_m_lSfxIndex, _m_sfxMono);
            _m_sfxMono = null;
            if (_m_mtConnectMonitorTask != null)
            {
                _m_mtConnectMonitorTask.exit();
            }
            if (_m_avActorView != null)
            {
                _m_avActorView.ActorFollowSfxMgr.removeSfx(this);
            }
            _m_avActorView = null;
            if (_m_avSrcActorView != null)
            {
                _m_avSrcActorView.ActorFollowSfxMgr.removeSfx(this);
            }
            _m_avSrcActorView = null;
        }

        /** 强制立刻丢弃 */
        public void forceDiscard()
        {
            if (null == _m_sfxMono)
            {
                return;
            }
            // Handing the object back and nulling the field makes repeated calls no-ops, so the
            // timer and other callers never return the same object twice.
            _m_sSfxMgr.AddToCache(_m_lSfxIndex, _m_sfxMono);
            _m_sfxMono = null;
            if (_m_mtConnectMonitorTask != null)
            {
                _m_mtConnectMonitorTask.exit();
            }
            if (_m_avActorView != null)
            {
                _m_avActorView.ActorFollowSfxMgr.removeSfx(this);
            }
            _m_avActorView = null;
            if (_m_avSrcActorView != null)
            {
                _m_avSrcActorView.ActorFollowSfxMgr.removeSfx(this);
            }
            _m_avSrcActorView = null;
        }

        /** 设置朝向 */
        public void setRotation(Vector3 _direction)
        {
            if (null == _m_sfxMono)
            {
                return;
            }
            _m_sfxMono.setRotation(_direction);
        }

        /** 允许特效朝向源头 */
        public void pointToSrc()
        {
            if (null == _m_sfxMono)
            {
                return;
            }
            if (null == _m_sfxMono.transform || _m_avSrcActorView == null || _m_avActorView == null)
            {
                return;
            }
            // Source and target points include each view's bullet offsets.
            Vector3 cSrcPos = _m_avSrcActorView.RealPos + _m_avSrcActorView.getBulletSrcOffset();
            Vector3 cTargetPos = _m_avActorView.RealPos + _m_avActorView.getBulletTargetOffset();
            Vector3 cTmpPos = cSrcPos - cTargetPos;
            float fLen = cTmpPos.magnitude;
            // The effect's forward axis is turned to point from the target toward the source, then
            // the effect is scaled uniformly by the distance, so a gap of 4 gives a scale of
            // (4,4,4).
            _m_sfxMono.transform.rotation = Quaternion.FromToRotation(Vector3.forward, cTmpPos);
            Vector3 cSfxScale = _m_sfxMono.transform.localScale;
            cSfxScale.Set(fLen, fLen, fLen);
            _m_sfxMono.transform.localScale = cSfxScale;
        }

        /** 设置物体层级 */
        public void setLayer(int _layer)
        {
            if (null == _m_sfxMono)
            {
                return;
            }
            _m_sfxMono.setLayer(_layer);
        }

        /** 设置父问题（理论说不应该动到这部分，但已发生） */
        public void setParent(Transform _parent)
        {
            if (null == _parent)
            {
                return;
            }
            if (null == _m_sfxMono || null == _m_sfxMono.transform)
            {
                return;
            }
            _m_sfxMono.transform.SetParent(_parent);
        }

        /** 设置缩放 */
        public void setScale(float _scale)
        {
            if (null == _m_sfxMono)
            {
                return;
            }
            // Uniform scale; while a connect monitor runs, pointToSrc overwrites it again on the
            // next frame.
            _m_sfxMono.transform.localScale = Vector3.one * _scale;
        }
        #endregion //类方法
    }

    /** 源单位移动过程中，直接调整方向 */
    public class WCGSfxConnectMonitorTask : _IALBaseMonoTask
    {
        /// <summary>
        /// Set by exit; the next deal returns without re-queuing, ending the per-frame chain.
        /// </summary>
        private bool _m_bExit;
        private WCGPlayerSfxObj _m_sfxObj;

        /** 初始化 */
        public WCGSfxConnectMonitorTask(WCGPlayerSfxObj _sfxObj)
        {
            _m_bExit = false;
            _m_sfxObj = _sfxObj;
        }

        /** 退出 */
        public void exit()
        {
            _m_bExit = true;
        }

        /** 任务分发 */
        public void deal()
        {
            if (_m_bExit)
            {
                return;
            }
            if (_m_sfxObj == null)
            {
                return;
            }
            _m_sfxObj.pointToSrc();
            // Re-queued every frame until exit is called.
            ALMonoTaskMgr.instance.addNextFrameTask(this);
        }
    }

    /** 特效计时器，到时强行回收 */
    public class WCGSfxMonitorTask : _IALBaseMonoTask
    {
        private WCGPlayerSfxObj _m_sfxObj;

        /** 初始化 */
        public WCGSfxMonitorTask(WCGPlayerSfxObj _sfxObj)
        {
            _m_sfxObj = _sfxObj;
        }

        /** 任务分发 */
        public void deal()
        {
            if (_m_sfxObj == null)
            {
                return;
            }
            // Runs once and is not re-queued; forceDiscard does nothing if the object was already
            // returned.
            _m_sfxObj.forceDiscard();
        }
    }
    #endregion //类内部辅助部分
}
