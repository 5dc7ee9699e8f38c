/*
 * Wraps one upgradable card and loads its icon texture once, on first request. getTexture works as
 * a small state machine on _m_bIsInited and _m_bIsLoaded. The first call starts the load, or
 * finishes at once with null if the card has no actor data. Calls made while loading queue their
 * delegates, and calls made after loading answer immediately. _onIconLoaded stores the result,
 * creates it in the shared container and fires the queued delegates, and discard releases the
 * texture and returns the entry to its unstarted state.
 */
using UnityEngine;
using System;
using GarvaFen;
using LitJson;

/// <summary>
/// 可升级卡片的图标信息
/// </summary>
public class WCGGGUIWndCanUpCardInfo : IComparable<WCGGGUIWndCanUpCardInfo>
{
    private WCGCardInfo _m_dCardInfo;

    private bool _m_bIsInited;
    private bool _m_bIsLoaded;
    private _ATALObjResObj<Texture> _m_atActorTexture;

    private _AALResObjContainer _m_rcResContainer;

    private Action<Texture> _m_dLoadedDelegate;

    public WCGGGUIWndCanUpCardInfo(WCGCardInfo _cardInfo, _AALResObjContainer _textureResContainer)
    {
        _m_dCardInfo = _cardInfo;
        _m_rcResContainer = _textureResContainer;

        _m_bIsInited = false;
        _m_bIsLoaded = false;
        _m_atActorTexture = null;

        _m_dLoadedDelegate = null;
    }

    public WCGCardInfo CardInfo
    {
        get { return _m_dCardInfo; }
    }

    /// <summary>
    /// Orders by recommend_condition, then by id; for example, two entries with condition 2 and ids
    /// 105 and 103 sort with 103 first.
    /// </summary>
    public int CompareTo(WCGGGUIWndCanUpCardInfo other)
    {
        int tempResult = _m_dCardInfo.actorRef.recommend_condition.CompareTo(other.CardInfo.actorRef.recommend_condition);
        if (tempResult == 0)
        {
            tempResult = _m_dCardInfo.actorRef.id.CompareTo(other.CardInfo.actorRef.id);
        }
        return tempResult;
    }
    /// <summary>
    /// Id-only ordering in the shape of a Comparison delegate.
    /// </summary>
    public static int sortByRefId(WCGGGUIWndCanUpCardInfo a, WCGGGUIWndCanUpCardInfo b)
    {
        return a._m_dCardInfo.actorRef.id.CompareTo(b._m_dCardInfo.actorRef.id);
    }


    public void loadTexture()
    {
        getTexture(null);
    }

    public void getTexture(Action<Texture> _delegate)
    {
        if (!_m_bIsInited)
        {
            _m_bIsInited = true;

            if ((_m_dCardInfo == null) || (_m_dCardInfo.actorRef == null))
            {
                _m_bIsLoaded = true;
                if (_delegate != null) { _delegate(null); }
            }
            else
            {
                // Held until _onIconLoaded fires the queue.
                if (_delegate != null) { _m_dLoadedDelegate += _delegate; }

                WCGGTextureResCore.instance.loadObj(_m_dCardInfo.actorRef.icon, _onIconLoaded);
            }
        }
        else
        {
            if (!_m_bIsLoaded)
            {
                if (_delegate != null) { _m_dLoadedDelegate += _delegate; }
            }
            else
            {
                if (_delegate != null)
                {
                    if (_m_atActorTexture == null)
                    {
                        _delegate(null);
                    }
                    else
                    {
                        _delegate(_m_atActorTexture.obj);
                    }
                }
            }
        }
    }

    public void discard()
    {
        _m_rcResContainer = null;
        _m_bIsInited = false;
        _m_bIsLoaded = false;
        if (_m_atActorTexture != null) { _m_atActorTexture.discard(); }
        _m_atActorTexture = null;
        _m_dLoadedDelegate = null;
    }


    protected void _onIconLoaded(_ATALObjResObj<Texture> _resObj)
    {
        _m_bIsLoaded = true;

        if (_resObj == null)
        {
            return;
        }
        _m_atActorTexture = _resObj;
        // Creates the object in the container given at construction; after discard that reference
        // is null and this step is skipped.
        if ((_m_atActorTexture != null) && (_m_rcResContainer != null))
        {
            _m_atActorTexture.createObj(_m_rcResContainer);
        }

        if (_m_dLoadedDelegate != null) { _m_dLoadedDelegate(_m_atActorTexture.obj); }
        // Queued callers are notified once, then the queue is emptied.
        _m_dLoadedDelegate = null;
    }
}
