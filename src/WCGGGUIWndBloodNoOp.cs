/*
 * Holds the world-space pools that take no input: blood bars pooled per bar type, and floating
 * resource tips and special-hurt tips pooled per tip type. `_onWndInitDone` builds each pool from
 * the prefab's template lists, with sizes chosen per bar type. `popWCGGGUIWndBloodBar` turns an
 * actor type and relation into a bar type, and the push repeats that mapping using the relation
 * stored on the bar. Tips are popped, shown, scaled, and scheduled to return to their pool after
 * the template's `disableTime`. `refreshWnd` and `scaleWnd` walk only the tips currently in use.
 */
using GarvaFen;
using UnityEngine;
using System.Collections.Generic;

//================================================================
public class WCGGGUIWndBloodNoOp : _ATALBasicUIWnd<WCGGGUIMonoBloodNoOp>
{
    /// <summary>
    /// Same eager singleton as `WCGGGUIWndBlood`: the protected constructor keeps one shared
    /// window.
    /// </summary>
    private static WCGGGUIWndBloodNoOp _g_instance = new WCGGGUIWndBloodNoOp();
    public static WCGGGUIWndBloodNoOp instance
    {
        get
        {
            if(_g_instance == null)
            {
                _g_instance = new WCGGGUIWndBloodNoOp();
            }
            return _g_instance;
        }
    }
    /// <summary>
    /// Created in the constructor, so it exists even before init. Each bar type may appear only
    /// once among the templates, because `Dictionary.Add` throws on a repeated key.
    /// </summary>
    private Dictionary<EWCGBloodBarType, WCGBloodUICache> bloodUICacheMap;
    /// <summary>
    /// The last scale given to `scaleWnd`. It is applied to each tip when it is popped, so tips
    /// shown after a rescale still match.
    /// </summary>
    private float _m_fWndScale = 1.0f;

    /// <summary>
    /// The view the window shows; the audience scene sets BLOOD.
    /// </summary>
    public EWCGBloodNoOpView bloodNoOpView { get; set; }

    /// <summary>
    /// Searched in order by tip type, and the first entry with a matching type wins.
    /// </summary>
    private List<WCGRescourseUICahceData> _m_ucResTipCacheList = new List<WCGRescourseUICahceData>();
    private List<WCGSpecialHurtUICahceData> _m_ucSpecialHurtTipCacheList = new List<WCGSpecialHurtUICahceData>();

    /// <summary>
    /// The jitter is `Random.Range(0, 0.5) - 0.25`, which puts the x and z offsets of a stacked tip
    /// between -0.25 and 0.25.
    /// </summary>
    private float _m_fTmpResTipDelta = 0.5f;
    private float _m_fTmpResTipHalfDelta = 0.25f;

    //================================================================
    protected WCGGGUIWndBloodNoOp()
		: base(EALUIWndLayer.GAME_WORLD_UI_NOOP)
    {
        // The lists are also initialised inline, so `_onDiscard` and the lookups work on empty
        // collections even if init never ran.
        bloodUICacheMap = new Dictionary<EWCGBloodBarType, WCGBloodUICache>();
    }

	//================================================================
	protected override string _monoAssetPath
    {
		get {
			return WCGGGUIMonoBloodNoOp.assetPath;
        }
    }

    //================================================================
    protected override string _monoObjName
    {
		get {
			return WCGGGUIMonoBloodNoOp.objName;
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
    }

	//================================================================
	protected override void _onDiscard()
    {
        // Each pool is discarded and its collection cleared, but the collections themselves stay
        // non-null. `_onReset` leaves every pool intact.
        foreach (WCGBloodUICache cache in bloodUICacheMap.Values)
        {
            cache.discard();
        }
        bloodUICacheMap.Clear();

        for(int i =0; i < _m_ucResTipCacheList.Count; ++i)
        {
            _m_ucResTipCacheList[i].discard();
        }
        _m_ucResTipCacheList.Clear();

        for (int i = 0; i < _m_ucSpecialHurtTipCacheList.Count; ++i)
        {
            _m_ucSpecialHurtTipCacheList[i].discard();
        }
        _m_ucSpecialHurtTipCacheList.Clear();
    }

    //================================================================
    protected override void _onWndInitDone()
    {
		if(null == wnd)
        {
            return;
        }

        if(null != wnd.monoBloodBarList)
        {
            WCGGGUIMonoBloodBarUI uiMono = null;
            WCGBloodUICache cache = null;
            for (int i = 0; i < wnd.monoBloodBarList.Count; ++i )
            {
                uiMono = wnd.monoBloodBarList[i];
                if (null == uiMono)
                {
                    continue;
                }
                // The starting values 1 and 10 are always overwritten, because the final else
                // assigns 4 and 16 to any type not listed.
                int initCount = 1;
                int maxCount = 10;
                // In every listed branch the second number is twice the first. Enemy types get
                // double the own-side sizes, e.g. ENEMY_ARM_BLOOD 32/64 against ARM_BLOOD and
                // FRI_ARM_BLOOD 16/32.
                if (uiMono.bar_type == EWCGBloodBarType.ARM_BLOOD)
                {
                    initCount = 16;
                    maxCount = 32;
                }
                else if (uiMono.bar_type == EWCGBloodBarType.BUILDING_BLOOD)
                {
                    initCount = 8;
                    maxCount = 16;
                }
                else if (uiMono.bar_type == EWCGBloodBarType.HERO_BLOOD)
                {
                    initCount = 2;
                    maxCount = 4;
                }
                else if (uiMono.bar_type == EWCGBloodBarType.FRI_ARM_BLOOD)
                {
                    initCount = 16;
                    maxCount = 32;
                }
                else if (uiMono.bar_type == EWCGBloodBarType.FRI_BUILDING_BLOOD)
                {
                    initCount = 8;
                    maxCount = 16;
                }
                else if (uiMono.bar_type == EWCGBloodBarType.FRI_HERO_BLOOD)
                {
                    initCount = 2;
                    maxCount = 4;
                }
                else if (uiMono.bar_type == EWCGBloodBarType.ENEMY_ARM_BLOOD)
                {
                    initCount = 32;
                    maxCount = 64;
                }
                else if (uiMono.bar_type == EWCGBloodBarType.ENEMY_BUILDING_BLOOD)
                {
                    initCount = 16;
                    maxCount = 32;
                }
                else if (uiMono.bar_type == EWCGBloodBarType.ENEMY_HERO_BLOOD)
                {
                    initCount = 4;
                    maxCount = 8;
                }
                else
                {
                    initCount = 4;
                    maxCount = 16;
                }

                cache = new WCGBloodUICache(wnd, initCount, maxCount);
                cache.init(uiMono.monoBloodBar);
                bloodUICacheMap.Add(uiMono.bar_type, cache);
            }
        }

        // The tip lists are rebuilt from scratch on each init. Templates that are null are
        // skipped.
        _m_ucResTipCacheList = new List<WCGRescourseUICahceData>();
        if(null != wnd.res_tip_obj_List)
        {
            WCGGGUIMonoResTipUI uiMono = null;
            WCGRescourseUICahceData tipCache = null;
            for(int i =0; i < wnd.res_tip_obj_List.Count; ++i)
            {
                uiMono = wnd.res_tip_obj_List[i];
                if(null == uiMono)
                {
                    continue;
                }
                tipCache = new WCGRescourseUICahceData(wnd.transform, uiMono as WCGGGUIMonoResTipUI);
                _m_ucResTipCacheList.Add(tipCache);
            }
        }

        _m_ucSpecialHurtTipCacheList = new List<WCGSpecialHurtUICahceData>();
        if (null != wnd.specialHurt_tip_obj_List)
        {
            WCGGGUIMonoSpecialHurtTipUI uiMono = null;
            WCGSpecialHurtUICahceData tipCache = null;
            for (int i = 0; i < wnd.specialHurt_tip_obj_List.Count; ++i)
            {
                uiMono = wnd.specialHurt_tip_obj_List[i];
                if (null == uiMono)
                {
                    continue;
                }
                tipCache = new WCGSpecialHurtUICahceData(wnd.transform, uiMono);
                _m_ucSpecialHurtTipCacheList.Add(tipCache);
            }
        }
    }

    //================================================================
    private WCGBloodUICache _getBloodUICache(EWCGBloodBarType _type)
    {
        WCGBloodUICache cache = null;
        bloodUICacheMap.TryGetValue(_type, out cache);
        return cache;
    }

    //================================================================
    private WCGBloodUICache _getBloodUICache(EWCGActorType _actorType, EWCGRelationType _relation)
    {
        // Actor types other than NORMAL, BUILDING and HERO leave NONE, which finds a pool only if
        // a template is typed NONE. Within each type, ENEMY and FRIEND get their own pools and
        // every other relation uses the plain one. For example, HERO with FRIEND gives
        // FRI_HERO_BLOOD.
        EWCGBloodBarType barType = EWCGBloodBarType.NONE;
        if (_actorType == EWCGActorType.NORMAL)
        {
            if (_relation == EWCGRelationType.ENEMY)
            {
                barType = EWCGBloodBarType.ENEMY_ARM_BLOOD;
            }
            else if (_relation == EWCGRelationType.FRIEND)
            {
                barType = EWCGBloodBarType.FRI_ARM_BLOOD;
            }
            else
            {
                barType = EWCGBloodBarType.ARM_BLOOD;
            }
        }
        else if (_actorType == EWCGActorType.BUILDING)
        {
            if (_relation == EWCGRelationType.ENEMY)
            {
                barType = EWCGBloodBarType.ENEMY_BUILDING_BLOOD;
            }
            else if (_relation == EWCGRelationType.FRIEND)
            {
                barType = EWCGBloodBarType.FRI_BUILDING_BLOOD;
            }
            else
            {
                barType = EWCGBloodBarType.BUILDING_BLOOD;
            }
        }
        else if (_actorType == EWCGActorType.HERO)
        {
            if (_relation == EWCGRelationType.ENEMY)
            {
                barType = EWCGBloodBarType.ENEMY_HERO_BLOOD;
            }
            else if (_relation == EWCGRelationType.FRIEND)
            {
                barType = EWCGBloodBarType.FRI_HERO_BLOOD;
            }
            else
            {
                barType = EWCGBloodBarType.HERO_BLOOD;
            }
        }
        
        return _getBloodUICache(barType);
    }

    //================================================================
    public WCGGGUIWndBloodBar popWCGGGUIWndBloodBar(EWCGActorType _actorType, EWCGRelationType _relation)
    {
        WCGBloodUICache cache = _getBloodUICache(_actorType, _relation);
        if(null == cache)
        {
            return null;
        }
        WCGGGUIWndBloodBar res = cache.popItem();
        if(null != res)
        {
            // The relation is stored on the bar so the push can find the same pool without the
            // caller passing it again.
            res.relation = _relation;
        }
        return res;
    }

    //================================================================
    public void pushWCGGGUIWndBloodBar(EWCGActorType _actorType, WCGGGUIWndBloodBar _bar)
    {
        if(null == _bar)
        {
            return;
        }
        // The pool is chosen from the caller's actor type and the bar's own relation. A different
        // actor type than at pop time sends the bar to another pool, or drops it if none exists.
        WCGBloodUICache cache = _getBloodUICache(_actorType, _bar.relation);
        if(null == cache)
        {
            return;
        }
        cache.pushBackCacheItem(_bar);
    }

    //================================================================
    public void showResourceInfo(EWCGResourceTipType _tipType,Vector3 _worldPos, EWCGResouceType _resType, string _value, long _timeline)
    {
        // World x and z are rounded with `DLCommon.toInt` to find the map cell in the self team's
        // battle map. No cell means no tip.
        WCGPointInfo pointInfo = _AWCGGStageBattle.instance.BattleMgr.SelfTeam.BattleMgr.Map.GetPointInfo(DLCommon.toInt(_worldPos.x), DLCommon.toInt(_worldPos.z));
        if(null == pointInfo)
        {
            return;
        }
        // `tryShowTipIndex` gives the tip's place among tips on this cell at this timeline. A
        // positive index lifts y by that many units and jitters x and z, e.g. index 2 raises the
        // tip by 2 and shifts x and z by up to ±0.25. An index of 0 or less keeps the position.
        int tipIndex = pointInfo.tryShowTipIndex(_timeline);
        if (0 < tipIndex)
        {
            _worldPos.x += UnityEngine.Random.Range(0, _m_fTmpResTipDelta) - _m_fTmpResTipHalfDelta;
            _worldPos.y += tipIndex;
            _worldPos.z += UnityEngine.Random.Range(0, _m_fTmpResTipDelta) - _m_fTmpResTipHalfDelta;
        }
        
        _showResourceInfo(_tipType, _worldPos, _resType, _value);
    }

    //================================================================
    public void _showResourceInfo(EWCGResourceTipType _tipType, Vector3 _worldPos, EWCGResouceType _resType, string _value)
    {
        // Called directly, this shows the tip at exactly `_worldPos` without the per-cell
        // stacking. It does nothing if no template has this tip type.
        WCGRescourseUICahceData tipUIData = _getResUICahceData(_tipType);
        if (null == tipUIData)
        {
            return;
        }
        // If the pool yields no item, the tip is dropped and nothing is scheduled.
        WCGGGUIWndResourceTipItem tipItem = tipUIData.tipUICache.popItem();
        if(null == tipItem)
        {
            return;
        }
        
        tipItem.showWnd();
        tipItem.setInfo(_worldPos, _resType, _value);
        tipItem.setScale(_m_fWndScale);

        // The return is scheduled through the mono task manager after the template's
        // `disableTime`. The closure captures this `tipItem`, so exactly that instance goes back
        // to the pool.
        ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(()=>
        {
            if(null != tipUIData)
            {
                tipUIData.tipUICache.pushBackCacheItem(tipItem);
            }
        }), tipUIData.disableTime);
    }

    //================================================================
    public void showSpecialHurtInfo(EWCGSpecialHurtTipType _type, Vector3 _worldPos, string _value)
    {
        // This is the special-hurt overload of `_getResUICahceData`, chosen by the
        // `EWCGSpecialHurtTipType` argument.
        WCGSpecialHurtUICahceData tipUIData = _getResUICahceData(_type);
        if (null == tipUIData)
        {
            return;
        }
        WCGGGUIWndSpecialHurtTipItem tipItem = tipUIData.tipUICache.popItem();
        if (null == tipItem)
        {
            return;
        }

        tipItem.showWnd();
        tipItem.setInfo(_worldPos, _value);
        tipItem.setScale(_m_fWndScale);

        // Same timed return as the resource tips, using this template's `disableTime`.
        ALMonoTaskMgr.instance.addMonoTask(new ALCommonActionMonoTask(() =>
        {
            if (null != tipUIData)
            {
                tipUIData.tipUICache.pushBackCacheItem(tipItem);
            }
        }), tipUIData.disableTime);
    }

    //================================================================
    public void refreshWnd()
    {
        // Nothing is refreshed while the window is hidden.
        if(!isShow)
        {
            return;
        }

        WCGRescourseUICahceData tmpData = null;
        for (int i = 0; i < _m_ucResTipCacheList.Count; ++i)
        {
            tmpData = _m_ucResTipCacheList[i];
            if(null == tmpData)
            {
                continue;
            }
            // Only items currently popped, in `usedItemList`, are refreshed. Pooled idle items are
            // left alone.
            for (int j = 0; j < tmpData.tipUICache.usedItemList.Count; ++j )
            {
                tmpData.tipUICache.usedItemList[j].refreshView();
            }
        }

        WCGSpecialHurtUICahceData specialHurtDataTmp = null;
        for (int i = 0; i < _m_ucSpecialHurtTipCacheList.Count; ++i)
        {
            specialHurtDataTmp = _m_ucSpecialHurtTipCacheList[i];
            if (null == specialHurtDataTmp)
            {
                continue;
            }
            for (int j = 0; j < specialHurtDataTmp.tipUICache.usedItemList.Count; ++j)
            {
                specialHurtDataTmp.tipUICache.usedItemList[j].refreshView();
            }
        }
    }

    //=============================================================
    public void scaleWnd(float _scale)
    {
        // The scale is stored first, so tips popped after this call get it. The loops below then
        // rescale the tips already on screen.
        _m_fWndScale = _scale;

        WCGRescourseUICahceData tmpData = null;
        if (null != _m_ucResTipCacheList)
        {
            for (int i = 0; i < _m_ucResTipCacheList.Count; ++i)
            {
                tmpData = _m_ucResTipCacheList[i];
                if (null == tmpData)
                {
                    continue;
                }
                for (int j = 0; j < tmpData.tipUICache.usedItemList.Count; ++j)
                {
                    tmpData.tipUICache.usedItemList[j].setScale(_scale);
                }
            }
        }

        WCGSpecialHurtUICahceData specialHurtDataTmp = null;
        if (null != _m_ucSpecialHurtTipCacheList)
        {
            for (int i = 0; i < _m_ucSpecialHurtTipCacheList.Count; ++i)
            {
                specialHurtDataTmp = _m_ucSpecialHurtTipCacheList[i];
                if (null == specialHurtDataTmp)
                {
                    continue;
                }
                for (int j = 0; j < specialHurtDataTmp.tipUICache.usedItemList.Count; ++j)
                {
                    specialHurtDataTmp.tipUICache.usedItemList[j].setScale(_scale);
                }
            }
        }
    }

    //=============================================================
    private WCGRescourseUICahceData _getResUICahceData(EWCGResourceTipType _tipType)
    {
        // A linear scan that returns the first list entry with this tip type, or null when none
        // matches.
        WCGRescourseUICahceData tmpData = null;
        for (int i = 0; i < _m_ucResTipCacheList.Count; ++i)
        {
            tmpData = _m_ucResTipCacheList[i];
            if (null == tmpData)
            {
                continue;
            }
            if (tmpData.tipType == _tipType)
            {
                return tmpData;
            }
        }
        return null;
    }

    //=============================================================
    private WCGSpecialHurtUICahceData _getResUICahceData(EWCGSpecialHurtTipType _tipType)
    {
        WCGSpecialHurtUICahceData tmpData = null;
        for (int i = 0; i < _m_ucSpecialHurtTipCacheList.Count; ++i)
        {
            tmpData = _m_ucSpecialHurtTipCacheList[i];
            if (null == tmpData)
            {
                continue;
            }
            if (tmpData.tipType == _tipType)
            {
                return tmpData;
            }
        }
        return null;
    }

    //================================================================
    public class WCGRescourseUICahceData
    {
        public EWCGResourceTipType tipType;
        public WCGResourceTipUICache tipUICache;
        public float disableTime;
        public WCGRescourseUICahceData(Transform _trans, WCGGGUIMonoResTipUI _monoResTipUI)
        {
            // These are copied at construction, so later changes to the template's `tip_type` or
            // `disableTime` are not seen.
            tipType = _monoResTipUI.tip_type;
            disableTime = _monoResTipUI.resTipObj.disableTime;
            tipUICache = new WCGResourceTipUICache(_trans);
            tipUICache.init(_monoResTipUI.resTipObj);
        }

        public void discard()
        {
            tipUICache.discard();
        }
    }

    //================================================================
    public class WCGSpecialHurtUICahceData
    {
        public EWCGSpecialHurtTipType tipType;
        public WCGSpecialHurtTipUICache tipUICache;
        public float disableTime;
        public WCGSpecialHurtUICahceData(Transform _trans, WCGGGUIMonoSpecialHurtTipUI _monoSpecialHurtTipUI)
        {
            tipType = _monoSpecialHurtTipUI.tip_type;
            disableTime = _monoSpecialHurtTipUI.resTipObj.disableTime;
            tipUICache = new WCGSpecialHurtTipUICache(_trans);
            tipUICache.init(_monoSpecialHurtTipUI.resTipObj);
        }

        public void discard()
        {
            tipUICache.discard();
        }
    }
}
