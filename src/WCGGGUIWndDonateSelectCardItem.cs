/*
 * Displays one card in a donation card grid. It binds to card info looked up by actor id, shows
 * the card's level, and switches the enabled and grayed objects to match the card's state. States
 * that use them also get chip or card-up progress bars. A state is shown by hiding the object set
 * of the state in _m_eCurItemState and then showing the new one, so that field has to name what is
 * on screen. While shown, the item listens for card state change messages and rebinds when a
 * message carries its card id. Clicks on the select button go to clickDelegate with this item as
 * the argument.
 */
using System;
using UnityEngine;

using GarvaFen;

/// <summary>
/// 卡片选择展示
/// 附带：<see cref="GarvaFen.ALUGUICommon.setGameObjEnable"/>
///  <see cref="GarvaFen.ALUGUICommon.setLabelTxt"/>
///  <see cref="GarvaFen.ALUGUICommon.setSliderScale"/>
/// </summary>
public class WCGGGUIWndDonateSelectCardItem : _AWCGGGUIBasicGridItemWnd<WCGGGUIMonoCardAtlasItem>
{
    /// <summary> 卡片数据引用 </summary>
    private WCGCardInfo _m_dCardInfo;
    /// <summary> 当前卡片状态 </summary>
    private EWCGCradItemState _m_eCurItemState;
    /// <summary> 点击回调方法 </summary>
    private Action<WCGGGUIWndDonateSelectCardItem> _m_dClickDelegate = null;
    /// <summary> 角色界面表现 </summary>
    private WCGGGUIWndBaseActorItem _m_wActorWnd = null;
    /// <summary> 连接唯一卡UI显示 </summary>
    private WCGGGUIWndCommonBattleResItem tempResUIItem;
    /// <summary> 构造方法 </summary>
    public WCGGGUIWndDonateSelectCardItem(WCGGGUIMonoCardAtlasItem _wnd)
        : base(_wnd) {
    }

    /// <summary> ID引用 </summary>
    public long actorID {
        // Reads through the card info bound by _setActorRef, so a successful bind must come first;
        // until then the field is null.
        get { return _m_dCardInfo.cardId; }
    }
    /// <summary> 卡片碎片等级引用 </summary>
    public WCGActorLevel actorLvlRef {
        get { return _m_dCardInfo.actorLevel; }
    }
    /// <summary> 外部点击回调方法 </summary>
    public Action<WCGGGUIWndDonateSelectCardItem> clickDelegate {
        get { return _m_dClickDelegate; }
        set { _m_dClickDelegate = value; }
    }
    /// <summary> 显示时 检测状态改变 </summary>
    protected override void _onShowWnd() {
        // Paired with the removal in _onHideWnd, so hidden items do not react to card state change
        // messages.
        WinMsg.RegisterMsg(WinMsgType.CARD_ATLAS_STATE_CHANGE, _onCardStateChg);
    }
    /// <summary> 隐藏时 取消检测状态改变 </summary>
    protected override void _onHideWnd() {
        WinMsg.UnregisterMsg(WinMsgType.CARD_ATLAS_STATE_CHANGE, _onCardStateChg);
    }
    /// <summary> 重置各UI状态 </summary>
    protected override void _onReset() {
        if (_m_wActorWnd != null) _m_wActorWnd.resetWnd();
    }
    /// <summary> 销毁各界面引用 </summary>
    protected override void _onDiscard() {
        if (_m_wActorWnd != null) _m_wActorWnd.discard();
        _m_wActorWnd = null;
        // Dropping the delegate stops a discarded item from calling back into its owner.
        _m_dClickDelegate = null;
    }
    /// <summary> 初始化后 拿到角色表现对象 初始化按钮方法 关联状态类型 刷新状态显示 </summary>
    protected override void _onWndInitDone() {
        if (null == wnd) return;
        if (null != wnd.monoBaseActor)
            _m_wActorWnd = new WCGGGUIWndBaseActorItem(wnd.monoBaseActor);

        ALUGUICommon.combineBtnClick(wnd.btnSelect, _onClickSelectButton);

        // Starting at NONE gives the first _changeStateShow a known state to hide. Because NONE is
        // hidden and then shown, its objects end up visible.
        _m_eCurItemState = EWCGCradItemState.NONE;
        _changeStateShow(_m_eCurItemState);
    }
    /// <summary> 设定角色信息引用 </summary>
    public void setActorRef(WCGActorRefObj _actorRef, WCGActorLevel _actorLvlRef) {
        _setActorRef(_actorRef, _actorLvlRef);
    }
    /// <summary> 设定角色信息引用 </summary>
    protected void _setActorRef(WCGActorRefObj _actorRef, WCGActorLevel _actorLvlRef) {
        // If either reference is missing, the item is cleared through resetWnd instead of showing
        // partial data.
        if (_actorRef == null || _actorLvlRef == null) {
            resetWnd();
            return;
        }
        if (_m_wActorWnd != null) _m_wActorWnd.setActorRef(_actorRef, _actorLvlRef);

        _m_dCardInfo = WCGSingleton<WCGCardInfoMgr>.instance.getCardInfo(_actorRef.id);
        // With no card info for the actor id, the actor display is already updated, but the level
        // label and state objects keep their previous content.
        if (_m_dCardInfo == null) return;

        ALUGUICommon.setLabelTxt(wnd.cardLevelText, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*Level", _m_dCardInfo.cardLevel));

        cardStateRefresh(_m_dCardInfo.CardState);
    }
    /// <summary> 卡片状态刷新 </summary>
    public void cardStateRefresh(EWCGCradItemState _state) {
        _changeStateShow(_state);

        // Chip states fill the chip bar with collected chips over the chips needed to combine. For
        // example, chipNum 3 and chipCombineNum 10 give a slider of 0.3 and the text 3/10.
        // Multiplying by 1f makes the division floating point; integer division would give 0.
        if (_state == EWCGCradItemState.CHIP_CAN_COMPOSITE || _state == EWCGCradItemState.CHIP_CAN_NOT_COMPOSITE) {
            if (_m_dCardInfo == null) return;
            /// 剩余可使用数量
            ALUGUICommon.setLabelTxt(wnd.txtLeftUseTimes, _m_dCardInfo.canUseNum);
            ///// 进度条
            ALUGUICommon.setSliderScale(wnd.sldChipProgress, _m_dCardInfo.chipNum * 1f / _m_dCardInfo.chipCombineNum);
            ALUGUICommon.setLabelTxt(wnd.txtChipProgress, string.Format("{0}/{1}", _m_dCardInfo.chipNum, _m_dCardInfo.chipCombineNum));
        }
        else if (_state == EWCGCradItemState.WHOLE_CARD_RES_NOT_ENOUGH || _state == EWCGCradItemState.WHOLE_CARD_CHIP_NOT_ENOUGH || _state == EWCGCradItemState.WHOLE_CARD_NOT_CARD_UP || _state == EWCGCradItemState.WHOLE_CARD_ALL_NOT_ENOUGH) {
            // Whole-card states measure chips against the next card-up requirement, so they need
            // both the card info and its cardUpRef. If either is missing, the state objects are
            // switched but the bars keep their old values.
            if (_m_dCardInfo == null || _m_dCardInfo.cardUpRef == null) return;
            ///// 进度条
            ALUGUICommon.setSliderScale(wnd.sldCardProgress, _m_dCardInfo.chipNum * 1f / _m_dCardInfo.cardUpRef.chip_num);
            ALUGUICommon.setLabelTxt(wnd.txtCardProgress, string.Format("{0}/{1}", _m_dCardInfo.chipNum, _m_dCardInfo.cardUpRef.chip_num));
        }
        else if (_state == EWCGCradItemState.FULL_LEVEL) {
            // At full level there is no next requirement, so the card bar is set full and the text
            // pairs the chip count with the translated max-level label.
            ALUGUICommon.setSliderScale(wnd.sldCardProgress, 1);
            ALUGUICommon.setLabelTxt(wnd.txtCardProgress, string.Format("{0}/{1}", _m_dCardInfo.chipNum, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*card_up_max"))); // 已满级
        }
    }
    /// <summary> 设定选择状态显示 </summary>
    public void setSelected(bool _isOn) {
        ALUGUICommon.setGameObjEnable(wnd.selectMark, _isOn);
    }
    /// <summary> 当前以及下一个状态的显示 </summary>
    private void _changeStateShow(EWCGCradItemState _state) {
        if (null == wnd) return;
        // The old state's set is hidden before the new one is shown, so an object listed in both
        // sets ends up as the new state leaves it.
        WCGGGUIMonoCardInfoItemStateInfo curInfo = wnd.getCardItemStateInfo(_m_eCurItemState);
        WCGGGUIMonoCardInfoItemStateInfo nextInfo = wnd.getCardItemStateInfo(_state);
        _hideStateInfo(curInfo);
        _showStateInfo(nextInfo);
        // The state is recorded last so the next call hides exactly what this call showed.
        _m_eCurItemState = _state;
    }
    /// <summary> 按引用对扽显示 </summary>
    protected void _showStateInfo(WCGGGUIMonoCardInfoItemStateInfo _stateInfo) {
        if (_stateInfo == null) return;
        // A state with no info object leaves everything unchanged; otherwise its objects are
        // enabled and its images grayed.
        for (int i = 0; i < _stateInfo.enableGo.Count; i++) ALUGUICommon.setGameObjEnable(_stateInfo.enableGo[i]);
        for (int i = 0; i < _stateInfo.grayList.Count; i++) WCGGameCommonInfo.grayImage(_stateInfo.grayList[i]);
    }
    /// <summary> 按引用对信息隐藏 </summary>
    protected void _hideStateInfo(WCGGGUIMonoCardInfoItemStateInfo _stateInfo) {
        if (_stateInfo == null) return;
        // Reverses _showStateInfo: the same objects are disabled and the same images ungrayed.
        for (int i = 0; i < _stateInfo.enableGo.Count; i++) ALUGUICommon.setGameObjDisable(_stateInfo.enableGo[i]);
        for (int i = 0; i < _stateInfo.grayList.Count; i++) WCGGameCommonInfo.disgrayImage(_stateInfo.grayList[i]);
    }
    /// <summary> 点击选择按钮 </summary>
    private void _onClickSelectButton(GameObject _go) {
        if (_m_dClickDelegate != null) { _m_dClickDelegate.Invoke(this); }
    }
    /// <summary> 卡片状态改变回调方法 </summary>
    private void _onCardStateChg(params object[] objs) {
        WCGCardInfo curInfo = (WCGCardInfo)objs[0];
        // Null payloads, items with no bound card, and messages for other card ids are ignored.
        // The cast requires the first argument to be a WCGCardInfo.
        if (null == curInfo || _m_dCardInfo == null || _m_dCardInfo.cardId != curInfo.cardId) return;
        // The incoming object replaces the stored reference, so actorID, actorLvlRef and later
        // refreshes read the updated data.
        _m_dCardInfo = curInfo;
        ALUGUICommon.setLabelTxt(wnd.cardLevelText, WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*Level", _m_dCardInfo.cardLevel));
        cardStateRefresh(_m_dCardInfo.CardState);
    }
}
