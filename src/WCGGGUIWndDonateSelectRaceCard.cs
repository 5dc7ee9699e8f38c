/*
 * Runs the guild donation card picker: a row of race tabs above a set of card grids. Choosing a
 * tab refills every grid with that race's cards and the currently chosen card id. The chosen card
 * id is the shared state. It is cleared on each show and set or toggled off by
 * ON_GUILD_DONATE_SELECT_CARD messages. It is then pushed to every grid to mark the selection and
 * sent with the donate request on confirm. Outside card updates go to the one grid matching the
 * actor's type or recommend condition. The unlock counter for the selected race is refreshed after
 * tab changes and card updates.
 */
using UnityEngine;
using System.Collections.Generic;

using GarvaFen;

/// <summary>
/// 分系列展示
/// 附带：<see cref="GarvaFen.ALUGUICommon.setGameObjEnable"/>
///  <see cref="GarvaFen.ALUGUICommon.setLabelTxt"/>
///  <see cref="GarvaFen.ALUGUICommon.combineBtnClick"/>
/// </summary>
public class WCGGGUIWndDonateSelectRaceCard : _AWCCGGGUIBasicSubWnd<WCGGGUIMonoDonateSelectRaceCard>
{
    /// <summary> 标签引用列表 </summary>
    private List<WCGGGUIWndCommonRaceTabItem> _m_lRaceTabList = null;
    /// <summary> 卡片网格引用列表 </summary>
    private List<WCGGGUIWndDonateSelectCardGrid> _m_lRaceCardGridList = null;
    /// <summary> 被选中标签 </summary>
    private WCGGGUIWndCommonRaceTabItem _m_wSelectRaceItem = null;
    /// <summary> 选中的卡片 </summary>
    private long _m_lSelectCardId;
    /// <summary> 构造方法 </summary>
    public WCGGGUIWndDonateSelectRaceCard(WCGGGUIMonoDonateSelectRaceCard _wnd)
        : base(_wnd) { }
    /// <summary> 获取选中的种族 </summary>
    public WCGGGUIWndCommonRaceTabItem selectRace {
        get { return _m_wSelectRaceItem; }
    }
    /// <summary> 显示时 切换引导显示（未选择框和已选择框） </summary>
    protected override void _onShowWnd() {
        // Each show starts with no card chosen, so the empty-choice guide is visible and the
        // chosen-card frame is hidden.
        _m_lSelectCardId = 0;
        ALUGUICommon.setGameObjEnable(wnd.unSelectCardShow,_m_lSelectCardId == 0);
        ALUGUICommon.setGameObjEnable(wnd.selectCardShow, _m_lSelectCardId > 0);
    }
    /// <summary> 刷新窗体 </summary>
    public void refreshWnd() {
        if (_m_lRaceTabList == null) return;
        // Clearing the tab selection first gets past the same-item early return in _onClickRace.
        // The first active tab is therefore reselected and the grids refilled even if that tab was
        // already selected.
        _onClickRace(null);
        WCGGGUIWndCommonRaceTabItem temp = null;
        for (int i = 0; i < _m_lRaceTabList.Count; i++) {
            temp = _m_lRaceTabList[i];
            // Inactive tabs are skipped. If none is active, no race stays selected and the grids
            // are not refilled.
            if (temp == null || temp.go.activeSelf == false) continue;
            _onClickRace(temp);
            break;
        }
        // After a show the id is 0, and the empty selection is simply pushed to the grids. With a
        // nonzero stored id, passing that same id takes the toggle branch in _setSelectedCard and
        // clears the choice.
        _setSelectedCard(_m_lSelectCardId);
    }
    /// <summary> 隐藏时 什么都不用做 </summary>
    protected override void _onHideWnd() { }
    /// <summary> 各子窗体重置 </summary>
    protected override void _onReset() {
        if (_m_lRaceTabList != null) {
            WCGGGUIWndCommonRaceTabItem temp = null;
            for (int i = 0; i < _m_lRaceTabList.Count; i++) {
                temp = _m_lRaceTabList[i];
                if (temp == null) continue;
                temp.resetWnd();
            }
        }
        if (_m_lRaceCardGridList != null) {
            WCGGGUIWndDonateSelectCardGrid temp = null;
            for (int i = 0; i < _m_lRaceCardGridList.Count; i++) {
                temp = _m_lRaceCardGridList[i];
                if (temp == null) continue;
                temp.resetWnd();
            }
        }
    }
    /// <summary> 各子窗体销毁 </summary>
    protected override void _onDiscard() {
        // The donate-select listener lives from init to discard rather than from show to hide, so
        // it is removed here.
        WinMsg.UnregisterMsg(WinMsgType.ON_GUILD_DONATE_SELECT_CARD, _onGuildDonateSelcetCard);
        if (_m_lRaceTabList != null) {
            WCGGGUIWndCommonRaceTabItem temp = null;
            for (int i = 0; i < _m_lRaceTabList.Count; i++) {
                temp = _m_lRaceTabList[i];
                if (temp == null) continue;
                temp.discard();
            }
            _m_lRaceTabList.Clear();
        }
        if (_m_lRaceCardGridList != null) {
            WCGGGUIWndDonateSelectCardGrid temp = null;
            for (int i = 0; i < _m_lRaceCardGridList.Count; i++) {
                temp = _m_lRaceCardGridList[i];
                if (temp == null) continue;
                temp.discard();
            }
            _m_lRaceCardGridList.Clear();
        }
    }
    /// <summary> 各子窗体初始化并注册点击事件 </summary>
    protected override void _onWndInitDone() {
        if (null == wnd) return;

        // Registered once per init and paired with the removal in _onDiscard.
        WinMsg.RegisterMsg(WinMsgType.ON_GUILD_DONATE_SELECT_CARD, _onGuildDonateSelcetCard);

        _m_lRaceTabList = new List<WCGGGUIWndCommonRaceTabItem>();
        _m_lRaceCardGridList = new List<WCGGGUIWndDonateSelectCardGrid>();
        if (wnd.monoRaceTabList != null) {
            WCGGGUIWndCommonRaceTabItem temp = null;
            for (int i = 0; i < wnd.monoRaceTabList.Count; i++) {
                temp = new WCGGGUIWndCommonRaceTabItem(wnd.monoRaceTabList[i]);
                _m_lRaceTabList.Add(temp);
                // Tab clicks route to _onClickRace, which handles switching and grid refills.
                temp.clickDelegate += _onClickRace;
            }
        }
        if (wnd.raceCardGridList != null) {
            WCGGUIRaceCardData tempData = null;
            WCGGGUIWndDonateSelectCardGrid temp = null;
            for (int i = 0; i < wnd.raceCardGridList.Count; i++) {
                tempData = wnd.raceCardGridList[i];
                // Null grid data entries are skipped, so the grid list can be shorter than the
                // mono list and the two indices need not line up.
                if (tempData == null) continue;
                // Each grid keeps its actor type and recommend condition, which onCardUpdate uses
                // to route card updates.
                temp = new WCGGGUIWndDonateSelectCardGrid(tempData.monoCardGrid, tempData.actorType, tempData.recommend_condition);
                _m_lRaceCardGridList.Add(temp);
            }
        }

        ALUGUICommon.combineBtnClick(wnd.btnConfirmDonate, _onClickConfirmDonateButton);
    }
    /// <summary> 显示解锁卡片数量和总共可解锁卡片数量 </summary>
    private void _showUnlockCardNum() {
        if (_m_wSelectRaceItem == null) return;
        WCGRaceCardInfo info = WCGSingleton<WCGCardInfoMgr>.instance.getRaceCard(_m_wSelectRaceItem.wnd.raceId);
        // A race with no card info shows 0 of 0 unlocked.
        int unlockCardCount = info != null ? info.unlockCardCount : 0;
        int cardCount = info != null ? info.cardListCount : 0;
        ALUGUICommon.setLabelTxt(wnd.txtUnlockCardNum, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*unlock_card_num", unlockCardCount, cardCount));

    }
    /// <summary> 卡片状态改变回调方法 </summary>
    public void onCardUpdate(WCGActorRefObj _refObj, WCGActorLevel _level) {
        if (_refObj == null) return;
        // Heroes are matched by actor type and other actors by recommend condition. List.Find
        // returns the first matching grid or null; with null, only the unlock count is refreshed.
        WCGGGUIWndDonateSelectCardGrid subWnd = _m_lRaceCardGridList.Find(grid => {
            if (_refObj.actor_type == EWCGActorType.HERO)
                return grid.ActorType == _refObj.actor_type;
            else
                return grid.RecommendCondition == _refObj.recommend_condition;
        });
        if (subWnd != null) subWnd.onCardUpdate(_refObj, _level);
        _showUnlockCardNum();
    }
    /// <summary> 检测种族型Tab </summary>
    public void setSelectRace(long _raceId) {
        WCGGGUIWndCommonRaceTabItem item = null;
        for (int i = 0; i < _m_lRaceTabList.Count; i++) {
            item = _m_lRaceTabList[i];
            if (item == null) continue;
            // If no tab carries the id, the current selection stays as it is.
            if (item.RaceID == _raceId) {
                _onClickRace(item);
                break;
            }
        }
    }
    /// <summary> 种族点击 切换显示 </summary>
    protected void _onClickRace(WCGGGUIWndCommonRaceTabItem _tabItem) {
        // Clicking the selected tab again does nothing. Passing null deselects the current tab
        // without selecting another or refilling the grids.
        if (_m_wSelectRaceItem == _tabItem) return;
        if (_m_wSelectRaceItem != null) _m_wSelectRaceItem.setSelected(false);
        _m_wSelectRaceItem = _tabItem;
        if (_m_wSelectRaceItem != null) {
            _m_wSelectRaceItem.setSelected(true);
            _showUnlockCardNum();
            WCGGGUIWndDonateSelectCardGrid temp = null;
            for (int i = 0; i < _m_lRaceCardGridList.Count; i++) {
                temp = _m_lRaceCardGridList[i];
                if (temp == null) continue;
                // Each grid gets the race id together with the current choice, so the chosen card
                // stays marked across race switches.
                temp.setItemsList(_m_wSelectRaceItem.wnd.raceId, _m_lSelectCardId);
            }
        }
    }
    /// <summary> 选择卡片 </summary>
    private void _setSelectedCard(long _cardId) {
        // Choosing the card that is already chosen clears the choice by recursing with 0; 0 never
        // toggles, so the recursion stops. For example, with 42 chosen, a second 42 sets the id to
        // 0 and shows the empty guide.
        if (_cardId > 0 && _m_lSelectCardId == _cardId) {
            _setSelectedCard(0);
            return;
        }
        _m_lSelectCardId = _cardId;
        ALUGUICommon.setGameObjEnable(wnd.unSelectCardShow, _m_lSelectCardId == 0);
        ALUGUICommon.setGameObjEnable(wnd.selectCardShow, _m_lSelectCardId > 0);
        WCGGGUIWndDonateSelectCardGrid temp = null;
        for (int i = 0; i < _m_lRaceCardGridList.Count; i++) {
            temp = _m_lRaceCardGridList[i];
            if (temp == null) continue;
            // Every grid updates its marks, not only the one holding the card.
            temp.refreshCardSelectState(_m_lSelectCardId);
        }
    }
    /// <summary> 点击确认捐赠 发送请求 </summary>
    private void _onClickConfirmDonateButton(GameObject _go) {
        // Nothing is sent without a chosen card. The UI is rolled back before the donate request
        // is issued.
        if (_m_lSelectCardId == 0) return;
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
        WCGSingleton<WCGGuildMgr>.instance.reqSendGuildDonate(_m_lSelectCardId);
    }
    /// <summary> 捐赠选卡回调方法 </summary>
    private void _onGuildDonateSelcetCard(params object[] _objs) {
        // The first argument must be a boxed long for this unboxing cast to succeed.
        _setSelectedCard((long)_objs[0]);
    }
}
