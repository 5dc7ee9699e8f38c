/*
 * Singleton window on the addition layer that shows a card's active skill and its talent skills in
 * the first-unlock view. refreshCard or setCardInfo stores the card, shows the active skill icon
 * for hero cards, and fills the talent grid from the actor and card levels. Clicking the active
 * skill sends ON_SELECT_VIEW_SKILL_DETAIL with the card id, card level, skill and screen position.
 * While the window is shown, it handles that same message by adding or closing a skill detail node
 * in the UI queue. openCardSkillTip lets other code open a tip for a skill by id, routing it to
 * the active skill or to the talent grid.
 */
using GarvaFen;
using UnityEngine;
using UnityEngine.UI;

//==============================
/*Class: WCGGGUIWndCardFirstUnlockSkillInfo  

 * Desc: 首次解锁界面里面的解锁技能详细信息
 * */
//==============================
public class WCGGGUIWndCardFirstUnlockSkillInfo : _AWCGGGUIBasicWnd<WCGGGUIMonoCardFirstUnlockSkillInfo>
{
    /// <summary>
    /// The instance is created eagerly; the instance getter only rebuilds it if this field has been
    /// set to null.
    /// </summary>
    private static WCGGGUIWndCardFirstUnlockSkillInfo _g_instance = new WCGGGUIWndCardFirstUnlockSkillInfo();

    private WCGGGUIWndCardTalentGrid _m_wTalentSubWnd;                      // 天赋技能组
    private WCGGuiWndSprite _m_wActiveSkillIcon;                           // 主动技能
    private WCGCardInfo _m_ciCardInfo;                                      // 当前展示的卡片信息
    private WCGSkillRefObj _m_srActiveSkillRef;                             // 卡片主动技能
    /// <summary>
    /// The skill whose detail node was last opened from this window; it lets a second click on the
    /// same skill close the detail.
    /// </summary>
    private WCGSkillRefObj _m_srSelectSkillRef;                             // 当前选择的技能信息

    /// <summary>
    /// The constructor is protected so other code goes through instance.
    /// </summary>
    protected WCGGGUIWndCardFirstUnlockSkillInfo() : base(GarvaFen.EALUIWndLayer.ADDITION) {

    }
    // ================================
    #region func-get/set

    public static WCGGGUIWndCardFirstUnlockSkillInfo instance {
        get {
            if(_g_instance == null) {
                _g_instance = new WCGGGUIWndCardFirstUnlockSkillInfo();
            }
            return _g_instance;
        }
    }

    /// <summary>
    /// Null until _showActiveSkillIcon finds a hero's active skill, and cleared again on discard.
    /// </summary>
    public WCGSkillRefObj activeSkill {
        get {
            return _m_srActiveSkillRef;
        }
    }

    #endregion

    #region func-override

    protected override string _monoAssetPath {
        get {
            return WCGGGUIMonoCardFirstUnlockSkillInfo.assetPath;
        }
    }
    protected override string _monoObjName {
        get {
            return WCGGGUIMonoCardFirstUnlockSkillInfo.objName;
        }
    }
    protected override GarvaFen.ALResourceCore _resourceCore {
        get {
            return WCGGameResCore.instance;
        }
    }
    protected override void _onShowWnd() {
        // The handler is only registered while shown, so skill detail requests sent while this
        // window is hidden are not handled here.
        WinMsg.RegisterMsg(WinMsgType.ON_SELECT_VIEW_SKILL_DETAIL, _onViewCardInfoSkillDetail);
    }
    protected override void _onHideWnd() {
        WinMsg.UnregisterMsg(WinMsgType.ON_SELECT_VIEW_SKILL_DETAIL, _onViewCardInfoSkillDetail);
    }
    /// <summary>
    /// Reset drops the icon texture and the talent grid contents but keeps the sub windows for
    /// reuse; _onDiscard destroys them.
    /// </summary>
    protected override void _onReset() {
        if(_m_wActiveSkillIcon != null) {
            _m_wActiveSkillIcon.discardTexture();
        }
        if(_m_wTalentSubWnd != null) {
            _m_wTalentSubWnd.resetWnd();
        }
    }
    protected override void _onDiscard() {
        if(_m_wActiveSkillIcon != null) {
            _m_wActiveSkillIcon.discard();
        }
        _m_wActiveSkillIcon = null;

        if(_m_wTalentSubWnd != null) {
            _m_wTalentSubWnd.discard();
        }
        _m_wTalentSubWnd = null;

        _m_ciCardInfo = null;
        _m_srActiveSkillRef = null;
    }
    protected override void _onWndInitDone() {
        if(null == wnd) {
            return;
        }

        // 技能静态Icon指定
        ALUGUICommon.combineBtnClick(wnd.btnActiveSkill, _onClickActiveSkillBtn);

        if(null != wnd.imgActiveSkill) {
            _m_wActiveSkillIcon = new WCGGuiWndSprite(wnd.imgActiveSkill);
        }

        if(null != wnd.imgActiveSkill) {
            _m_wActiveSkillIcon = new WCGGuiWndSprite(wnd.imgActiveSkill);
        }

        // 天赋技能组静态指定
        if(null != wnd.monoTalentGrid) {
            // CARD_DETAIL selects the talent grid's card detail mode.
            _m_wTalentSubWnd = new WCGGGUIWndCardTalentGrid(wnd.monoTalentGrid, EWCGGUIActorTalentUIType.CARD_DETAIL);
        }
    }
    #endregion

    #region func
    public void refreshCard(WCGCardInfo _cardInfo) {
        // Cards without actorRef are rejected here because _showActiveSkillIcon reads
        // actorRef.actor_type; setCardInfo itself only rejects a null card.
        if(_cardInfo == null || _cardInfo.actorRef == null) {
            resetWnd();
            return;
        }
        setCardInfo(_cardInfo);
    }

    public void setCardInfo(WCGCardInfo _cardInfo) {
        _m_ciCardInfo = _cardInfo;
        if(_m_ciCardInfo == null)
            return;
        _showActiveSkillIcon();
        if(_m_wTalentSubWnd != null) {
            // The talent grid is shown before its items are filled.
            _m_wTalentSubWnd.showWnd();
            _m_wTalentSubWnd.setItemsList(_cardInfo.actorLevel, _cardInfo.cardLevel);
        }
    }

    /// <summary>
    /// 展示卡片的主动技能
    /// </summary>
    private void _showActiveSkillIcon() {
        if(null == wnd || _m_ciCardInfo == null || _m_ciCardInfo.actorLevel == null) {
            return;
        }
        // Only hero actors show an active skill; every other actor type hides the active skill
        // area.
        if(_m_ciCardInfo.actorRef.actor_type == EWCGActorType.HERO) {
            ALUGUICommon.setGameObjEnable(wnd.activeSkill, true);
            _m_srActiveSkillRef = WCGSingleton<WCGRefCoreMgr>.instance.skillMap.getRef(_m_ciCardInfo.actorLevel.activeSkillId);
            // The area is enabled first and then disabled again if the skill id has no entry in
            // the skill map, so a missing skill hides it.
            ALUGUICommon.setGameObjEnable(wnd.activeSkill, null != _m_srActiveSkillRef);
            if(_m_srActiveSkillRef != null && _m_wActiveSkillIcon != null) {
                _m_wActiveSkillIcon.showWnd();
                _m_wActiveSkillIcon.setTexture(_m_srActiveSkillRef.icon);
                ALUGUICommon.setLabelTxt(wnd.txtActiveSkill, WCGSingleton<WCGTextTranslate>.instance.getLanguage(_m_srActiveSkillRef.name));
            }
        } else {
            ALUGUICommon.setGameObjEnable(wnd.activeSkill, false);
        }

    }

    #endregion
    #region func-delegate
    private void _onClickCloseBtn(GameObject _go) {
        WCGSingleton<WCGGUIQueueMgr>.instance.forceCloseLastNodeByType(typeof(WCGGUIWndQueueCardUnlockSkillDetailNode));
    }
    private void _onClickActiveSkillBtn(GameObject _go) {
        // 主动技能看不了无所谓了。。。
        if(_m_ciCardInfo == null || _m_srActiveSkillRef == null) {
            return;
        }
        // The button's world position is turned into a screen point with the full canvas camera;
        // the detail node receives it as the place to open.
        Vector2 worldPos = RectTransformUtility.WorldToScreenPoint(WCGSingleton<WCGGame>.instance.mainCamera.fullCanvas.worldCamera, wnd.btnActiveSkill.transform.position);
        // The argument order and types here must match the casts in _onViewCardInfoSkillDetail:
        // long card id, int card level, skill object, then Vector2.
        WinMsg.SendMsg(WinMsgType.ON_SELECT_VIEW_SKILL_DETAIL, _m_ciCardInfo.cardId, _m_ciCardInfo.cardLevel, _m_srActiveSkillRef, worldPos);
    }
    /// <summary>
    /// Requests for any card other than the one shown are ignored.
    /// </summary>
    public void openCardSkillTip(long _cardId, long _skillRefId) {
        if(_m_ciCardInfo == null || _m_ciCardInfo.cardId != _cardId) {
            return;
        }

        // 可能是主动技能, 出现的页面只有一个个人, 不会是组合技能啊
        if(_m_srActiveSkillRef != null && _m_srActiveSkillRef.id == _skillRefId) {
            // Passing null is fine because the click handler ignores its GameObject argument.
            _onClickActiveSkillBtn(null);
            return;
        }

        // 来进行处理
        if(null == _m_wTalentSubWnd) {
            return;
        }
        // Any skill id that is not the active skill is handed to the talent grid to resolve.
        _m_wTalentSubWnd.openCardSkillTip(_skillRefId);
    }

    /// <summary>
    /// 启动技能详情窗口的开启指令
    /// </summary>
    /// <param name="_objs"></param>
    private void _onViewCardInfoSkillDetail(params object[] _objs) {
        // Each cast needs the exact boxed type, so senders must pass a long id and an int level or
        // the cast throws.
        long _cardId = (long)_objs[0];
        int _cardLevel = (int)_objs[1];
        WCGSkillRefObj _skillRef = (WCGSkillRefObj)_objs[2];
        Vector2 worldPos = (Vector2)_objs[3];
        // Clicking the same skill twice while its detail is open closes the detail and clears the
        // selection. A different skill first closes any open detail, then queues a new one: for
        // example, clicking skill A and then skill B leaves only B's detail open.
        if(object.ReferenceEquals(_m_srSelectSkillRef, _skillRef) && WCGGGUIWndCardFirstUnlockSkillDetail.instance.isShow) {
            WCGSingleton<WCGGUIQueueMgr>.instance.forceCloseLastNodeByType(typeof(WCGGUIWndQueueCardUnlockSkillDetailNode));
            _m_srSelectSkillRef = null;
        } else {
            if(WCGGGUIWndCardFirstUnlockSkillDetail.instance.isShow) {
                WCGSingleton<WCGGUIQueueMgr>.instance.forceCloseLastNodeByType(typeof(WCGGUIWndQueueCardUnlockSkillDetailNode));
            }
            WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueCardUnlockSkillDetailNode(_cardId, _cardLevel, _skillRef, worldPos));
            _m_srSelectSkillRef = _skillRef;
        }
    }
    #endregion
}
