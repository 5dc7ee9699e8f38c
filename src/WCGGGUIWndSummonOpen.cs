/*
 * Drives a reward-opening screen in order: it loads a book prefab and one card prefab per gained
 * item, plays the book's open animation, flies the cards to their slots one after another, then
 * lets the player turn them. The window is a single shared instance, and the helper tasks, book
 * and cards all call back into it, so its fields hold the state for the whole sequence. A
 * serialize id taken at each opening and the open-book-over flag keep the timed task and the skip
 * button from starting the card flight twice. Cards can be turned by click, by the turn-all chain,
 * or by dragging across them while the button is held. The turn-all chain ends in a Close button
 * once every card's face has been shown. The last class is a separate speed-up item entry that
 * shows an item's speed-up time and requests its use.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class WCGGGUIWndSummonOpen : GarvaFen._ATALBasicUIWnd<WCGGGUIMonoSummonOpen>
{
    /// <summary>
    /// Created eagerly here; the instance getter rebuilds it only if this field has been set to
    /// null.
    /// </summary>
    private static WCGGGUIWndSummonOpen _g_instance = new WCGGGUIWndSummonOpen();
    private WCGGGUIWndSummonOpenBook _m_wBook;
    private List<WCGGGUIWndSummonOpenCard> _m_wCards;

    /// <summary>
    /// Counts prefab loads for one opening: one step for the book plus one per item, and its
    /// all-done delegate starts the book animation.
    /// </summary>
    private GarvaFen.ALStepCounter _m_scLoader;
    /// <summary>
    /// Taken from SummonOpenMgr at each opening and passed to the delayed check-fly task, so
    /// PlayFlyCards can ignore a task that carries a different id.
    /// </summary>
    private int _m_iSerializeId;
    private List<ItemData> _m_itemInfos;
    /// <summary>
    /// Index of the next card to fly; it runs from 0 up to the card count, and the flight chain
    /// stops at the count.
    /// </summary>
    private int _m_iCurFlyCardIndex;
    /// <summary>
    /// Queue of cards to turn in order; filled by drag or replaced by a copy of all cards, and
    /// drained one card per finished turn.
    /// </summary>
    private List<WCGGGUIWndSummonOpenCard> _m_wWaitTurnCards;
    /// <summary>
    /// Counts cards whose face has been shown, and is compared with the card count to decide when
    /// Close appears.
    /// </summary>
    private int _m_iTurnedCardCount;
    /// <summary>
    /// Set once the card flight has started, so a later skip click or timed task cannot start it
    /// again.
    /// </summary>
    private bool _m_bIsOpenBookOver;
    /// <summary>
    /// True while the drag-tail task sees the operation button held; the release after such a press
    /// triggers turning the waiting cards.
    /// </summary>
    private bool _m_bIsPressing;
    /// <summary>
    /// Cleared while a first-unlock popup is queued, which makes the drag-tail task hide the tail
    /// and drop any press in progress.
    /// </summary>
    private bool _m_bCanTurnCard = true;

    public WCGGGUIWndSummonOpen() : 
            base(GarvaFen.EALUIWndLayer.ADDITION)
    { }

    public static WCGGGUIWndSummonOpen instance
    {
        get 
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndSummonOpen();
            }

            return _g_instance;
        }
    }
    protected override string _monoAssetPath
    {
        get { return WCGGGUIMonoSummonOpen.assetPath; }
    }
    protected override string _monoObjName
    {
        get { return WCGGGUIMonoSummonOpen.objName; }
    }
    protected override GarvaFen.ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }
    protected override Texture _defaultReplaceTexture
    {
        get { return WCGGameCommonInfo.instance.obj.defaultTexture; }
    }
    protected override GarvaFen._AALUITextureCacheMgr _textureCacheMgr
    {
        get { return WCGGGUITextureCacheMgr.instance; }
    }
    public bool IsPressing
    {
        get { return _m_bIsPressing; }
        set { _m_bIsPressing = value; }
    }
    public bool canTurnCard
    {
        get { return _m_bCanTurnCard; }
        set { _m_bCanTurnCard = value; }
    }

    #region 窗口基类核心
    /// <summary>
    /// Discards the book and every card, then clears the counters and flags so the next opening
    /// starts from index 0 and zero turned cards. The wait list is dropped only when the card list
    /// existed.
    /// </summary>
    protected override void _onDiscard()
    {
        if (_m_wBook != null)
        {
            _m_wBook.discard();
        }
        _m_wBook = null;

        if (_m_wCards != null)
        {
            for (int i = 0; i < _m_wCards.Count; ++i)
            {
                if (_m_wCards[i] != null)
                {
                    _m_wCards[i].discard();
                }
            }
            _m_wCards = null;

            _m_wWaitTurnCards = null;
        }

        _m_iCurFlyCardIndex = 0;
        _m_iTurnedCardCount = 0;

        _m_bIsOpenBookOver = false;
        _m_bIsPressing = false;
    }
    protected override void _onReset()
    {
        
    }
    protected override void _onHideWnd()
    {
        
    }
    protected override void _onShowWnd()
    {
        
    }
    /// <summary>
    /// Binds the skip and close buttons and resets the flags once the window's mono object is
    /// ready; nothing is bound while wnd is null.
    /// </summary>
    protected override void _onWndInitDone()
    {
        if (wnd == null)
        {
            return;
        }

        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnSkipOpenBook, _onClickSkipOpenBook);
        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnClose, _onClickClose);

        _m_bIsOpenBookOver = false;
        _m_bIsPressing = false;
        _m_bCanTurnCard = true;
    }
    #endregion

    #region 入口
    /// <summary>
    /// Turns the server item list into ItemData entries, with the count passed as both count
    /// arguments, then shuffles them in place. Each slot swaps with a random slot, because
    /// Random.Range with integers excludes its upper bound. Example: with 3 items, slot 0 may swap
    /// with slot 2, then slot 1 with slot 0, and so on.
    /// </summary>
    public void showWnd(ZALSALIO.p003_NormalOp.ZALSALIO_003_053_OnGainBoxItemList _msg)
    {
        if (_msg == null)
        { return; }

        _m_iSerializeId = WCGSingleton<SummonOpenMgr>.instance.GetSerializeId();

        List<Common.ZALSALIO_UniformItem> itemInfos = _msg.getItemList();
        Common.ZALSALIO_UniformItem uniformItemChg = null;
        ItemData itemData = null;

        _m_itemInfos = new List<ItemData>();
        for (int i = 0; i < itemInfos.Count; ++i)
        {
            uniformItemChg = itemInfos[i];
            itemData = new ItemData(uniformItemChg.getUniformId(), uniformItemChg.getCount(), uniformItemChg.getCount());
            _m_itemInfos.Add(itemData);
        }

        for (int i = 0; i < _m_itemInfos.Count; ++i)
        {
            int randomIndex = UnityEngine.Random.Range(0, _m_itemInfos.Count);
            itemData = _m_itemInfos[i];
            _m_itemInfos[i] = _m_itemInfos[randomIndex];
            _m_itemInfos[randomIndex] = itemData;
        }

        showWnd(_msg.getBoxId());
    }

    /// <summary>
    /// Needs a position layout whose target list has exactly one entry per item; if any check
    /// fails, nothing is loaded and the window never shows.
    /// </summary>
    private void showWnd(long _summonId)
    {
        if (_m_itemInfos == null ||
            wnd == null ||
            wnd.parentBook == null ||
            wnd.parentCard == null)
        { return; }

        WCGGGUISummonCardNumToPosInfo numToPosInfo = wnd.GetPosInfoByCardNum(_m_itemInfos.Count);
        if (numToPosInfo == null ||
            numToPosInfo.posInit == null ||
            numToPosInfo.posTargetList == null)
        { return; }

        if (numToPosInfo.posTargetList.Count != _m_itemInfos.Count)
        { return; }

        if (_m_scLoader == null)
        {
            _m_scLoader = new GarvaFen.ALStepCounter();
        }
        _m_scLoader.resetAll();

        if (_m_wCards == null)
        {
            _m_wCards = new List<WCGGGUIWndSummonOpenCard>();
        }
        _m_wCards.Clear();

        if (_m_wWaitTurnCards == null)
        {
            _m_wWaitTurnCards = new List<WCGGGUIWndSummonOpenCard>();
        }
        _m_wWaitTurnCards.Clear();

        _m_scLoader.regAllDoneDelegate(_playOpenBookAnim);
        // With 4 items the total is 5 steps: the book's load plus four card loads. Null items add
        // their step at once so the total can still be reached.
        _m_scLoader.chgTotalStepCount(1 + _m_itemInfos.Count);

        _m_wBook = new WCGGGUIWndSummonOpenBook(wnd.parentBook, _summonId);
        _m_wBook.load(_m_scLoader.addDoneStepCount);

        for (int i = 0; i < _m_itemInfos.Count; ++i)
        {
            if (_m_itemInfos[i] == null)
            {
                _m_scLoader.addDoneStepCount();
                continue;
            }

            WCGGGUIWndSummonOpenCard card = new WCGGGUIWndSummonOpenCard(wnd.parentCard,numToPosInfo.posInit,numToPosInfo.posTargetList[i],_m_itemInfos[i],_summonId);
            card.load(_m_scLoader.addDoneStepCount);

            _m_wCards.Add(card);
        }
    }
    #endregion

    #region 开箱幕布动画
    /// <summary>
    /// Runs only after every load step is done, then shows the window and the book. It schedules
    /// the check-fly task after the book's open duration, which is 1.0 seconds when the book has no
    /// mono object.
    /// </summary>
    private void _playOpenBookAnim()
    {
        if (_m_wBook == null)
        { return; }

        base.showWnd();
        _m_wBook.show();

        ShowAndLocateDragTail(false, Vector2.zero);

        _showBtn(ESummonOpenBtnType.Skip_open_book);

        GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new WCGGGUISummonOpenCheckFlyMonoTask(_m_iSerializeId), _m_wBook.OpenAnimDuration);
    }

    /// <summary>
    /// Reached either from the timed check-fly task or from the skip button, and the flag and id
    /// checks let only the first matching call through. It starts the per-frame drag-tail task and
    /// flies the first card.
    /// </summary>
    public void PlayFlyCards(int _serializeId)
    {
        if (null == wnd)
        { return; }

        if (_m_bIsOpenBookOver)
        { return; }

        if (_m_iSerializeId != _serializeId)
        { return; }

        _m_bIsOpenBookOver = true;

        _showBtn(ESummonOpenBtnType.None);
        GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(new WCGGGUILocateOpenCardDragTailMonoTask());

        _m_iCurFlyCardIndex = 0;
        _playFlyNextCard();
    }

    /// <summary>
    /// Shows and flies the current card, then schedules itself again after the interval, 0.1
    /// seconds when the setting is 0. Only the last card gets the completion callback. The chain
    /// ends on the call where the index reaches the card count.
    /// </summary>
    private void _playFlyNextCard()
    {
        if (_m_wCards == null || _m_iCurFlyCardIndex >= _m_wCards.Count)
        { return; }

        _m_wCards[_m_iCurFlyCardIndex].show();

        if (_m_iCurFlyCardIndex == _m_wCards.Count - 1)
        {
            // A fly speed rate of 0 falls back to 5.0. Since a card's speed is its distance times
            // the rate, a rate of 5 brings every card to its slot in about 0.2 seconds, whatever
            // the distance.
            _m_wCards[_m_iCurFlyCardIndex++].Fly(wnd.speed_rate_fly_card == 0 ? 5.0f : wnd.speed_rate_fly_card, _lastCardFlyDone);
        }
        else
        {
            _m_wCards[_m_iCurFlyCardIndex++].Fly(wnd.speed_rate_fly_card == 0 ? 5.0f : wnd.speed_rate_fly_card, null);
        }

        GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new GarvaFen.ALCommonActionMonoTask(_playFlyNextCard), wnd.interval_time_fly_card == 0 ? 0.1f:wnd.interval_time_fly_card);
    }

    /// <summary>
    /// Resets the turned count and shows the turn tip once the last card lands.
    /// </summary>
    private void _lastCardFlyDone()
    {
        _m_iTurnedCardCount = 0;
        _showBtn(ESummonOpenBtnType.Open_card_tip);
    }
    #endregion

    #region 翻牌
    /// <summary>
    /// Starts a sequential turn of every card. Cards already turned call back at once, so the chain
    /// passes over them.
    /// </summary>
    public void turnAllCard()
    {
        if (null == wnd || _m_wCards == null)
        { return; }

        // Copies the card list into the wait list. Each turn then removes only from the copy,
        // and _m_wCards keeps every card.
        _m_wWaitTurnCards = new List<WCGGGUIWndSummonOpenCard>(_m_wCards);
        turnAllWaitCard();
    }

    /// <summary>
    /// Called from each card's face reveal. When the count reaches the number of cards, for example
    /// the 5th of 5, only the Close button is shown.
    /// </summary>
    public void CheckTurnLastCard()
    {
        ++_m_iTurnedCardCount;

        if (_m_wCards == null)
        { return; }

        if (_m_iTurnedCardCount >= _m_wCards.Count)
        {
            _showBtn(ESummonOpenBtnType.Close);
        }
    }

    /// <summary>
    /// Used while dragging across cards; the Contains check keeps a card from being queued twice
    /// when the pointer enters and leaves it.
    /// </summary>
    public void AddWaitTurnCard(WCGGGUIWndSummonOpenCard _card)
    {
        if (_card == null || _m_wWaitTurnCards == null || _m_wCards == null)
        { return; }

        if (_m_wWaitTurnCards.Contains(_card))
        { return; }

        _m_wWaitTurnCards.Add(_card);
    }

    /// <summary>
    /// Turns the head of the queue and passes itself as that card's completion callback, so cards
    /// turn one after another. The chain stops when the queue is empty or its head is null.
    /// </summary>
    public void turnAllWaitCard()
    {
        if (null == wnd || _m_wWaitTurnCards == null)
        { return; }

        if (_m_wWaitTurnCards.Count > 0 && _m_wWaitTurnCards[0] != null)
        {
            WCGGGUIWndSummonOpenCard card = _m_wWaitTurnCards[0];
            _m_wWaitTurnCards.RemoveAt(0);

            card.TurnCard(turnAllWaitCard);
        }
    }
    #endregion

    /// <summary>
    /// Hides all three controls first, then enables the one for the given type; None leaves all of
    /// them hidden.
    /// </summary>
    private void _showBtn(ESummonOpenBtnType _type)
    {
        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnSkipOpenBook, false);
        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goOpenTip, false);
        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnClose, false);

        switch(_type)
        {
            case ESummonOpenBtnType.Skip_open_book:
                {
                    GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnSkipOpenBook, true);
                }
                break;

            case ESummonOpenBtnType.Open_card_tip:
                {
                    GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goOpenTip, true);
                }
                break;

            case ESummonOpenBtnType.Close:
                {
                    GarvaFen.ALUGUICommon.setGameObjEnable(wnd.btnClose, true);
                }
                break;

            default:
                {}
                break;
        }
    }

    #region 点击事件
    /// <summary>
    /// Starts the card flight at once, using the current id so the check passes, and then hides the
    /// book.
    /// </summary>
    private void _onClickSkipOpenBook(GameObject _go)
    {
        PlayFlyCards(_m_iSerializeId);

        _m_wBook.PlaySpeed();
    }

    private void _onClickTurnAll(GameObject _go)
    {
        turnAllCard();
    }

    /// <summary>
    /// Sends the close-summon-book tutorial message, then rolls back the UI queue.
    /// </summary>
    private void _onClickClose(GameObject _go)
    {
        WinMsg.SendMsg(WinMsgType.CONTROL_TUROTIAL_SETP, EWCGTutorialTriggerType.CLOSE_SUMMON_BOOK);
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }
    #endregion

    #region 拖动尾焰
    /// <summary>
    /// Toggles the drag tail and moves it to the given anchored position; the position is skipped
    /// when there is no posDragTail.
    /// </summary>
    public void ShowAndLocateDragTail(bool _value,Vector2 _pos)
    {
        if (wnd == null)
        { return; }

        GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goDragTail, _value);

        if (wnd.posDragTail == null)
        { return; }

        wnd.posDragTail.anchoredPosition = _pos;
    }
    #endregion
}

/// <summary>
/// Runs every frame while the window is shown, following the held operation button with the drag
/// tail and turning the queued cards when the button is released. While turning is blocked, it
/// hides the tail and clears the press state instead. It stops rescheduling itself on the first
/// frame the window is not shown.
/// </summary>
public class WCGGGUILocateOpenCardDragTailMonoTask : GarvaFen._IALBaseMonoTask
{
    public WCGGGUILocateOpenCardDragTailMonoTask()
    {}

    public void deal()
    {
        if (!WCGGGUIWndSummonOpen.instance.isShow)
        { return; }

        if (!WCGGGUIWndSummonOpen.instance.canTurnCard)
        {
            WCGGGUIWndSummonOpen.instance.IsPressing = false;
            WCGGGUIWndSummonOpen.instance.ShowAndLocateDragTail(false, Vector2.zero);
        }
        else if (GarvaFen.ALInputControl.instance.isBtnPress(GarvaFen.EALGUIOpButtonType.OP_BTN))
        {
            if (!WCGGGUIWndSummonOpen.instance.IsPressing)
            {
                WCGGGUIWndSummonOpen.instance.IsPressing = true;
            }

            // Moves the origin to the screen centre and flips y, then scales by the ratio of
            // monitor width to window width. Example: on a 1920x1080 window with a matching
            // monitor, a press at (1460, 240) becomes (500, 300), and the scale factor is 1.
            Vector2 posScreen = GarvaFen.ALInputControl.instance.getBtnPreScreenPos(GarvaFen.EALGUIOpButtonType.OP_BTN);
            posScreen.x -= Screen.width / 2;
            posScreen.y = -posScreen.y;
            posScreen.y += Screen.height / 2;

            posScreen.x *= (float)Screen.currentResolution.width / Screen.width;
            posScreen.y *= (float)Screen.currentResolution.width / Screen.width;
            WCGGGUIWndSummonOpen.instance.ShowAndLocateDragTail(true, posScreen);
        }
        else if (WCGGGUIWndSummonOpen.instance.IsPressing)
        {
            WCGGGUIWndSummonOpen.instance.IsPressing = false;
            WCGGGUIWndSummonOpen.instance.turnAllWaitCard();
            WCGGGUIWndSummonOpen.instance.ShowAndLocateDragTail(false, Vector2.zero);
        }

        GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(this);
    }
}

/// <summary>
/// Carries the serialize id of the opening that scheduled it, so it can start the card flight only
/// for that same opening.
/// </summary>
public class WCGGGUISummonOpenCheckFlyMonoTask : GarvaFen._IALBaseMonoTask
{
    private int _m_iSerializeId;
    public WCGGGUISummonOpenCheckFlyMonoTask(int _serializeId)
    {
        _m_iSerializeId = _serializeId;
    }

    public void deal()
    {
        WCGGGUIWndSummonOpen.instance.PlayFlyCards(_m_iSerializeId);
    }
}

/// <summary>
/// Loads the opened summon's book prefab from its summon_prefab_path_info. If the summon entry or
/// its path info is missing, the asset path and object name stay unset.
/// </summary>
public class WCGGGUIWndSummonOpenBook : GarvaFen._ATALSubPrefabObj<WCGGGUIMonoSummonOpenBook>
{
    private string _m_sAssetPath;
    private string _m_sObjName;
    private long _m_lSummonId;

    public WCGGGUIWndSummonOpenBook(Transform _parent, long _summonId) : 
        base(_parent)
    {
        _m_lSummonId = _summonId;

        WCGSummonRefObj itemRef = WCGSingleton<WCGRefCoreMgr>.instance.summonInfoMap.getRef(_m_lSummonId);
        if (itemRef == null)
        { return; }

        if (itemRef.summon_prefab_path_info == null)
        { return; }

        _m_sAssetPath = itemRef.summon_prefab_path_info.assetPath;
        _m_sObjName = itemRef.summon_prefab_path_info.wndObjName;
    }

    protected override string _monoAssetPath
    {
        get { return _m_sAssetPath; }
    }
    protected override string _monoObjName
    {
        get { return _m_sObjName; }
    }
    protected override GarvaFen.ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    /// <summary>
    /// Delay before the card flight starts; it falls back to 1.0 seconds while the prefab's mono
    /// object is not loaded.
    /// </summary>
    public float OpenAnimDuration
    {
        get { return _m_tObj == null ? 1.0f : _m_tObj.anim_open_duration; }
    }

    protected override void _onDiscard()
    {}

    protected override void _onHide()
    {
        
    }
    protected override void _onShow()
    {
        
    }
    protected override void _onInitDone()
    {
        
    }

    /// <summary>
    /// Only hides the book; the window's skip handler starts the card flight separately.
    /// </summary>
    public void PlaySpeed()
    {
        hide();
    }
}

/// <summary>
/// One card view: it flies from the shared start slot to its own target slot, then turns to show
/// its item. Its state is mirrored into the animator's "state" integer, and the WaitTurn and Turned
/// states disable its turn button.
/// </summary>
public class WCGGGUIWndSummonOpenCard : GarvaFen._ATALSubPrefabObj<WCGGGUIMonoSummonOpenCard>
{
    private string _m_sAssetPath;
    private string _m_sObjName;

    private WCGGuiWndTexture _m_wIcon;
    private WCGGuiWndSprite _m_wQuality;

    private ItemData _m_itemInfo;

    private Vector2 _m_vCurPos;
    private Vector2 _m_vTargetPos;
    private Quaternion _m_vRotation;
    private float _m_fSpeed;

    private Action _m_acFlyDone;
    private Action _m_acTurnDone;

    /// <summary>
    /// Starts at None so the first change to any other state goes through _chgState.
    /// </summary>
    private EWCGSummonOpenCardState _m_eCurState = EWCGSummonOpenCardState.None;

    /// <summary>
    /// Start and target positions, and the target rotation, are read once here from the
    /// RectTransforms. If any argument is null the constructor returns early, and the card has
    /// neither item nor prefab path.
    /// </summary>
    public WCGGGUIWndSummonOpenCard(Transform _parent, RectTransform _initPos, RectTransform _targetPos,ItemData _itemInfo, long _summonId)
        : base(_parent)
    {
        if (_initPos == null ||
            _targetPos == null ||
            _itemInfo == null)
        { return; }

        _m_vCurPos = _initPos.anchoredPosition;
        _m_vTargetPos = _targetPos.anchoredPosition;
        _m_vRotation = _targetPos.localRotation;
        _m_itemInfo = _itemInfo;

        // The card prefab is the opened summon's.
        WCGSummonRefObj itemRef = WCGSingleton<WCGRefCoreMgr>.instance.summonInfoMap.getRef(_summonId);
        if (itemRef == null || itemRef.summon_item_prefab_path_info == null)
        { return; }

        _m_sAssetPath = itemRef.summon_item_prefab_path_info.assetPath;
        _m_sObjName = itemRef.summon_item_prefab_path_info.wndObjName;
    }

    protected override string _monoAssetPath
    {
        get { return _m_sAssetPath; }
    }
    protected override string _monoObjName
    {
        get { return _m_sObjName; }
    }
    protected override GarvaFen.ALResourceCore _resourceCore
    {
        get { return WCGGameResCore.instance; }
    }

    protected override void _onDiscard()
    {
        if (_m_wIcon != null)
        {
            _m_wIcon.discard();
        }
        _m_wIcon = null;

        if (_m_wQuality != null)
        {
            _m_wQuality.discard();
        }
        _m_wQuality = null;
    }
    protected override void _onHide()
    {
        
    }
    protected override void _onShow()
    {
        
    }
    /// <summary>
    /// Wraps the icon and quality images and binds the pointer handlers. The turn button stays
    /// hidden until the card lands, the state is reset to None, and the count text and textures are
    /// filled from the item.
    /// </summary>
    protected override void _onInitDone()
    {
        if (_m_tObj == null)
        { return; }

        if (_m_tObj.imgIcon != null)
        {
            _m_wIcon = new WCGGuiWndTexture(_m_tObj.imgIcon);
        }

        if (_m_tObj.imgQuality != null)
        {
            _m_wQuality = new WCGGuiWndSprite(_m_tObj.imgQuality);
        }

        GarvaFen.ALUGUICommon.combineBtnClick(_m_tObj.btnTurn, _onClick);
        GarvaFen.ALUGUICommon.combineBtnLongPress(_m_tObj.btnTurn, _onLongPress);
        GarvaFen.ALUGUICommon.combinePointerEnter(_m_tObj.btnTurn, _onPointerEnter);
        GarvaFen.ALUGUICommon.combinePointerExit(_m_tObj.btnTurn, _onPointerExit);
        GarvaFen.ALUGUICommon.combinePointerDown(_m_tObj.btnTurn, _onPointerDown);
        GarvaFen.ALUGUICommon.combinePointerUp(_m_tObj.btnTurn, _onPointerUp);

        GarvaFen.ALUGUICommon.setGameObjEnable(_m_tObj.btnTurn,false);

        _m_acFlyDone = null;
        _m_acTurnDone = null;
        _m_eCurState = EWCGSummonOpenCardState.None;

        GarvaFen.ALUGUICommon.setLabelTxt(_m_tObj.txtNum, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*XNum",_m_itemInfo.getSrcCount()));

        if (_m_wIcon != null)
        {
            _m_wIcon.setTexture(_m_itemInfo.getTexIcon());
        }
        if (_m_wQuality != null)
        {
            _m_wQuality.setTexture(_m_itemInfo.getQualityIcon());
        }
    }

    #region 飞行
    /// <summary>
    /// Places the card at its start position with the target rotation, then starts a per-frame
    /// flight task. Without a loaded mono object, the done callback runs at once so the window's
    /// sequence does not stall.
    /// </summary>
    public void Fly(float _speedRate,Action _acFlyDone)
    {
        _m_acFlyDone = _acFlyDone;
        if (_m_tObj == null)
        {
            if (_m_acFlyDone != null)
            {
                _m_acFlyDone();
            }
            return;
        }

        _chgState(EWCGSummonOpenCardState.Flying);
        (_m_tObj.transform as RectTransform).anchoredPosition = _m_vCurPos;
        (_m_tObj.transform as RectTransform).localRotation = _m_vRotation;

        _m_fSpeed = Vector2.Distance(_m_vCurPos, _m_vTargetPos) * _speedRate;
        GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(new WCGGGUISummonOpenCardFlyTaskMono(this));
    }

    /// <summary>
    /// MoveTowards never overshoots and returns the target exactly on the final step, so
    /// IsTouchDestination's equality test can become true.
    /// </summary>
    public void FlyByFrame()
    {
        if (_m_tObj == null)
        { return; }

        _m_vCurPos = Vector2.MoveTowards(_m_vCurPos, _m_vTargetPos, _m_fSpeed * Time.unscaledDeltaTime);
        (_m_tObj.transform as RectTransform).anchoredPosition = _m_vCurPos;
    }

    /// <summary>
    /// Runs the window's callback first, which only the last card has, and then enables this card's
    /// turn button.
    /// </summary>
    public void FlyDone()
    {
        if (_m_acFlyDone != null)
        {
            _m_acFlyDone();
        }

        GarvaFen.ALUGUICommon.setGameObjEnable(_m_tObj.btnTurn, true);
    }

    public bool IsTouchDestination()
    {
        return _m_vCurPos == _m_vTargetPos;
    }
    #endregion

    #region 翻牌
    /// <summary>
    /// Stores the callback before anything else, so both the early return for an already turned
    /// card and the later face reveal run it.
    /// </summary>
    public void TurnCard(Action _acTurnDone)
    {
        _m_acTurnDone = _acTurnDone;
        if (_m_eCurState == EWCGSummonOpenCardState.Turned)
        {
            if (_m_acTurnDone != null)
            {
                _m_acTurnDone();
            }
            return;
        }

        GarvaFen.ALUGUICommon.setGameObjEnable(_m_tObj.goFirstUnlock, false);

        // A card-chip item whose card info has chipNum equal to the gained count minus one, for
        // example chipNum 4 with 5 gained, shows the first-unlock mark. It also blocks turning and
        // queues the first-unlock node; the turn itself waits for that node to close.
        if (_m_itemInfo.getItemType() == EWCGItemType.CARD_CHIP)
        {
            WCGCardInfo cardInfo = WCGSingleton<WCGCardInfoMgr>.instance.getCardInfo(_m_itemInfo.subId);

            if (null != cardInfo && cardInfo.chipNum == _m_itemInfo.getSrcCount() - 1)
            {
                GarvaFen.ALUGUICommon.setGameObjEnable(_m_tObj.goFirstUnlock, true);
                WCGGGUIWndSummonOpen.instance.canTurnCard = false;

                WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIAddQueueCardFirstUnlockNode(_m_itemInfo.subId, _onFirstUnlockClose));
            }
            else
            {
                _beginTurn();
            }
        }
        else
        {
            _beginTurn();
        }
    }

    /// <summary>
    /// Lifts the turn block set in TurnCard and then turns the card.
    /// </summary>
    private void _onFirstUnlockClose()
    {
        WCGGGUIWndSummonOpen.instance.canTurnCard = true;
        _beginTurn();
    }

    /// <summary>
    /// Marks the card Turned before the reveal, so a second TurnCard during the animation returns
    /// at once. With an animator, the reveal waits duration_anim_turn, or 2.0 seconds when that is
    /// 0.
    /// </summary>
    private void _beginTurn()
    {
        _chgState(EWCGSummonOpenCardState.Turned);

        if (_m_tObj.anim == null)
        {
            _showCardFace();
        }
        else
        {
            GarvaFen.ALMonoTaskMgr.instance.addMonoTask(new GarvaFen.ALCommonActionMonoTask(_showCardFace), _m_tObj.duration_anim_turn == 0 ? 2.0f : _m_tObj.duration_anim_turn);
        }
    }

    /// <summary>
    /// Counts this card toward the window's total, then passes control on, which in the turn-all
    /// chain turns the next queued card.
    /// </summary>
    private void _showCardFace()
    {
        WCGGGUIWndSummonOpen.instance.CheckTurnLastCard();

        if (_m_acTurnDone != null)
        {
            _m_acTurnDone();
        }
    }
    #endregion

    #region 点击事件
    /// <summary>
    /// A direct click turns only this card, because no callback is passed on.
    /// </summary>
    private void _onClick(GameObject _go)
    {
        TurnCard(null);
    }
    private void _onLongPress()
    {
        _chgState(EWCGSummonOpenCardState.Pressing);
    }
    /// <summary>
    /// Pointer enter and exit with the button held both queue the card, so a drag that crosses a
    /// card in either direction marks it for turning when the button is released.
    /// </summary>
    private void _onPointerEnter(Vector2 _pos)
    {
        if (GarvaFen.ALInputControl.instance.isBtnPress(GarvaFen.EALGUIOpButtonType.OP_BTN))
        {
            _chgState(EWCGSummonOpenCardState.WaitTurn);
            WCGGGUIWndSummonOpen.instance.AddWaitTurnCard(this);
        }
    }
    private void _onPointerExit(Vector2 _pos)
    {
        if (GarvaFen.ALInputControl.instance.isBtnPress(GarvaFen.EALGUIOpButtonType.OP_BTN))
        {
            _chgState(EWCGSummonOpenCardState.WaitTurn);
            WCGGGUIWndSummonOpen.instance.AddWaitTurnCard(this);
        }
    }
    private void _onPointerDown(Vector2 _pos)
    {
        
    }
    /// <summary>
    /// Any release returns the card to Idle, even one that is queued for turning.
    /// </summary>
    private void _onPointerUp(Vector2 _pos)
    {
        _chgState(EWCGSummonOpenCardState.Idle);
    }
    #endregion

    /// <summary>
    /// Repeating the current state does nothing, which keeps the animator from being set again.
    /// </summary>
    private void _chgState(EWCGSummonOpenCardState _newState)
    {
        if (_newState == _m_eCurState)
        { return; }

        _m_eCurState = _newState;

        _playAnim();

        switch(_m_eCurState)
        {
            case EWCGSummonOpenCardState.WaitTurn:
            case EWCGSummonOpenCardState.Turned:
                {
                    GarvaFen.ALUGUICommon.setGameObjEnable(_m_tObj.btnTurn, false);
                }
                break;
        }
    }

    private void _playAnim()
    {
        if (_m_tObj.anim == null)
        { return; }

        _m_tObj.anim.SetInteger("state", (int)_m_eCurState);
    }
}

/// <summary>
/// Moves its card one step per frame and reschedules itself until the card reaches its target. On
/// that frame it calls FlyDone instead of moving.
/// </summary>
public class WCGGGUISummonOpenCardFlyTaskMono : GarvaFen._IALBaseMonoTask
{
    private WCGGGUIWndSummonOpenCard _m_wCard;

    public WCGGGUISummonOpenCardFlyTaskMono(WCGGGUIWndSummonOpenCard _card)
    {
        _m_wCard = _card;
    }

    public void deal()
    {
        if (_m_wCard == null)
        { return; }

        if (_m_wCard.IsTouchDestination())
        {
            _m_wCard.FlyDone();
            return;
        }

        _m_wCard.FlyByFrame();

        GarvaFen.ALMonoTaskMgr.instance.addNextFrameTask(this);
    }
}

/// <summary>
/// Entry for one speed-up item: it shows the item and its speed-up time, and sends a speed-up
/// request through WCGGGUIWndSummonStoneDetail when used.
/// </summary>
public class WCGGGUIWndSummonSpeedItem : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoSummonSpeedItem>
{
    private WCGGGUIWndCommonItem _m_wItem;
    private WCGBagItem _m_itemData;

    public WCGGGUIWndSummonSpeedItem(WCGGGUIMonoSummonSpeedItem _wnd) : base(_wnd)
    {
        
    }

    protected override void _onDiscard()
    {
        if (_m_wItem != null)
        {
            _m_wItem.discard();
        }
        _m_wItem = null;
    }
    protected override void _onReset()
    {
        if (_m_wItem != null)
        {
            _m_wItem.resetWnd();
        }
    }
    protected override void _onHideWnd()
    {
        
    }
    protected override void _onShowWnd()
    {
        
    }
    protected override void _onWndInitDone()
    {
        if (wnd == null)
        { return; }

        if (wnd.monoItem != null)
        {
            _m_wItem = new WCGGGUIWndCommonItem(wnd.monoItem);
        }

        GarvaFen.ALUGUICommon.combineBtnClick(wnd.btnUse,_onClickUse);
    }

    /// <summary>
    /// Accepts only PROPS bag items; for others, or without a window, the stored item and labels
    /// stay as they were.
    /// </summary>
    public void SetData(WCGBagItem _bagitem)
    {
        if (wnd == null || _bagitem == null || _bagitem.itemRefObj.itemType != EWCGBagItemType.PROPS)
        { return; }

        _m_itemData = _bagitem;

        ItemData item = new ItemData(_bagitem.uniformRefObj.uniform_id, _bagitem.count);
        if (_m_wItem != null)
        {
            _m_wItem.setItem(item, false);
        }

        // A speed-up of 0 or less leaves the time label empty instead of formatting a time.
        long speedSec = _bagitem.itemRefObj.summon_speedupsec;
        if (speedSec > 0)
        {
            string strTime = WCGTimeUtil.SecondsToTime_Two(speedSec);
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtSpeedTime, string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*summon_speed"), strTime));
        }
        else
        {
            GarvaFen.ALUGUICommon.setLabelTxt(wnd.txtSpeedTime, string.Empty);
        }
    }

    /// <summary>
    /// When IsSpeedSecEnough returns true for the item's seconds, the request is sent only after
    /// the confirm button of a two-button message. Otherwise it is sent at once.
    /// </summary>
    private void _onClickUse(GameObject _go)
    {
        if (_m_itemData == null)
        { return; }

        if (WCGGGUIWndSummonStoneDetail.instance.IsSpeedSecEnough(_m_itemData.itemRefObj.summon_speedupsec))
        {
            WCGPMesMgr.instance.showTwoBtnMes(string.Format(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*summon_speed_confirm_enough"),
                _m_itemData.itemRefObj.summon_speedupsec, _m_itemData.itemRefObj.name),
                WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*cancel"), null,
                WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*confirm"), () =>
                {
                    WCGGGUIWndSummonStoneDetail.instance.ReqSpeedSummon(_m_itemData.itemId);
                });
        }
        else
        {
            WCGGGUIWndSummonStoneDetail.instance.ReqSpeedSummon(_m_itemData.itemId);
        }
    }
}
