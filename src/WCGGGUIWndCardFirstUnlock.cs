/*
 * Shows the popup for a newly unlocked card. `refreshWnd` looks up the actor reference and fills
 * in the title and description text. It then loads or reuses the body-actor display, plays the
 * unlock sound, plays an animation chosen by quality and tints the quality widgets.
 * `_m_lSerialize` goes up on every refresh and every close click. The nested task compares the
 * serial it captured against `serializeId`, so its deferred callback runs only if nothing newer
 * has happened since. Closing is staged: a first click during the intro or translate animation
 * jumps to the idle pose and sets a skip flag, and a later click closes through the GUI queue
 * manager.
 */
using System;
using UnityEngine;
using GarvaFen;

public class WCGGGUIWndCardFirstUnlock : _AWCGGGUIBasicWnd<WCGGGUIMonoCardFirstUnlock>
{
    /// <summary>
    /// Deferred callback guard. `deal` runs the callback only when the stop predicate returns false
    /// and the serial captured at construction still equals the window's current `serializeId`.
    /// </summary>
    public class WCGMonoPlayTranslateChipAnimTask : _IALBaseMonoTask
    {
        private WCGGGUIWndCardFirstUnlock wnd;
        private Func<bool> chuckStopFun;
        private long serialize;
        private Action onCallBack;

        public WCGMonoPlayTranslateChipAnimTask(WCGGGUIWndCardFirstUnlock _wnd
            , long _serialize
            , Func<bool> _chuckStopFun
            , Action _callBack)
        {
            wnd = _wnd;
            serialize = _serialize;
            chuckStopFun = _chuckStopFun;
            onCallBack = _callBack;
        }

        public void deal()
        {
            // `chuckStopFun` is invoked without a null check, so a task must be constructed with a
            // non-null predicate.
            if (chuckStopFun())
            {
                return;
            }
            // Example: a task built with serial 3 runs after a `refreshWnd` or close click has
            // raised `serializeId` to 4, so it returns here and the callback is dropped.
            if (serialize != wnd.serializeId)
            {
                return;
            }
            if (onCallBack != null)
            {
                onCallBack();
            }
        }
    }

    /// <summary>
    /// Created eagerly. The `instance` getter only recreates it if this field has become null.
    /// </summary>
    private static WCGGGUIWndCardFirstUnlock _g_instance = new WCGGGUIWndCardFirstUnlock();

    private WCGGGUIBodyActorLoadInfo _m_bodyActorLoadInfo;
    private WCGItemShowInfo _m_itemShowInfo;
    /// <summary>
    /// Set when a close click cut an animation short, so the next close click closes at once.
    /// Cleared on show and on init.
    /// </summary>
    private bool _m_bIsSkipAnim;
    /// <summary>
    /// Only ever incremented. Any change tells pending tasks that the window has moved on.
    /// </summary>
    private long _m_lSerialize;

    protected WCGGGUIWndCardFirstUnlock()
        : base(EALUIWndLayer.ADDITION)
    { }

    public static WCGGGUIWndCardFirstUnlock instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndCardFirstUnlock();
            }

            return _g_instance;
        }
    }

    public long serializeId
    {
        get
        {
            return _m_lSerialize;
        }
    }

    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoCardFirstUnlock.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoCardFirstUnlock.objName;
        }
    }

    protected override ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }

    protected override void _onShowWnd()
    {
        // Each new showing starts with the staged close behaviour again.
        _m_bIsSkipAnim = false;
    }

    protected override void _onHideWnd()
    {
        // do nothing
    }

    protected override void _onReset()
    {
        // do nothing
    }

    protected override void _onDiscard()
    {
        if (_m_bodyActorLoadInfo != null)
        {
            // The body display is owned by this window and released only here or when it is
            // replaced by a different actor.
            _m_bodyActorLoadInfo.discard();
        }
        _m_bodyActorLoadInfo = null;
    }

    protected override void _onWndInitDone()
    {
        if (wnd == null)
        {
            return;
        }
        // Runs once the mono view exists. Other methods read `wnd` through this same view.
        ALUGUICommon.combineBtnClick(wnd.btnClose, _OnClickCloseBtn);
        _m_bIsSkipAnim = false;
    }

    public void refreshWnd(WCGItemShowInfo _itemShowInfo)
    {
        if (wnd == null || _itemShowInfo == null
            || _itemShowInfo.item == null)
        {
            return;
        }
        // The show info is kept for the close handler and `_onShowCardDone`, which check its
        // translate flag. A window refreshed only by actor id keeps whatever info was stored
        // before.
        _m_itemShowInfo = _itemShowInfo;
        // `subId` of the shown item is used as the actor id for the lookup.
        refreshWnd(_m_itemShowInfo.item.subId);
    }

    public void refreshWnd(long _actorId)
    {
        if (wnd == null)
        {
            return;
        }

        // The serial is bumped before the lookup, so even an unknown actor id invalidates pending
        // tasks.
        _m_lSerialize++;

        WCGActorRefObj _actorRef = WCGSingleton<WCGRefCoreMgr>.instance.actorMap.getRef(_actorId);
        // If the actor id has no reference, nothing is updated and the previous texts, display and
        // colours stay.
        if (_actorRef != null)
        {
			ALUGUICommon.setLabelTxt(wnd.txtTitle, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*unlock_card", _actorRef.getName()));
			ALUGUICommon.setLabelTxt(wnd.txtCardDesc, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_actorRef.introduce));
            _showBodyActorObj(_actorRef);
            _playerAudio(_actorRef.card_unlock_sound);

            // The animation is picked by actor type and quality. An empty name makes
            // `playerAnimation` do nothing.
            string _animName = wnd.getQualityAnimName(_actorRef.actor_type, _actorRef.quality);
            playerAnimation(_animName);
            _setQualityColor(_actorRef.quality);
        }
    }

    private void _playerAudio(long _audioID)
    {
        WCGSingleton<WCGPlayAudioMgr>.instance.playOneShotClip(_audioID, null, Vector3.zero);
    }

    private void _showBodyActorObj(WCGActorRefObj _actorRef)
    {
        // Three cases: with no display yet, load one. With a display for a different actor,
        // discard it and load the new one. With the same actor, show the existing display again
        // without reloading.
        if (_m_bodyActorLoadInfo == null)
        {
            _loadBodyActorObj(_actorRef);
        }
        else if (_m_bodyActorLoadInfo.actorRef != _actorRef)
        {
            _m_bodyActorLoadInfo.discard();
            _loadBodyActorObj(_actorRef);
        }
        else
        {
            _m_bodyActorLoadInfo.wnd.showWnd();
        }
    }

    private void _loadBodyActorObj(WCGActorRefObj _actorRef)
    {
        if (_actorRef == null)
        {
            return;
        }
        _m_bodyActorLoadInfo = new WCGGGUIBodyActorLoadInfo(_actorRef, wnd.actorBodyPos, wnd.actor_body_order_in_layer);
        // The callback reads the field rather than a local. If the field was cleared (for example
        // by `_onDiscard`) or its view is missing when the callback runs, it logs an error and
        // shows nothing.
        _m_bodyActorLoadInfo.load(
            delegate()
            {
                if (_m_bodyActorLoadInfo == null
                    || _m_bodyActorLoadInfo.wnd == null)
                {
                    Debug.LogError("_m_bodyActorLoadInfo.wnd load fail!");
                    return;
                }

                _m_bodyActorLoadInfo.wnd.showWnd();
            });
    }

    private void _setQualityColor(EWCGQuality _quality)
    {
        // The quality enum is cast to int to use as the table key. A missing entry leaves the
        // colours as they were.
        WCGActorQualityRefObj _qua = WCGSingleton<WCGRefCoreMgr>.instance.actorQualityMap.getRef((int)_quality);
        if (_qua == null)
        {
            return;
        }

        ALUGUICommon.setUIObjColor(wnd.qualifyColorList, _qua.color);
    }
    void _onShowCardDone()
    {
        // Only items flagged `isTranslate` get the `translate_to_chip` animation. Otherwise the
        // card stays as shown.
        if (wnd == null || _m_itemShowInfo == null || !_m_itemShowInfo.isTranslate)
        {
            return;
        }
        if (wnd.anim != null)
        {
            wnd.anim.Play("translate_to_chip", PlayMode.StopAll);
        }
    }

    // 關閉按鈕
    private void _OnClickCloseBtn(GameObject _go)
    {
        // Every click bumps the serial, so any pending task is invalidated whether or not the
        // window actually closes.
        _m_lSerialize++;
        // Closes immediately when there is no animator, when there is no show info (window
        // refreshed by actor id only), or when an earlier click already skipped an animation.
        if (wnd.anim == null || _m_itemShowInfo == null || _m_bIsSkipAnim)
        {
			WCGSingleton<WCGGUIQueueMgr>.instance.forceCloseLastNodeByType(typeof(WCGGUIAddQueueCardFirstUnlockNode));
        }
        else
        {
            // During the intro, the first click jumps straight to the final idle pose: the chip
            // pose if the card will turn into chips, otherwise the card pose.
            if (wnd.anim.IsPlaying("show_unlock_card"))
            {
                if (_m_itemShowInfo.isTranslate)
                {
                    wnd.anim.Play("idle_cardchip", PlayMode.StopAll);
                }
                else
                {
                    wnd.anim.Play("idle_card", PlayMode.StopAll);
                }
                _m_bIsSkipAnim = true;
            }
            else if (wnd.anim.IsPlaying("translate_to_chip"))
            {
                wnd.anim.Play("idle_cardchip", PlayMode.StopAll);
                _m_bIsSkipAnim = true;
            }
            else
            {
                // When no known animation is playing and nothing was skipped, closing goes through
                // the queue manager's Esc rollback instead of a forced close.
                WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
            }
        }
    }

    public void playerAnimation(string _animName)
    {
        if (null == wnd || wnd.anim == null || string.IsNullOrEmpty(_animName))
        {
            return;
        }

        // Uses the default play mode, unlike the `PlayMode.StopAll` calls in the close handler.
        wnd.anim.Play(_animName);
    }
}
