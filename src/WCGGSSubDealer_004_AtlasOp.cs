/*
 * Turns server replies about card upgrades into client feedback. Each class binds to one reply
 * message type through WCGSubDealer and overrides _dealProtocolByLog to handle it. In the four
 * reply handlers, a nonzero error code ends the handling early; three of them show a translated
 * failure tip, and the upgrade check only logs. On success a translated tip appears and related
 * windows or scenes may close. The unlock and chip-to-coin handlers take their messages and do
 * nothing with them.
 */
using ALBasicProtocolPack;
// 卡牌图鉴
public class WCGGSSubDealer_004_006_RetUpgradeCardLevel : WCGSubDealer<ZALSALIO.p004_AtlasOp.ZALSALIO_004_006_RetUpgradeCardLevel>
{
    public WCGGSSubDealer_004_006_RetUpgradeCardLevel()
    { }

    /// <summary>
    /// On failure only the tip appears and the upgrade windows stay open. On success the
    /// upgradable-card list window and the detail scene are each closed only if currently shown or
    /// entered, so it does not matter which of the two the request came from.
    /// </summary>
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p004_AtlasOp.ZALSALIO_004_006_RetUpgradeCardLevel _msg)
    {
        // Zero is the only success value; any other code, negative ones included, takes the
        // failure path.
        if (_msg.getErrCode() != 0)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*up_grade_card_level_defail"));
            return;
        }
        else
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*start_card_up"));
            if (WCGGGUIWndCanUpCardList.instance.isShow)
            {
                WCGGGUIWndCanUpCardList.instance.hideWnd();
            }
            if (_ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCanUpCardDetail>.instance.isEntered)
            {
                _ATWCGBasicAdditionUIScene<WCGGGUIAddSceneCanUpCardDetail>.instance.quitScene();
            }
        }
    }
}

public class WCGGSSubDealer_004_007_RetBuyCardUpQueue : WCGSubDealer<ZALSALIO.p004_AtlasOp.ZALSALIO_004_007_RetBuyCardUpQueue>
{
    public WCGGSSubDealer_004_007_RetBuyCardUpQueue()
    { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p004_AtlasOp.ZALSALIO_004_007_RetBuyCardUpQueue _msg)
    {
        if (_msg.getErrCode() != 0)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*buy_card_up_queue_defail"));
            return;
        }
        else
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*buy_card_up_queue_success"));
            // A new queue slot is added to the queue window only after a success reply, after the
            // tip is shown.
            WCGGGUIWndCardUpQueue.instance.addNewQueue();
        }
    }
}

public class WCGGSSubDealer_004_008_RetReduceCardUpNeedTime : WCGSubDealer<ZALSALIO.p004_AtlasOp.ZALSALIO_004_008_RetReduceCardUpNeedTime>
{
    public WCGGSSubDealer_004_008_RetReduceCardUpNeedTime()
    { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p004_AtlasOp.ZALSALIO_004_008_RetReduceCardUpNeedTime _msg)
    {
        if (_msg.getErrCode() != 0)
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*reduce_card_up_need_time_defail"));
            return;
        }
        else
        {
            WCGGGUIWndCenterTips.instance.showTextInfo(WCGSingleton<WCGTextTranslate>.instance.getLanguage("#*reduce_card_up_need_time_success"));
            // The speed-up window is hidden only when showing, so a reply that arrives after the
            // user closed it does not act on a hidden window.
            if (WCGGGUIWndCanUpCardSpeedUp.instance.isShow)
            {
                WCGGGUIWndCanUpCardSpeedUp.instance.hideWnd();
            }
        }
    }
}

public class WCGGSSubDealer_004_009_RetCheckCardsCanUpgrade : WCGSubDealer<ZALSALIO.p004_AtlasOp.ZALSALIO_004_009_RetCheckCardsCanUpgrade>
{
    public WCGGSSubDealer_004_009_RetCheckCardsCanUpgrade()
    { }

    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p004_AtlasOp.ZALSALIO_004_009_RetCheckCardsCanUpgrade _msg)
    {
        if (_msg.getErrCode() != 0)
        {
            // Failure here is only written to the Unity error log, with the numeric code appended,
            // and no tip is shown. A success reply has no effect in this handler.
            UnityEngine.Debug.LogError("卡牌升级失败 error code :" + _msg.getErrCode());
            return;
        }
    }
}

public class WCGGSSubDealer_004_020_OnCardUnlocked : WCGSubDealer<ZALSALIO.p004_AtlasOp.ZALSALIO_004_020_OnCardUnlocked>
{
    public WCGGSSubDealer_004_020_OnCardUnlocked()
    { }

    /// <summary>
    /// The body is empty, so an unlock notice is taken off the stream with no client-side effect.
    /// </summary>
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p004_AtlasOp.ZALSALIO_004_020_OnCardUnlocked _msg)
    {
    }
}

public class WCGGSSubDealer_004_021_CardChipToCoin : WCGSubDealer<ZALSALIO.p004_AtlasOp.ZALSALIO_004_021_OnCardChipToCoin>
{
    public WCGGSSubDealer_004_021_CardChipToCoin()
    { }

    /// <summary>
    /// Also empty: the chip-to-coin notice is received and dropped.
    /// </summary>
    protected override void _dealProtocolByLog(ALBasicProtocolPack._IALProtocolDealer _dealer, ZALSALIO.p004_AtlasOp.ZALSALIO_004_021_OnCardChipToCoin _msg)
    {
    }
}
