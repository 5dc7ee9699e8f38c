/*
 * A singleton window on the ADDITION layer that shows a card's skills: the active skill icon and
 * name for hero cards, plus a talent grid. setCardInfo, or refreshCard (which resets on missing
 * data), stores the card, looks up the active skill in the skill reference map and passes the
 * levels to the talent grid. While shown, the window listens for ON_SELECT_VIEW_SKILL_DETAIL.
 * Clicking the active skill sends that message with the card id, level, skill reference and screen
 * position, and the handler opens, closes or swaps the skill detail window through the UI queue
 * manager. openCardSkillTip lets other code start the same path.
 */
using GarvaFen;
using UnityEngine;

/// <summary>
/// 卡牌详情技能界面显示
/// </summary>
public class WCGGGUIWndCardInfoSkill : _AWCGGGUIBasicWnd<WCGGGUIMonoCardInfoSkill>
{
    private WCGGGUIWndCardTalentGrid _m_wTalentSubWnd;
    private WCGGuiWndSprite _m_wActiveSkillIcon;

    private WCGCardInfo _m_ciCardInfo;

    private WCGSkillRefObj _m_srActiveSkillRef;

    private WCGSkillRefObj _m_srSelectSkillRef;

    /// <summary>
    /// The constructor is protected; the static field creates the instance eagerly, and the getter
    /// recreates it only if it is null.
    /// </summary>
    protected WCGGGUIWndCardInfoSkill() : base(EALUIWndLayer.ADDITION){}

    private static WCGGGUIWndCardInfoSkill     _g_instance = new WCGGGUIWndCardInfoSkill();	
    public static WCGGGUIWndCardInfoSkill instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGGGUIWndCardInfoSkill();
            }

            return _g_instance;
        }
    }

    public WCGSkillRefObj activeSkill
    {
        get { return _m_srActiveSkillRef; }
    }

    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoCardInfoSkill.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoCardInfoSkill.objName;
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
        // Registering on show and unregistering on hide limits the detail handler to while this
        // window is visible, so the two calls must stay paired.
        WinMsg.RegisterMsg(WinMsgType.ON_SELECT_VIEW_SKILL_DETAIL, _onViewCardInfoSkillDetail);
    }

    protected override void _onHideWnd()
    {
        WinMsg.UnregisterMsg(WinMsgType.ON_SELECT_VIEW_SKILL_DETAIL, _onViewCardInfoSkillDetail);
    }

    protected override void _onReset()
    {
        // A reset releases the icon texture but keeps the stored card and active skill reference.
        if (null != _m_wActiveSkillIcon)
        {
            _m_wActiveSkillIcon.discardTexture();
        }

        if (_m_wTalentSubWnd != null)
        {
            _m_wTalentSubWnd.resetWnd();
        }
    }

    protected override void _onDiscard()
    {
         if (null != _m_wActiveSkillIcon)
         {
             _m_wActiveSkillIcon.discard();
         }
        _m_wActiveSkillIcon = null;

        if (_m_wTalentSubWnd != null)
        {
            _m_wTalentSubWnd.discard();
        }

        _m_wTalentSubWnd = null;

        _m_ciCardInfo = null;

        _m_srActiveSkillRef = null;
    }


    protected override void _onWndInitDone()
    {
        if (null == wnd)
        {
            return;
        }


        ALUGUICommon.combineBtnClick(wnd.btnActiveSkill, _onClickActiveSkillBtn);

        if (null != wnd.imgActiveSkill)
        {
            _m_wActiveSkillIcon = new WCGGuiWndSprite(wnd.imgActiveSkill);
        }

        if (null != wnd.imgActiveSkill)
        {
            _m_wActiveSkillIcon = new WCGGuiWndSprite(wnd.imgActiveSkill);
        }

        if (null !=wnd.monoTalentGrid)
        {
            // The talent grid is built in CARD_DETAIL mode.
            _m_wTalentSubWnd = new WCGGGUIWndCardTalentGrid(wnd.monoTalentGrid, EWCGGUIActorTalentUIType.CARD_DETAIL);
        }
       
    }

    public void refreshCard(WCGCardInfo _cardInfo)
    {
        // A missing card or actor reference resets the window instead of showing partial data.
        if (_cardInfo == null || _cardInfo.actorRef == null)
        {
            resetWnd();
            return;
        }
        setCardInfo(_cardInfo);
    }

    public void setCardInfo(WCGCardInfo _cardInfo)
    {
        _m_ciCardInfo = _cardInfo;
        if (_m_ciCardInfo == null)
        {
            return;
        }
        _showActiveSkillIcon();
        if (_m_wTalentSubWnd != null)
        {
            _m_wTalentSubWnd.showWnd();
            // The grid is shown before it is filled, and gets both the actor level data and the
            // card level.
            _m_wTalentSubWnd.setItemsList(_cardInfo.actorLevel, _cardInfo.cardLevel);
        }
    }

    private void _showActiveSkillIcon()
    {
        // Without actor level data the active skill area is left exactly as the previous card set
        // it.
        if (_m_ciCardInfo == null || _m_ciCardInfo.actorLevel == null)
        {
            return;
        }
        // Only HERO actors show the active skill area; every other actor type hides it.
        if (_m_ciCardInfo.actorRef.actor_type == EWCGActorType.HERO)
        {
            ALUGUICommon.setGameObjEnable(wnd.activeSkill,true);
            
            // The skill id comes from the actor level data. If the map has no entry, the next line
            // hides the area that was just enabled.
            _m_srActiveSkillRef = WCGSingleton<WCGRefCoreMgr>.instance.skillMap.getRef(_m_ciCardInfo.actorLevel.activeSkillId);
            ALUGUICommon.setGameObjEnable(wnd.activeSkill, null != _m_srActiveSkillRef);
            if (_m_srActiveSkillRef != null && _m_wActiveSkillIcon != null)
            {
                _m_wActiveSkillIcon.showWnd();

                _m_wActiveSkillIcon.setTexture(_m_srActiveSkillRef.icon);

                ALUGUICommon.setLabelTxt(wnd.txtActiveSkill,
                                         WCGSingleton<WCGTextTranslate>.instance.getLanguage(_m_srActiveSkillRef.name));
            }
        }
        else
        {
            ALUGUICommon.setGameObjEnable(wnd.activeSkill, false);
        }
    }

    #region 事件
    private void _onClickCloseBtn(GameObject _go)
    {
        WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
    }

    private void _onClickActiveSkillBtn(GameObject _go)
    {
        // Does nothing until both a card and an active skill reference are set.
        if (_m_ciCardInfo == null || _m_srActiveSkillRef == null)
        {
            return;
        }
        // The button's world position is converted to screen space with the full canvas camera, so
        // the detail window can be placed near the button.
        Vector2 screenPos = RectTransformUtility.WorldToScreenPoint(WCGSingleton<WCGGame>.instance.mainCamera.fullCanvas.worldCamera, wnd.btnActiveSkill.transform.position);
        WinMsg.SendMsg(WinMsgType.ON_SELECT_VIEW_SKILL_DETAIL, _m_ciCardInfo.cardId, _m_ciCardInfo.cardLevel, _m_srActiveSkillRef, screenPos);
    }

    /// <summary>
    /// 从外部打开卡牌技能详情
    /// </summary>
    public void openCardSkillTip(long _cardId, long _skillRefId)
    {
        // Ignored unless the id matches the card currently shown.
        if (_m_ciCardInfo == null || _m_ciCardInfo.cardId != _cardId)
        {
            return;
        }
        if (_m_srActiveSkillRef != null && _m_srActiveSkillRef.id == _skillRefId)
        {
            // When the requested skill is the active skill, this takes the same path as a button
            // click. It passes null because the click handler never reads its argument.
            _onClickActiveSkillBtn(null);
            return;
        }
        if (_m_wTalentSubWnd == null)
        {
            return;
        }
        // Any other skill id is left to the talent grid to find.
        _m_wTalentSubWnd.openCardSkillTip(_skillRefId);
    }

    /// <summary>
    /// The payload order must match the SendMsg call: card id as long, level as int, skill
    /// reference, then screen position. A different type in any slot makes its cast throw.
    /// </summary>
    private void _onViewCardInfoSkillDetail(params object[] _objs)
    {
        long cardId = (long)_objs[0];
        int cardLevel = (int)_objs[1];
        WCGSkillRefObj skillRef = (WCGSkillRefObj)_objs[2];
        Vector2 screenPos = (Vector2)_objs[3];

        // Selecting the same skill again acts as a toggle. An open detail is rolled back and the
        // selection cleared; otherwise the detail is queued again.
        if (object.ReferenceEquals(_m_srSelectSkillRef, skillRef))
        {
            if (WCGGGUIWndCardSkillDetail.instance.isShow)
            {
                WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
                _m_srSelectSkillRef = null;
            }
            else
            {
                WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueCardSkillDetailNode(cardId, cardLevel, skillRef, screenPos));
                _m_srSelectSkillRef = skillRef;
            }
        }
        else
        {
            // A different skill first closes any open detail, then queues a node for the new one
            // and records it as selected.
            if (WCGGGUIWndCardSkillDetail.instance.isShow)
            {
                WCGSingleton<WCGGUIQueueMgr>.instance.DoUIRollBackByEsc();
            }
            WCGSingleton<WCGGUIQueueMgr>.instance.AddNode(new WCGGUIWndQueueCardSkillDetailNode(cardId, cardLevel, skillRef, screenPos));
            _m_srSelectSkillRef = skillRef;
        }
    }
    #endregion
}
