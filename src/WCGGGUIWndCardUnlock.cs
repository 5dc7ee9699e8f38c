/*
 * Singleton window in the addition layer that announces a newly unlocked card. refreshWnd looks up
 * the actor by card id, writes a translated title with the card's translated name, shows the card
 * at level 1 and shows a card-coin reward item only when a positive amount was added. The close
 * button quits the card-unlock addition scene, and the sub-windows built in _onWndInitDone are
 * reset or discarded along with the window.
 */
using UnityEngine;
using GarvaFen;

// 卡牌解锁窗口
public class WCGGGUIWndCardUnlock : _ATALBasicUIWnd<WCGGGUIMonoCardUnlock>
{
    /// <summary>
    /// Created when the class is first used; the instance getter recreates it if the field is ever
    /// null.
    /// </summary>
    private static WCGGGUIWndCardUnlock _g_instance = new WCGGGUIWndCardUnlock();

    #region field
    // 卡牌信息
    private WCGGGUIWndBodyActorItem _m_wCardWnd;
    // 奖励
    private WCGGGUIWndCommonItem _m_wRewardItem;
    #endregion

    #region construc
    /// <summary>
    /// The constructor is protected, so the window is reached through instance; the base is given
    /// the addition layer.
    /// </summary>
    protected WCGGGUIWndCardUnlock()
        : base(EALUIWndLayer.ADDITION)
    {

    }
    #endregion

    #region porperty

    public static WCGGGUIWndCardUnlock instance
    {
        get
        {
            if (_g_instance == null)
                _g_instance = new WCGGGUIWndCardUnlock();
            return _g_instance;
        }
    }

    protected override string _monoAssetPath
    {
        get
        {
            return WCGGGUIMonoCardUnlock.assetPath;
        }
    }

    protected override string _monoObjName
    {
        get
        {
            return WCGGGUIMonoCardUnlock.objName;
        }
    }

    protected override ALResourceCore _resourceCore
    {
        get
        {
            return WCGGameResCore.instance;
        }
    }

    #endregion

    #region method
    protected override void _onShowWnd() 
    {

    }

    protected override void _onHideWnd() 
    {

    }

    protected override void _onReset() 
    {
        if (_m_wCardWnd != null)
            _m_wCardWnd.resetWnd();

        if (_m_wRewardItem != null)
            _m_wRewardItem.resetWnd();
    }

    protected override void _onDiscard() 
    {
        if (_m_wCardWnd != null)
            _m_wCardWnd.discard();
        _m_wCardWnd = null;

        if (_m_wRewardItem != null)
            _m_wRewardItem.discard();
        _m_wRewardItem = null;
    }

    protected override void _onWndInitDone() 
    {
        // 如果对象是空的
        if (null == wnd) return;

        // Each sub-window is built only when its mono reference exists, so every later use checks
        // for null first.
        if (wnd.card != null)
            _m_wCardWnd = new WCGGGUIWndBodyActorItem(wnd.card);

        if (wnd.monoRecycleReward != null)
            _m_wRewardItem = new WCGGGUIWndCommonItem(wnd.monoRecycleReward);

        // 绑定按钮
        ALUGUICommon.combineBtnClick(wnd.btnClose, _OnClickCloseBtn);
    }

    // ==================================================
    // custom functions.
    // ==================================================
    public void refreshWnd(long _cardId, int _addCardCoinNum) 
    {
        WCGActorRefObj actorRef = WCGRefCoreMgr.instance.actorMap.getRef(_cardId);
        // An unknown card id leaves the window's title, card and reward as they were.
        if (actorRef == null) return;

        ALUGUICommon.setLabelTxt(wnd.txtTitle, 
                WCGTextTranslate.instance.getLanguage("#*unlock_card", WCGTextTranslate.instance.getLanguage(actorRef.name)));

        // The card is always shown at level 1, whatever level the player's card has.
        if (_m_wCardWnd != null)
            _m_wCardWnd.setActorRef(actorRef, 1);

        if (_m_wRewardItem != null)
        {
            // A coin amount of zero or less hides the reward item instead of showing an empty
            // reward.
            if (_addCardCoinNum > 0)
            {
                _m_wRewardItem.showWnd();
                _m_wRewardItem.setItem(new ItemData(WCGRefCoreMgr.instance.getUniformRef(EWCGItemType.CURRENCY, 
                                            EWCGCurrency.CARD_COIN), _addCardCoinNum), false);
            }
            else 
            {
                _m_wRewardItem.hideWnd();
            }
        }
    }

    #endregion

    #region collback
    private void _OnClickCloseBtn(GameObject _go) 
    {
        // Closing goes through the addition scene rather than hiding this window directly.
        _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCardUnlock>.instance.quitScene();
    }
    #endregion
}
