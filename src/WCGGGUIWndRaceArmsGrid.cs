/// <summary>
/// Lists the actor cards of one race that match a chosen actor type, in a grid, and tracks which of
/// them have joined a lineup. setItemsList builds and sorts _m_lActorInfoList from the race card.
/// _refreshItemwnd then binds each grid slot to an entry and marks it as joined or as disabled.
/// Clicks and long presses go to the owner through onSetActorSelect, or open a card info scene.
/// joinLineupActor, LeaveLineupActor and isJoinLineup match actors by reference against the shared
/// actor info list. _clearAllActor discards the loaded entries and their resources when the race
/// changes, on reset and on discard.
/// </summary>
public class WCGGGUIWndRaceArmsGrid : GarvaFen._AALUGUIBasicGridSubWnd<WCGGGUIMonoCommonActorItem, WCGGGUIMonoRaceArmsGrid, WCGGGUIWndCommonActorGridItem> {
    private System.Collections.Generic.List<WCGGGUIWndCommonActorGridItemActorInfo> _m_lActorInfoList;
    private ALResObjListContainer _m_rcResContainer;
    /// <summary>
    /// 0 after a reset or discard, so the next setItemsList call with any nonzero race reloads the
    /// list.
    /// </summary>
    private long _m_lSelectRaceId;
    private System.Collections.Generic.List<WCGGGUIWndCommonActorGridItemActorInfo> tempActorInfoList;
    private System.Collections.Generic.List<WCGGGUIWndCommonActorGridItemActorInfo> _m_lJoinLineupActorInfoList;
    public System.Action<WCGCardInfo, bool> onSetActorSelect;
    public System.Action<WCGCardInfo> onSetCacheActorSelect;
    /// <summary>
    /// Applied only to items that are not in the lineup; joined items skip setDisable.
    /// </summary>
    public bool _m_bIsDisableItem;
    private int _m_iRecommendCondition;
    private EWCGActorType _m_eActorType;
    public WCGGGUIWndRaceArmsGrid(WCGGGUIMonoRaceArmsGrid _containerMono) : base(_containerMono) {
        _m_rcResContainer = new ALResObjListContainer();
    }
    public int RecommendCondition {
        get {
            return _m_iRecommendCondition;
        }
    }
    public EWCGActorType ActorType {
        get {
            return _m_eActorType;
        }
    }
    protected override WCGGGUIWndCommonActorGridItem _createItemWnd(WCGGGUIMonoCommonActorItem _itemMono) {
        WCGGGUIWndCommonActorGridItem itemWnd = new WCGGGUIWndCommonActorGridItem(_itemMono);
        itemWnd.clickDelegate += new System.Action<WCGGGUIWndCommonActorGridItem>(_onClickActor);
        itemWnd.LongPressDelegate += new System.Action<WCGGGUIWndCommonActorGridItem>(_LongPressActor);
        return itemWnd;
    }
    protected override void _refreshItemwnd(WCGGGUIWndCommonActorGridItem _itemWnd, int _itemIdx) {
        // Slots past the end of the list are given a null actor, e.g. 8 slots and 5 actors clear
        // slots 5 to 7.
        if (_itemIdx >= _m_lActorInfoList.Count) {
            _itemWnd.setActorRef(null);
            return;
        }
        WCGGGUIWndCommonActorGridItemActorInfo actorInfo = _m_lActorInfoList[_itemIdx];
        actorInfo.loadTexture();
        _itemWnd.setActorRef(actorInfo.CardInfo);
        if (_m_lJoinLineupActorInfoList.Contains(actorInfo)) {
            _itemWnd.SetIsJoinLineup(true);
        } else {
            _itemWnd.SetIsJoinLineup(false);
            _itemWnd.setDisable(_m_bIsDisableItem);
        }
    }
    public void onCardUpdate(long _cardId) {
        // Matches by actorRef.id; an id not in the current list changes nothing.
        int index = _m_lActorInfoList.FindIndex(new System.Predicate<WCGGGUIWndCommonActorGridItemActorInfo>((WCGGGUIWndCommonActorGridItemActorInfo actor) => {
            return actor.actorRef.id == _cardId;
        } ));
        if (index >= 0) {
            forceRefreshItem(index);
        }
    }
    protected override void _onShowWnd() {
    }
    protected override void _onHideWnd() {
    }
    protected override void _onReset() {
        _clearAllActor();
        _m_lSelectRaceId = 0L;
    }
    protected override void _onDiscard() {
        _clearAllActor();
        _m_lSelectRaceId = 0L;
        _m_lActorInfoList = null;
        _m_lJoinLineupActorInfoList = null;
        tempActorInfoList = null;
        onSetActorSelect = null;
        onSetCacheActorSelect = null;
    }
    protected override void _onWndInitDone() {
        _m_lActorInfoList = new System.Collections.Generic.List<WCGGGUIWndCommonActorGridItemActorInfo>();
        _m_lJoinLineupActorInfoList = new System.Collections.Generic.List<WCGGGUIWndCommonActorGridItemActorInfo>();
        tempActorInfoList = new System.Collections.Generic.List<WCGGGUIWndCommonActorGridItemActorInfo>();
        onSetActorSelect = null;
        onSetCacheActorSelect = null;
    }
    /// <summary>
    /// Returns true to exclude a card: missing data, a different race, or a different actor type.
    /// </summary>
    private bool _basePredicate(WCGCardInfo _cardInfo) {
        if (_cardInfo == null || _cardInfo.actorRef == null) {
            return true;
        }
        return _cardInfo.actorRef.raceId != _m_lSelectRaceId || !(_cardInfo.actorRef.actor_type == _m_eActorType);
    }
    /// <summary>
    /// Also excludes non-hero cards whose recommend_condition differs from the level passed to
    /// setItemsList.
    /// </summary>
    private bool _armsPredicate(WCGCardInfo _cardInfo) {
        if (_cardInfo == null || _cardInfo.actorRef == null) {
            return true;
        }
        return _basePredicate(_cardInfo) || !(_cardInfo.actorRef.recommend_condition == _m_iRecommendCondition);
    }
    public void setItemsList(long _raceId, EWCGActorType _actorType, int _armsLev) {
        // Only the race id is compared, so a call with the same race but a different type or level
        // keeps the old list.
        if (_m_lSelectRaceId == _raceId) {
            return;
        }
        _m_lSelectRaceId = _raceId;
        _m_iRecommendCondition = _armsLev;
        _m_eActorType = _actorType;
        _clearAllActor();
        WCGRaceCardInfo raceCard = WCGSingleton<WCGCardInfoMgr>.instance.getRaceCard(_raceId);
        if (raceCard == null) {
            return;
        }
        WCGCardInfo cardInfo = null;
        for (int i = 0; i < raceCard.cardListCount; i++) {
            cardInfo = raceCard.getCardInfoByIdx(i);
            if (cardInfo == null) {
                continue;
            }
            // Heroes are filtered by race and type only. Any other type must also match the
            // recommend condition, e.g. _armsLev 2 keeps only cards with recommend_condition 2.
            if (_m_eActorType == EWCGActorType.HERO && _basePredicate(cardInfo)) {
                continue;
            }
            if (_m_eActorType != EWCGActorType.HERO && _armsPredicate(cardInfo)) {
                continue;
            }
            _m_lActorInfoList.Add(new WCGGGUIWndCommonActorGridItemActorInfo(cardInfo, _m_rcResContainer));
        }
        // Sort uses the default comparison of the actor info type to order the grid before the
        // slot count is set.
        _m_lActorInfoList.Sort();
        _refreshAllItem();
    }
    public void setCacheTeam(WCGBattleTeamInfo _raceTeamInfo) {
        // Ignored unless the cached team is for the race currently listed. Each cached entry that
        // has an actorLvl is passed to onSetCacheActorSelect.
        if (_raceTeamInfo == null || _raceTeamInfo.RaceId != _m_lSelectRaceId) {
            return;
        }
        tempActorInfoList = LANRARIABattleTeamSetting.getCacheTeam(_raceTeamInfo, _m_lActorInfoList);
        WCGGGUIWndCommonActorGridItemActorInfo actorInfo = null;
        for (int i = 0; i < tempActorInfoList.Count; i++) {
            actorInfo = tempActorInfoList[i];
            if (actorInfo == null || actorInfo.actorLvl == null) {
                continue;
            }
            if (onSetCacheActorSelect != null) {
                onSetCacheActorSelect(actorInfo.CardInfo);
            }
        }
    }
    /// <summary>
    /// Finds the entry whose actorRef is the same object. It returns false if the actor is not
    /// listed or has already joined, and true after adding it and redrawing every item.
    /// </summary>
    public bool joinLineupActor(WCGActorRefObj _actorRef) {
        if (_m_lActorInfoList == null || _m_lActorInfoList.Count == 0 || _actorRef == null) {
            return false;
        }
        WCGGGUIWndCommonActorGridItemActorInfo actorInfo = null;
        for (int i = 0; i < _m_lActorInfoList.Count; i++) {
            actorInfo = _m_lActorInfoList[i];
            if (actorInfo == null) {
                continue;
            }
            if (object.ReferenceEquals(actorInfo.actorRef, _actorRef)) {
                if (_m_lJoinLineupActorInfoList.Contains(actorInfo)) {
                    return false;
                }
                _m_lJoinLineupActorInfoList.Add(actorInfo);
                _refreshAllItem();
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Mirrors joinLineupActor: it returns false if the actor is not listed or not joined, and true
    /// after removing it and redrawing.
    /// </summary>
    public bool LeaveLineupActor(WCGActorRefObj _actorRef) {
        if (_m_lActorInfoList == null || _m_lActorInfoList.Count == 0 || _actorRef == null) {
            return false;
        }
        WCGGGUIWndCommonActorGridItemActorInfo actorInfo = null;
        for (int i = 0; i < _m_lActorInfoList.Count; i++) {
            actorInfo = _m_lActorInfoList[i];
            if (actorInfo == null) {
                continue;
            }
            if (object.ReferenceEquals(actorInfo.actorRef, _actorRef)) {
                if (!_m_lJoinLineupActorInfoList.Contains(actorInfo)) {
                    return false;
                }
                _m_lJoinLineupActorInfoList.Remove(actorInfo);
                _refreshAllItem();
                return true;
            }
        }
        return false;
    }
    public bool isJoinLineup(WCGActorRefObj _actorRef) {
        if (_m_lActorInfoList == null || _m_lActorInfoList.Count == 0 || _actorRef == null) {
            return false;
        }
        WCGGGUIWndCommonActorGridItemActorInfo actorInfo = null;
        for (int i = 0; i < _m_lActorInfoList.Count; i++) {
            actorInfo = _m_lActorInfoList[i];
            if (actorInfo == null) {
                continue;
            }
            if (object.ReferenceEquals(actorInfo.actorRef, _actorRef) && _m_lJoinLineupActorInfoList.Contains(actorInfo)) {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Setting the item count lets the base grid call _refreshItemwnd for each slot; a null list
    /// gives zero items.
    /// </summary>
    protected void _refreshAllItem() {
        if (_m_lActorInfoList == null) {
            setItemCount(0);
        } else {
            setItemCount(_m_lActorInfoList.Count);
        }
    }
    /// <summary>
    /// The mask tip is hidden before the null check, so it goes away even before init. The lineup
    /// list is not cleared here, so it can still hold entries that are no longer in the grid.
    /// </summary>
    protected void _clearAllActor() {
        if (null != wnd) {
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goMaskTip, false);
        }
        if (_m_lActorInfoList == null) {
            return;
        }
        _m_rcResContainer.discard();
        WCGGGUIWndCommonActorGridItemActorInfo actorInfo = null;
        for (int i = 0; i < _m_lActorInfoList.Count; i++) {
            actorInfo = _m_lActorInfoList[i];
            if (actorInfo == null) {
                continue;
            }
            actorInfo.discard();
        }
        _m_lActorInfoList.Clear();
    }
    protected void _onClickActor(WCGGGUIWndCommonActorGridItem _actorGridItem) {
        if (_actorGridItem == null || _actorGridItem.actorRef == null) {
            return;
        }
        if (onSetActorSelect != null) {
            // The second argument is true when the actor is not yet in the lineup, so the owner
            // can treat the click as a request to add and the next click as a request to remove.
            onSetActorSelect(_actorGridItem.CardInfo, !isJoinLineup(_actorGridItem.actorRef));
        }
    }
    protected void _LongPressActor(WCGGGUIWndCommonActorGridItem _actorGridItem) {
        if (_actorGridItem == null) {
            return;
        }
        // The team window is hidden while the card info scene is open, and the quit delegate shows
        // it again when that scene closes.
        WCGGGUIWndTeam.instance.hideWnd();
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardInfo>.instance.enterNewState(new WCGGGUIAddSceneCardInfo.CardInfoState(_actorGridItem.CardInfo));
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardInfo>.instance.regQuitDelegate(new System.Action(() => {
            WCGGGUIWndTeam.instance.showWnd();
        } ));
    }
    /// <summary>
    /// Stores the flag, redraws every item so the items outside the lineup pick it up, and shows
    /// the mask tip only while items are disabled.
    /// </summary>
    public void setGridItemDisable(bool _isDisable) {
        _m_bIsDisableItem = _isDisable;
        _refreshAllItem();
        if (null != wnd) {
            GarvaFen.ALUGUICommon.setGameObjEnable(wnd.goMaskTip, _isDisable);
        }
    }
}
