/*
 * Wraps one card's data for actor grid items, giving it a sort order and loading the card's icon
 * texture once on demand while sharing it with every caller. getTexture moves through three
 * states: not started, loading with callbacks queued, and loaded with callbacks answered at once.
 * _onIconLoaded ends loading, instantiates the texture in the resource container passed at
 * construction and flushes the queued callbacks; discard drops the texture and resets the states
 * so the next getTexture loads again.
 */
using System;
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 卡片 GUI 用信息类
/// </summary>
public class WCGGGUIWndCommonActorGridItemActorInfo : IComparable<WCGGGUIWndCommonActorGridItemActorInfo>
{
    /// <summary>
    /// 卡牌数据
    /// </summary>
    private WCGCardInfo _m_dCardInfo;
    private bool _m_bIsInited;
    private bool _m_bIsLoaded;
    private _ATALObjResObj<Texture> _m_atActorTexture;
    /// <summary>
    /// 用于监听使用资源类的销毁
    /// </summary>
    private _AALResObjContainer _m_rcResContainer;
    private Action<Texture> _m_dLoadedDelegate;

    public WCGGGUIWndCommonActorGridItemActorInfo(WCGCardInfo _cardInfo, _AALResObjContainer _textureResContainer)
    {
        _m_dCardInfo = _cardInfo;
        _m_rcResContainer = _textureResContainer;
        _m_bIsInited = false;
        _m_bIsLoaded = false;
        _m_atActorTexture = null;
        _m_dLoadedDelegate = null;
    }

    public override string ToString()
    {
        return string.Format("recommend_condition: {0}, isCanUse: {1},  isUnlocked: {2}, level:  {3}, cardId: {4}", actorRef.recommend_condition, _m_dCardInfo.isCanUse, _m_dCardInfo.isUnlocked, _m_dCardInfo.cardLevel, _m_dCardInfo.cardId);
    }

    public WCGCardInfo CardInfo { get { return _m_dCardInfo; } }
    public WCGActorRefObj actorRef { get { return _m_dCardInfo.actorRef; } }
    public WCGActorLevel actorLvl { get { return _m_dCardInfo.actorLevel; } }

    public int CompareTo(WCGGGUIWndCommonActorGridItemActorInfo other)
    {
        // Sorts by recommend_condition ascending, then usable cards first, unlocked first, higher
        // level first, and finally lower cardId. The middle keys compare other against this to
        // reverse the order: if this card is usable and the other is not, false.CompareTo(true)
        // gives -1 and this card comes first.
        int _retVal = actorRef.recommend_condition.CompareTo(other.actorRef.recommend_condition);
        if (0 == _retVal)
        {
            _retVal = other.CardInfo.isCanUse.CompareTo(_m_dCardInfo.isCanUse);
            if (0 == _retVal)
            {
                _retVal = other.CardInfo.isUnlocked.CompareTo(_m_dCardInfo.isUnlocked);
                if (0 == _retVal)
                {
                    _retVal = other.CardInfo.cardLevel.CompareTo(_m_dCardInfo.cardLevel);
                    if (0 == _retVal)
                    {
                        _retVal = _m_dCardInfo.cardId.CompareTo(other.CardInfo.cardId);
                    }
                }
            }
        }
        return _retVal;
    }

    public static int sortByRefId(WCGGGUIWndCommonActorGridItemActorInfo a, WCGGGUIWndCommonActorGridItemActorInfo b)
    {
        // Ascending by actorRef.id; the signature fits List.Sort as a Comparison.
        return a.actorRef.id.CompareTo(b.actorRef.id);
    }

    public void loadTexture()
    {
        // Starts the load with no callback so the texture is ready for later getTexture calls.
        getTexture(null);
    }

    public void getTexture(Action<Texture> _delegate)
    {
        if (!_m_bIsInited)
        {
            _m_bIsInited = true;
            // With no actor reference, loading counts as done with no texture, so later calls get
            // null right away.
            if (actorRef == null)
            {
                _m_bIsLoaded = true;
                if (_delegate != null)
                {
                    _delegate(null);
                }
                return;
            }
            if (_delegate != null)
            {
                _m_dLoadedDelegate += _delegate;
            }
            WCGGTextureResCore.instance.loadObj(actorRef.icon, _onIconLoaded);
        }
        else if (!_m_bIsLoaded)
        {
            // A call made while loading only queues its callback; the load is not started a second
            // time.
            if (_delegate != null)
            {
                _m_dLoadedDelegate += _delegate;
            }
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

    public void discard()
    {
        // Clearing both flags makes the next getTexture start a fresh load.
        _m_rcResContainer = null;
        _m_bIsInited = false;
        _m_bIsLoaded = false;
        if (_m_atActorTexture != null)
        {
            _m_atActorTexture.discard();
        }
        _m_atActorTexture = null;
        _m_dLoadedDelegate = null;
    }

    protected void _onIconLoaded(_ATALObjResObj<Texture> _resObj)
    {
        _m_bIsLoaded = true;
        // A null result ends loading with no texture, so later getTexture calls receive null.
        if (_resObj == null)
        {
            return;
        }
        _m_atActorTexture = _resObj;
        if (_m_atActorTexture != null && _m_rcResContainer != null)
        {
            _m_atActorTexture.createObj(_m_rcResContainer);
        }
        if (_m_dLoadedDelegate != null)
        {
            _m_dLoadedDelegate(_m_atActorTexture.obj);
        }
        // Cleared after the call so each queued callback runs only once.
        _m_dLoadedDelegate = null;
    }
}
