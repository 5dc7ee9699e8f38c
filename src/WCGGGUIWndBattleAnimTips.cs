/*
 * A singleton window that owns a pool of kill-notice items, built at init from a template item
 * with minimum and maximum counts. Each show method pops an item, plays the matching notice, and
 * schedules a mono task that returns the item to the pool. The return delay is read from the
 * template. _onDiscard discards the pool and nulls the field, and the scheduled returns check that
 * field before pushing back.
 */
using GarvaFen;
using UnityEngine;

public class WCGGGUIWndBattleAnimTips : _ATALBasicUIWnd<WCGGGUIMonoBattleAnimTips> {
    static private WCGGGUIWndBattleAnimTips _g_instance = new WCGGGUIWndBattleAnimTips();
    
    /// <summary>
    /// This field is null until _onWndInitDone, and again after _onDiscard; every show method
    /// returns early while it is null.
    /// </summary>
    private WCGBuildAnimTipUICache _m_ucBuildDestoryAnimCacheTip = null;

    protected WCGGGUIWndBattleAnimTips() : base( EALUIWndLayer.ADDITION ) {
        _m_ucBuildDestoryAnimCacheTip = null;
    }

    static public WCGGGUIWndBattleAnimTips instance {
        get {
            if ( null == _g_instance ) {
                _g_instance = new WCGGGUIWndBattleAnimTips();
            }

            return _g_instance;
        }
    }

    override protected string _monoAssetPath {
        get { return WCGGGUIMonoBattleAnimTips.assetPath; }
    }

    override protected string _monoObjName {
        get { return WCGGGUIMonoBattleAnimTips.objName; }
    }

    override protected ALResourceCore _resourceCore {
        get {
            return WCGGameResCore.instance;
        }
    }


    override protected void _onShowWnd() {}

    override protected void _onHideWnd() {}

    override protected void _onReset() {}

    override protected void _onDiscard() {
        if ( null != _m_ucBuildDestoryAnimCacheTip ) {
            _m_ucBuildDestoryAnimCacheTip.discard();
        }

        _m_ucBuildDestoryAnimCacheTip = null;
    }

    override protected void _onWndInitDone() {
        if ( null == wnd ) {
            return;
        }

        // The pool receives the window's widget, the cache bounds and the template item tipObj.
        _m_ucBuildDestoryAnimCacheTip = new WCGBuildAnimTipUICache( wnd, wnd.min_cache_count, wnd.max_cache_count );
        _m_ucBuildDestoryAnimCacheTip.init( wnd.tipObj );
    }

    public void showTowerBeDestory( WCGGTextureIndex _killer, WCGGTextureIndex _beKiller ) {
        if ( null == _m_ucBuildDestoryAnimCacheTip ) {
            return;
        }

        // If the pool yields no item, this notice is dropped and nothing is scheduled.
        WCGGGUIWndBattleAnimTipItem tmpItem = _m_ucBuildDestoryAnimCacheTip.popItem();
        if ( null == tmpItem ) {
            return;
        }

        tmpItem.showTowerAnim( _killer, _beKiller );
        // The item goes back to the pool after the tower delay. If the window is discarded first,
        // the pool field is null when this runs, and the item, discarded with the pool, stays out.
        ALMonoTaskMgr.instance.addMonoTask( new ALCommonActionMonoTask( () => {
            if ( null != _m_ucBuildDestoryAnimCacheTip )
                _m_ucBuildDestoryAnimCacheTip.pushBackCacheItem( tmpItem );
        } ), wnd.tipObj.scoreAnimDisableTime );
    }

    /// <summary>
    /// Base notices return their item after the template's baseAnimDisableTime, and the same null
    /// guard on the pool applies as for the tower case.
    /// </summary>
    public void showBaseBeDestroy( WCGGTextureIndex _killer, WCGGTextureIndex _beKiller ) {
        if ( null == _m_ucBuildDestoryAnimCacheTip ) {
            return;
        }

        WCGGGUIWndBattleAnimTipItem tmpItem = _m_ucBuildDestoryAnimCacheTip.popItem();
        if ( null == tmpItem ) {
            return;
        }

        tmpItem.showBaseAnim( _killer, _beKiller );
        ALMonoTaskMgr.instance.addMonoTask( new ALCommonActionMonoTask( () => {
            if ( null != _m_ucBuildDestoryAnimCacheTip )
                _m_ucBuildDestoryAnimCacheTip.pushBackCacheItem( tmpItem );
        } ), wnd.tipObj.baseAnimDisableTime );
    }


    /// <summary>
    /// Normal-building notices share the base delay, baseAnimDisableTime, for returning their item.
    /// </summary>
    public void showNormalBuildBeDestroy( WCGGTextureIndex _killer, WCGGTextureIndex _beKiller ) {
        if ( null == _m_ucBuildDestoryAnimCacheTip ) {
            return;
        }

        WCGGGUIWndBattleAnimTipItem tmpItem = _m_ucBuildDestoryAnimCacheTip.popItem();
        if ( null == tmpItem ) {
            return;
        }

        tmpItem.showNormalUnitAnim( _killer, _beKiller );
        ALMonoTaskMgr.instance.addMonoTask( new ALCommonActionMonoTask( () => {
            if ( null != _m_ucBuildDestoryAnimCacheTip )
                _m_ucBuildDestoryAnimCacheTip.pushBackCacheItem( tmpItem );
        } ), wnd.tipObj.baseAnimDisableTime );
    }
}
