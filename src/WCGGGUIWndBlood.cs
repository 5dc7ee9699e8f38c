/*
 * Pools the world-space widgets that hang over actors: operation grids and operation items kept
 * per grid type, plus one pool each for skill-release grids and operation-progress widgets, and
 * one building-creation bar. `_onWndInitDone` builds every pool from the templates found on the
 * loaded mono. Callers pop a widget, use it, then push it back. For the keyed pools the actor
 * ref's `operation_grid_type` picks the pool, so the same actor type must be given on pop and
 * push. Reset only empties the keyed maps, while discard releases every pool and drops the
 * references.
 */
using GarvaFen;
using UnityEngine;
using System.Collections.Generic;
using System;

//================================================================
public class WCGGGUIWndBlood : _ATALBasicUIWnd<WCGGGUIMonoBlood>
{
    /// <summary>
    /// The field is set eagerly when the class loads. The getter only builds a new instance if the
    /// field has been cleared, and the protected constructor keeps this the one shared window.
    /// </summary>
    private static WCGGGUIWndBlood _g_instance = new WCGGGUIWndBlood();
    public static WCGGGUIWndBlood instance
    {
        get
        {
            if(_g_instance == null)
            {
                _g_instance = new WCGGGUIWndBlood();
            }
            return _g_instance;
        }
    }

    /// <summary>
    /// Filled in `_onWndInitDone` from each template's `operation_grid_type` and read by the grid
    /// pop/push through `_actorRef.operation_grid_type`; a type with no template gives null on pop
    /// and a no-op on push.
    /// </summary>
    private Dictionary<EWCGOperationGridType, WCGOperationGridCache> _m_ucOperationGridCacheMap = new Dictionary<EWCGOperationGridType, WCGOperationGridCache>();
    /// <summary>
    /// Only grid types whose template has an `itemTemplate` get an entry, so item pops for other
    /// types return null.
    /// </summary>
    private Dictionary<EWCGOperationGridType, WCGOperationItemCache> _m_ucOperationItemCacheMap = new Dictionary<EWCGOperationGridType, WCGOperationItemCache>();

    private WCGSkillReleaseGridCache _m_cSkillReleaseGridCache;
    private WCGOperationProgressCache _m_ucOperationProgressCache;

    private WCGGGUIWndCreateBuildingOpBar _m_wCreateBuildingOpBar;
    public WCGGGUIWndCreateBuildingOpBar createBuildingOpBar { get { return _m_wCreateBuildingOpBar; } }

    /// <summary>
    /// Cleared by both `_onReset` and `_onDiscard`, so anyone listening must assign it again after
    /// either.
    /// </summary>
    public Action<Vector2> onSelectHeroSkillOpEnd;

    //================================================================
    protected WCGGGUIWndBlood()
		: base(EALUIWndLayer.GAME_WORLD_UI)
    {

    }

	//================================================================
	protected override string _monoAssetPath
    {
		get {
			return WCGGGUIMonoBlood.assetPath;
        }
    }

    //================================================================
    protected override string _monoObjName
    {
		get {
			return WCGGGUIMonoBlood.objName;
		}
    }

	//================================================================
	protected override ALResourceCore _resourceCore
    {
		get {
            return WCGGameResCore.instance;
		}
    }

	//================================================================
	protected override void _onShowWnd()
    {
	}

	//================================================================
	protected override void _onHideWnd()
    {
	}

	//================================================================
	protected override void _onReset()
    {
        // Reset keeps the building bar object and the skill-release and progress pools alive. It
        // only empties the two keyed maps, which nothing but `_onWndInitDone` fills again.
        if(null != _m_wCreateBuildingOpBar)
        {
            _m_wCreateBuildingOpBar.resetWnd();
        }
        _m_ucOperationGridCacheMap.Clear();
        _m_ucOperationItemCacheMap.Clear();
        onSelectHeroSkillOpEnd = null;
    }

	//================================================================
	protected override void _onDiscard()
    {
        // Each owned object is discarded and then set to null, so pops after discard see null and
        // return null instead of reaching a released pool.
        if (null != _m_wCreateBuildingOpBar)
        {
            _m_wCreateBuildingOpBar.discard();
        }
        _m_wCreateBuildingOpBar = null;

        if(null != _m_cSkillReleaseGridCache)
        {
            _m_cSkillReleaseGridCache.discard();
        }
        _m_cSkillReleaseGridCache = null;

        if(null != _m_ucOperationProgressCache)
        {
            _m_ucOperationProgressCache.discard();
        }
        _m_ucOperationProgressCache = null;

        foreach(WCGOperationGridCache gridCache in _m_ucOperationGridCacheMap.Values)
        {
            gridCache.discard();
        }
        _m_ucOperationGridCacheMap.Clear();
        foreach(WCGOperationItemCache itemCache in _m_ucOperationItemCacheMap.Values)
        {
            itemCache.discard();
        }
        _m_ucOperationItemCacheMap.Clear();
        onSelectHeroSkillOpEnd = null;
    }

	//================================================================
	protected override void _onWndInitDone()
    {
		// Without a loaded mono no pool is built. The progress and skill-release pops then return
		// null, and the keyed maps stay empty.
		if(null == wnd)
        {
            return;
        }

        if(wnd.skillReleaseGridMono != null)
        {
            _m_cSkillReleaseGridCache = new WCGSkillReleaseGridCache(wnd, 5, 10);
            _m_cSkillReleaseGridCache.init(wnd.skillReleaseGridMono);
        }

        if(null != wnd.operation_progress)
        {
            _m_ucOperationProgressCache = new WCGOperationProgressCache(wnd.transform, 5, 10);
            _m_ucOperationProgressCache.init(wnd.operation_progress);
        }

        // Fresh maps replace any earlier ones, so entries from a previous init are not carried
        // into this one.
        _m_ucOperationGridCacheMap = new Dictionary<EWCGOperationGridType, WCGOperationGridCache>();
        _m_ucOperationItemCacheMap = new Dictionary<EWCGOperationGridType, WCGOperationItemCache>();
        if(null != wnd.operation_grid_ui_list)
        {
            WCGGGUIMonoOperationGridUI uiMono = null;
            WCGOperationGridCache gridCache = null;
            WCGOperationItemCache itemCache = null;
            for(int i=0; i<wnd.operation_grid_ui_list.Count; ++i)
            {
                uiMono = wnd.operation_grid_ui_list[i];
                if(null == uiMono)
                {
                    continue;
                }
                // A grid pool is built for every non-null template, but only the first template of
                // each grid type is stored in the map and reachable through pop and push.
                gridCache = new WCGOperationGridCache(wnd, 5, 10);
                gridCache.init(uiMono.operation_grid_mono);
                if(null != uiMono.operation_grid_mono.itemTemplate)
                {
                    // Item pools use the sizes 10 and 15 where the grid pools use 5 and 10. Like
                    // grids, only the first item pool per grid type is kept.
                    itemCache = new WCGOperationItemCache(wnd, 10, 15);
                    itemCache.init(uiMono.operation_grid_mono.itemTemplate);
                    if(!_m_ucOperationItemCacheMap.ContainsKey(uiMono.operation_grid_type))
                    {
                        _m_ucOperationItemCacheMap.Add(uiMono.operation_grid_type, itemCache);
                    }
                }

                if (!_m_ucOperationGridCacheMap.ContainsKey(uiMono.operation_grid_type))
                {
                    _m_ucOperationGridCacheMap.Add(uiMono.operation_grid_type, gridCache);
                }
            }
        }

        if(null != wnd.create_building_op_bar)
        {
            // The bar wraps the child mono directly. `scaleWnd` is the only method that forwards
            // to it.
            _m_wCreateBuildingOpBar = new WCGGGUIWndCreateBuildingOpBar(wnd.create_building_op_bar);
        }
    }

    //================================================================
    public WCGGGUIWndOperationProgress popWCGGGUIWndOperationProgress()
    {
        // Returns null when the prefab had no `operation_progress`, so callers must check the
        // result.
        if(null != _m_ucOperationProgressCache)
        {
            return _m_ucOperationProgressCache.popItem();
        }
        return null;
    }

    //================================================================
    public void pushWCGGGUIWndOperationProgress(WCGGGUIWndOperationProgress _wnd)
    {
        if(null != _m_ucOperationProgressCache)
        {
            _m_ucOperationProgressCache.pushBackCacheItem(_wnd);
        }
    }

    //================================================================
    public WCGGGUIWndActorOperationGrid popWCGGGUIWndActorOperationGrid(WCGActorRefObj _actorRef)
    {
        WCGOperationGridCache itemCache = null;
        // `_actorRef` is dereferenced with no check, so it must be non-null here, unlike in the
        // matching push.
        if (_m_ucOperationGridCacheMap.TryGetValue(_actorRef.operation_grid_type, out itemCache))
        {
            return itemCache.popItem();
        }
        return null;
    }

    //================================================================
    public void pushWCGGGUIWndActorOperationGrid(WCGGGUIWndActorOperationGrid _wnd, WCGActorRefObj _actorRef)
    {
        // A null widget or actor ref is ignored. The widget goes to the pool of the actor ref's
        // grid type, so it must match the type it was popped for, or the widget lands in another
        // pool or is dropped.
        if (null == _wnd || _actorRef == null)
        {
            return;
        }
        WCGOperationGridCache itemCache = null;
        if (_m_ucOperationGridCacheMap.TryGetValue(_actorRef.operation_grid_type, out itemCache))
        {
            itemCache.pushBackCacheItem(_wnd);
        }
    }

    //================================================================
    public WCGGGUIWndActorSkillReleaseGrid popWCGGGUIWndActorSkillReleaseGrid()
    {
        if(null != _m_cSkillReleaseGridCache)
        {
            return _m_cSkillReleaseGridCache.popItem();
        }
        return null;
    }

    //================================================================
    public void pushWCGGGUIWndActorSkillReleaseGrid(WCGGGUIWndActorSkillReleaseGrid _wnd)
    {
        if(null == _wnd)
        {
            return;
        }
        if(null != _m_cSkillReleaseGridCache)
        {
            _m_cSkillReleaseGridCache.pushBackCacheItem(_wnd);
        }
    }

    //================================================================
    public WCGGGUIWndActorOperationItem popWCGGGUIWndActorOperationItem(WCGActorRefObj _actorRef)
    {
        WCGOperationItemCache itemCache = null;
        if (_m_ucOperationItemCacheMap.TryGetValue(_actorRef.operation_grid_type, out itemCache))
        {
            WCGGGUIWndActorOperationItem item = itemCache.popItem();
            // This is the only pop here that calls `showWnd` itself; the other pops return
            // `popItem`'s result as is.
            item.showWnd();
            return item;
        }
        return null;
    }

    //================================================================
    public void pushWCGGGUIWndActorOperationItem(WCGGGUIWndActorOperationItem _itemWnd, WCGActorRefObj _actorRef)
    {
        if (null == _itemWnd || _actorRef == null)
        {
            return;
        }
        WCGOperationItemCache itemCache = null;
        if (_m_ucOperationItemCacheMap.TryGetValue(_actorRef.operation_grid_type, out itemCache))
        {
            itemCache.pushBackCacheItem(_itemWnd);
        }
    }

    //================================================================
    public void scaleWnd(float _scale)
    {
        // Scaling reaches only the building-creation bar. Pooled grids, items and progress widgets
        // are not rescaled here.
        if(null != createBuildingOpBar)
        {
            createBuildingOpBar.setScale(_scale);
        }
    }
}
