/*
 * Pools battle actor views and their 2D or 3D model instances. WCGActorModelCacheMgr builds one
 * view pool on first use and keeps one model pool per model index, keyed by the merged main and
 * sub id. popItem takes a view and then either pops a model from an existing pool at once or asks
 * the preload manager to load the actor; in that callback it creates the pool from the preloaded
 * prefab and attaches a model. Models come back through pushBack2DCacheItem or
 * pushBack3DCacheItem, and discard tears down every pool.
 */
using GarvaFen;
using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// 战斗中角色的模型对象缓存池
/// </summary>
public class WCGActor2DModelCache : _AALCacheController<WCGActorModel, WCGActorModel>
{
    /// <summary>
    /// Model index this pool serves; it is read only when building the warning text.
    /// </summary>
    private WCGModelIndex _m_modelIndex;
    /// <summary>
    /// Scene object that parents every instance this pool creates or resets.
    /// </summary>
    private GameObject _m_gRootGo;

    public WCGActor2DModelCache(WCGModelIndex _index) : base(1, 50)
    {
        _m_modelIndex = _index;
        // Each pool builds its own root, so every model index in use adds a separate 2DModel_Root
        // object to the scene.
        _m_gRootGo = new GameObject();
        _m_gRootGo.name = "2DModel_Root";
        _m_gRootGo.transform.position = Vector3.zero;
    }
    protected override WCGActorModel _createItem(WCGActorModel _template)
    {
        // A null template yields null rather than reaching Instantiate.
        if (null == _template)
        {
            return null;
        }
        WCGActorModel item = UnityEngine.Object.Instantiate(_template);
        if (null != item)
        {
            // The clone's init runs before it is parented under this pool's root.
            item.init();
            if (null != item.transform)
            {
                item.transform.SetParent(_m_gRootGo.transform);
            }
        }
        return item;
    }

    protected override void _discardItem(WCGActorModel _item)
    {
        // Items with no transform are skipped instead of released.
        if (null == _item || null == _item.transform)
        {
            return;
        }
        ALCommon.releaseGameObj(_item);
    }

    protected override string _warningTxt
    {
        get
        {
            // For mainId 3 and subId 7 this reads 2dmodel_3_7.
            return "2dmodel_" + _m_modelIndex.mainId + "_" + _m_modelIndex.subId;
        }
    }

    protected override void _onInit(WCGActorModel _template)
    {
    }

    protected override void _resetItem(WCGActorModel _item)
    {
        if (null == _item || null == _item.transform)
        {
            return;
        }
        // Puts a returned model into a hidden, neutral state. It is parented at the root's origin
        // with zero scale and normal animation speed, with the ground shown and the state machine
        // stopped with attack and move cleared. Default layers and the idle trigger are restored,
        // and the object is disabled.
        _item.transform.SetParent(_m_gRootGo.transform);
        _item.transform.localPosition = Vector3.zero;
        // Zero scale hides the model; this method never sets a visible scale.
        _item.transform.localScale = Vector3.zero;
        _item.changeAnimSpeed(1.0f);
        _item.setGroundShow(true);
        if (null != _item.FSM)
        {
            _item.FSM.SetAttack(false);
            _item.FSM.SetMove(false);
            _item.FSM.StopFSM();
        }
        _item.initShow();
        _item.setLayer(WCGResCommon.WCG_C_LAYER_UNIT, WCGResCommon.WCG_C_LAYER_UNIT_SHADOW, WCGResCommon.WCG_C_LAYER_TRIGGER);

        _item.setTrigger("idle");
        ALUGUICommon.setGameObjEnable(_item.gameObject, false);
    }
}

/// <summary>
/// 战斗中角色的模型对象缓存池（3D）
/// </summary>
public class WCGActor3DModelCache : _AALCacheController<WCGActorRace, WCGActorRace>
{
    private WCGModelIndex _m_modelIndex;
    private GameObject _m_gRootGo;

    public WCGActor3DModelCache(WCGModelIndex _index) : base(1, 50)
    {
        _m_modelIndex = _index;
        _m_gRootGo = new GameObject();
        _m_gRootGo.name = "3DModel_Root";
        _m_gRootGo.transform.position = Vector3.zero;
    }
    protected override WCGActorRace _createItem(WCGActorRace _template)
    {
        if (null == _template)
        {
            return null;
        }
        // Unlike the 2D pool, the clone gets no init call.
        WCGActorRace item = UnityEngine.Object.Instantiate(_template);
        if (null != item.transform)
        {
            item.transform.SetParent(_m_gRootGo.transform);
        }
        return item;
    }

    protected override void _discardItem(WCGActorRace _item)
    {
        if (null == _item || null == _item.transform)
        {
            return;
        }
        ALCommon.releaseGameObj(_item);
    }

    protected override string _warningTxt
    {
        get
        {
            return "3dmodel_" + _m_modelIndex.mainId + "_" + _m_modelIndex.subId;
        }
    }

    protected override void _onInit(WCGActorRace _template)
    {
    }

    protected override void _resetItem(WCGActorRace _item)
    {
        if (null == _item || null == _item.transform)
        {
            return;
        }
        // The 3D reset drives the Animator directly instead of a state machine and restores only
        // the unit layer. It does not disable the object.
        _item.transform.SetParent(_m_gRootGo.transform);
        _item.transform.localPosition = Vector3.zero;
        _item.transform.localScale = Vector3.zero;
        if (null != _item.animator)
        {
            _item.animator.speed = 1.0f;
            _item.animator.SetTrigger("idle");
        }
        _item.initShow();
        _item.setLayer(WCGResCommon.WCG_C_LAYER_UNIT);
    }
}

/// <summary>
/// 战斗中角色的模型对象缓存池管理器
/// </summary>
public class WCGActorModelCacheMgr
{
    private WCGBattleMgr _m_sBattleMgr;
    /// <summary>
    /// View pool, built on the first popItem with _m_avTempView as its template and set back to
    /// null by discard.
    /// </summary>
    private WCGActorViewCache _m_vcActorViewCache;
    private WCGActorView _m_avTempView;
    /// <summary>
    /// Model pools keyed by ALCommon.mergeInt(mainId, subId). Entries are added only inside
    /// popItem's load callbacks, so a pool exists for an index only after one load callback for it
    /// has run.
    /// </summary>
    private Dictionary<long, WCGActor3DModelCache> _m_d3DModelCacheMap = new Dictionary<long, WCGActor3DModelCache>();
    private Dictionary<long, WCGActor2DModelCache> _m_d2DModelCacheMap = new Dictionary<long, WCGActor2DModelCache>();
    public WCGActorModelCacheMgr(WCGBattleMgr _mgr)
    {
        _m_sBattleMgr = _mgr;
    }

    public WCGActorView popItem(WCGActorRefObj _actor, WCGActorLevel _level)
    {
        if (null == _m_vcActorViewCache)
        {
            _m_vcActorViewCache = new WCGActorViewCache();
            _m_avTempView = new WCGActorView();
            _m_vcActorViewCache.init(_m_avTempView);
        }
        WCGActorView _item = _m_vcActorViewCache.popItem();
        // Serial captured before any load. The callback attaches a model only if the view's serial
        // still equals it, so a view whose serial has moved on by then is left untouched.
        int _actor_model_serialize = _item.modelSerialize;
        if (null != _item.Trans)
        {
            // Detach the view from its previous parent and restore unit scale before it is
            // re-initialised for the new actor.
            _item.Trans.SetParent(null);
            _item.Trans.localScale = Vector3.one;
        }
        _item.initBasicInfo(_actor, _level);
        if (_level.model_type == EWCGModelType.MODEL_2D)
        {
            WCGActor2DModelCache _item_model_cache = null;
            long _index = ALCommon.mergeInt(_level.model.mainId, _level.model.subId);
            // The first request for a model index always misses here and goes through the preload
            // manager.
            if (_m_d2DModelCacheMap.TryGetValue(_index, out _item_model_cache))
            {
                _item.set2DModel(_level.model, _item_model_cache.popItem());
            }
            else
            {
                // The view is returned whether or not this delegate has run yet, so callers may
                // receive it before its model is attached.
                _m_sBattleMgr.PreloadMgr.LoadActor(_actor, _level, delegate ()
                {
                    WCGActor2DModelCache _item_model_cache2 = null;
                    // Several pending loads for one index can each reach this callback. Only the
                    // first creates and registers the pool; the rest take the else branch and pop
                    // from it.
                    if (!_m_d2DModelCacheMap.TryGetValue(_index, out _item_model_cache2))
                    {
                        _item_model_cache2 = new WCGActor2DModelCache(_level.model);
                        // The pool is registered before the prefab checks below. If either check
                        // fails, the entry stays in the map without init having been called.
                        _m_d2DModelCacheMap.Add(_index, _item_model_cache2);
                        GameObject _model_go = _m_sBattleMgr.PreloadMgr.GetModel(_level.model, true);
                        if (null == _model_go)
                        {
                            Debug.LogError("Can not Find preload model for " + _level.model.mainId + "-" + _level.model.subId);
                            return;
                        }
                        WCGActorModel _model_temp = _model_go.GetComponent<WCGActorModel>();
                        if (null == _model_temp)
                        {
                            Debug.LogError("Can not Find ActorModel for 2d model for " + _level.model.mainId + "-" + _level.model.subId);
                            return;
                        }
                        _item_model_cache2.init(_model_temp);
                        //重新获取的模型需要判断模型是否已经过期
                        if (_actor_model_serialize == _item.modelSerialize)
                        {
                            _item.set2DModel(_level.model, _item_model_cache2.popItem());
                            _item.refreshModelScale();
                        }
                    }
                    else if (_actor_model_serialize == _item.modelSerialize)
                    {
                        _item.set2DModel(_level.model, _item_model_cache2.popItem());
                        _item.refreshModelScale();
                    }
                }
                );
            }
        }
        else if (_level.model_type == EWCGModelType.MODEL_3D)
        {
            WCGActor3DModelCache _item_model_cache = null;
            long _index = ALCommon.mergeInt(_level.model.mainId, _level.model.subId);
            if (_m_d3DModelCacheMap.TryGetValue(_index, out _item_model_cache))
            {
                _item.set3DModel(_level.model, _item_model_cache.popItem());
            }
            else
            {
                _m_sBattleMgr.PreloadMgr.LoadActor(_actor, _level, delegate ()
                {
                    WCGActor3DModelCache _item_model_cache2 = null;
                    if (!_m_d3DModelCacheMap.TryGetValue(_index, out _item_model_cache2))
                    {
                        _item_model_cache2 = new WCGActor3DModelCache(_level.model);
                        _m_d3DModelCacheMap.Add(_index, _item_model_cache2);
                        GameObject _model_go = _m_sBattleMgr.PreloadMgr.GetModel(_level.model, true);
                        if (null == _model_go)
                        {
                            Debug.LogError("Can not Find preload model for " + _level.model.mainId + "-" + _level.model.subId);
                            return;
                        }
                        WCGActorRace _model_temp = _model_go.GetComponent<WCGActorRace>();
                        if (null == _model_temp)
                        {
                            Debug.LogError("Can not Find WCGActorRace for 3d model for " + _level.model.mainId + "-" + _level.model.subId);
                            return;
                        }
                        _item_model_cache2.init(_model_temp);
                        //重新获取的模型需要判断模型是否已经过期
                        if (_actor_model_serialize == _item.modelSerialize)
                        {
                            _item.set3DModel(_level.model, _item_model_cache2.popItem());
                            _item.refreshModelScale();
                        }
                    }
                    else if (_actor_model_serialize == _item.modelSerialize)
                    {
                        _item.set3DModel(_level.model, _item_model_cache2.popItem());
                        _item.refreshModelScale();
                    }
                }
                );
            }
        }
        // A model type other than 2D or 3D returns the view with no model requested.
        return _item;
    }

    public void pushBackCacheItem(WCGActorView _view)
    {
        // Null views are ignored; other views go back to the shared view pool.
        if (_view == null)
        {
            return;
        }
        _m_vcActorViewCache.pushBackCacheItem(_view);
    }

    public void pushBack2DCacheItem(WCGModelIndex _model, WCGActorModel _go)
    {
        // Returns a 2D model to the pool for its index; if no pool exists for that index, the
        // object is released instead.
        if (null == _go || _model == null)
        {
            return;
        }
        WCGActor2DModelCache _item_model_cache = null;
        long _index = ALCommon.mergeInt(_model.mainId, _model.subId);
        if (_m_d2DModelCacheMap.TryGetValue(_index, out _item_model_cache))
        {
             _item_model_cache.pushBackCacheItem(_go);
        }
        else
        {
            ALCommon.releaseGameObj(_go);
        }
    }
    public void pushBack3DCacheItem(WCGModelIndex _model, WCGActorRace _go)
    {
        // 3D counterpart of pushBack2DCacheItem, with the same fallback to release.
        if (null == _go || _model == null)
        {
            return;
        }
        WCGActor3DModelCache _item_model_cache = null;
        long _index = ALCommon.mergeInt(_model.mainId, _model.subId);
        if (_m_d3DModelCacheMap.TryGetValue(_index, out _item_model_cache))
        {
            _item_model_cache.pushBackCacheItem(_go);
        }
        else
        {
            ALCommon.releaseGameObj(_go);
        }
    }

    public void discard()
    {
        // Tears down the view pool and its template, then every model pool, and clears both maps.
        // The next popItem rebuilds the view pool from scratch.
        if (null != _m_vcActorViewCache)
        {
            _m_vcActorViewCache.discard();
            _m_avTempView.discard();
        }
        _m_vcActorViewCache = null;
        _m_avTempView = null;
        foreach (WCGActor2DModelCache _cache in _m_d2DModelCacheMap.Values)
        {
            _cache.discard();
        }
        _m_d2DModelCacheMap.Clear();
        foreach (WCGActor3DModelCache _cache in _m_d3DModelCacheMap.Values)
        {
            _cache.discard();
        }
        _m_d3DModelCacheMap.Clear();
    }
}
