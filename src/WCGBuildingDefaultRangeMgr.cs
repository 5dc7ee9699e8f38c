/*
 * Shows one default range marker for a building view. initDefaultRangeTag takes a marker from a
 * cache built on the common prefab and sizes it from the actor's def_rang_show.
 * refreshBuildingDefaultRangeTagPos moves the marker to the view's current position on each call.
 * clear returns the marker to the cache and drops the view, and initDefaultRangeTag calls clear
 * first, so at most one marker is held at a time.
 */
using UnityEngine;
using GarvaFen;

public class WCGBuildingDefaultRangeMgr
{
    public WCGBuildingDefaultRangeMgr()
    {
        _m_gcCache = new WCGBuildingRangeTagCache();
        // The cache needs the common game info, so that info must be loaded before the first
        // instance exists. The static field below creates an instance when the type initializes.
        _m_gcCache.init( WCGGameCommonInfo.instance.obj.actor_def_rang_prefab );
    }

    public static WCGBuildingDefaultRangeMgr instance
    {
        get
        {
            if ( _g_instance == null )
            {
                _g_instance = new WCGBuildingDefaultRangeMgr();
            }
            return _g_instance;
        }
    }

    public _AWCGBasicRangeTagMono popRangeTag()
    {
        _AWCGBasicRangeTagMono rangeTag = null;

        if ( _m_gcCache != null )
        {
            rangeTag = _m_gcCache.popItem();
            ALUGUICommon.setGameObjEnable( rangeTag, true );
        }

        return rangeTag;
    }

    public void clear()
    {
        if ( _m_sRangeTag != null )
        {
            pushbackDefaultRangeTag( _m_sRangeTag );
            _m_sRangeTag = null;
        }

        _m_cbvCreateBuildingView = null;
    }

    public void initDefaultRangeTag( WCGActorView _actorView )
    {
        clear();

        // After clear, an invalid view leaves no marker and no view, so later position refreshes
        // do nothing.
        if ( _actorView == null || _actorView.actorRef == null )
        {
            return;
        }
        _m_cbvCreateBuildingView = _actorView;

        if ( _m_sRangeTag == null )
        {
            _m_sRangeTag = popRangeTag();
        }

        if ( _m_sRangeTag != null )
        {
            // def_rang_show is divided by 100, so 250 gives a width of 2.5.
            _m_sRangeTag.setWidth( _actorView.actorRef.def_rang_show/100f );
            _m_sRangeTag.gameObject.SetActive( true );
        }
    }

    public void refreshBuildingDefaultRangeTagPos()
    {
        // Without an initialized view, the marker is not moved.
        if ( _m_cbvCreateBuildingView == null )
        {
            return;
        }

        if ( null != _m_sRangeTag && null != _m_sRangeTag.transform )
        {
            _m_sRangeTag.setPos( _m_cbvCreateBuildingView.RealPos );
        }
    }

    public void pushbackDefaultRangeTag( _AWCGBasicRangeTagMono _item )
    {
        if ( _item == null )
        {
            return;
        }

        if ( _m_gcCache == null )
        {
            return;
        }

        _m_gcCache.pushBackCacheItem( _item );
    }

    WCGBuildingRangeTagCache _m_gcCache;
    static WCGBuildingDefaultRangeMgr _g_instance = new WCGBuildingDefaultRangeMgr();
    _AWCGBasicRangeTagMono _m_sRangeTag;
    WCGActorView _m_cbvCreateBuildingView;
}
