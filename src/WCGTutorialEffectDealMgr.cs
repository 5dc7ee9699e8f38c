/*
 * Routes each tutorial effect to the dealer registered for its effect type. The instance builds an
 * array sized to the number of values in the effect-type enum and stores one dealer per type at
 * that type's integer value, so each lookup is a direct array read. Callers pass one serialized
 * effect or a list of them. Each effect is unwrapped to its inner info and handed, with the
 * timeline, to the matching dealer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class WCGTutorialEffectDealMgr
{
    /// <summary>
    /// Created when the class is initialized, so the getter's null check creates an instance only
    /// if this field is null.
    /// </summary>
    private static WCGTutorialEffectDealMgr _g_instance = new WCGTutorialEffectDealMgr();
    public static WCGTutorialEffectDealMgr instance
    {
        get
        {
            if (_g_instance == null)
            {
                _g_instance = new WCGTutorialEffectDealMgr();
            }

            return _g_instance;
        }
    }
    //
    private WCGTutorialEffectDealer[] dealerList;
    //
    public WCGTutorialEffectDealMgr()
    {
        // Indexing by (int) effect type assumes the enum's values run from zero to one less than
        // this count. For example, with 60 values, indices 0 to 59 are valid, and any value
        // outside that range would throw on registration or lookup.
        int _typeCount = Enum.GetValues(typeof(EWCGTutorialEffectType)).Length;

        // Types with no registered dealer keep a null slot, which dealTutorialEffect logs as an
        // error.
        dealerList = new WCGTutorialEffectDealer[_typeCount];

        // Each dealer reports its own type, so registration order matters only when two dealers
        // share a type; in that case the later one overwrites the earlier.
        _regDealer(new MoveFocus());

        _regDealer(new MoveFocusImmediately());

        _regDealer(new PlayMusic());

        _regDealer(new SpecialEffect());

        _regDealer(new BeginDragEffect());

        _regDealer(new OnDragEffect());

        _regDealer(new DragDailureEffect());

        _regDealer(new DragSuccessEffect());

        _regDealer(new PutActor());

        _regDealer(new PutHero());

        _regDealer(new PutBuilding());

        _regDealer(new PutActorBuilding());

        _regDealer(new PutHeroBuilding());

        _regDealer(new UseTeamSkill());

        _regDealer(new UseHeroSkill());

        _regDealer(new LockPlayerOperation());

        _regDealer(new UnLockPlayerOperation());

        _regDealer(new MoveFocusToHero());

        _regDealer(new SetTutorialDone());

        _regDealer(new SetTutorialSwitch());

        _regDealer(new TutorialSwitchTeam());

        _regDealer(new EnterPVELevel());

        _regDealer(new UseCard());

        _regDealer(new TutorialTeamAddCard());

        _regDealer(new EnterCustomReady());

        _regDealer(new AddCustomRobot());

        _regDealer(new EnterCustomRoom());

        _regDealer(new PerformOperation());

        _regDealer(new ProduceActor());

        _regDealer(new MoveFocusToOperation());

        _regDealer(new MoveFocusToShareOperation());

        _regDealer(new PerformShareOperation());

        _regDealer(new SetTriggerWithActor());

        _regDealer(new BattleDoneAndEnterPve());
        _regDealer(new BeginDragScreen());
        _regDealer(new ClickArmsUI());
        _regDealer(new ClickBuildingUI());
        _regDealer(new ClickHeroUI());
        _regDealer(new DragScreen());
        _regDealer(new DragScreenEnd());
        _regDealer(new SetScaleCamera());
        _regDealer(new TutorialEffBeginFightEquitable());
        _regDealer(new TutorialEffClientBuyGift());
        _regDealer(new TutorialEffClientCustomBattleRoomSelectDungeonDeal());
        _regDealer(new TutorialEffClientDailyTaskGoToDeal());
        _regDealer(new TutorialEffClientDailyTaskReceiveRewardDeal());
        _regDealer(new TutorialEffClientGetActRewardEffect());
        _regDealer(new TutorialEffClientOpenCardInfoDeal());
        _regDealer(new TutorialEffClientOpenCardSkillTipDeal());
        _regDealer(new TutorialEffClientOpenRestrainAttackDeal());
        _regDealer(new TutorialEffClientOpenSummonBookDeal());
        _regDealer(new TutorialEffClientReceiveSummonBookRewardDeal());
        _regDealer(new TutorialEffClientStartSummonBookDeal());
        _regDealer(new TutorialEffClientSwitchShopTabDeal());
        _regDealer(new TutorialEffClientUseRemoteEffect());
        _regDealer(new TutorialEffConfirmBuyGoods());
        _regDealer(new TutorialEffEnterDungeon());
        _regDealer(new TutorialEffOpenCasualMatchSucceedWnd());
        _regDealer(new TutorialEffOpenEquitableTypeDetail());
        _regDealer(new TutorialEffOpenMatchingWnd());
        _regDealer(new TutorialEffOpenSummonGoodsBuyWnd());
        _regDealer(new TutorialEffOpenTeamMember());
        _regDealer(new TutorialEffReliveHero());
        _regDealer(new chgWndViewShowWithType());
    }
    //
    private void _regDealer(WCGTutorialEffectDealer _dealer)
    {
        if (_dealer == null)
        {
            return;
        }

        dealerList[(int)_dealer.effectType] = _dealer;
    }
    //
    public void dealTutorialEffect(
        WCGTutorialEffectSerializeInfo _effectInfo,
        long _timeline
    )
    {
        WCGTutorialEffectDealer _dealer;

        // A null effect is ignored silently, while a type with no dealer is logged.
        if (_effectInfo == null)
        {
            return;
        }

        // The wrapper's effect_type selects the dealer. The dealer receives only the inner
        // effectInfo and casts it to its own info class.
        _dealer = dealerList[(int)_effectInfo.effect_type];

        if (_dealer == null)
        {
            Debug.LogError("处理器没有注册:" + _effectInfo.effect_type);
            return;
        }

        // Calls the two-argument overload. A dealer that does not override it reaches the base
        // class, which forwards to the three-argument overload with null variables.
        _dealer.DealTutorialEffect(_effectInfo.effectInfo, _timeline);
    }

    /// <summary>
    /// A null list does nothing. Effects run in list order with the same timeline, and each goes
    /// through the single-effect overload, so a null entry or an unregistered type skips only that
    /// entry.
    /// </summary>
    public void dealTutorialEffect(
        List<WCGTutorialEffectSerializeInfo> _effectInfoList,
        long _timeline
    )
    {
        if (_effectInfoList == null)
        {
            return;
        }

        for (int _i = 0; _i < _effectInfoList.Count; ++_i)
        {
            dealTutorialEffect(_effectInfoList[_i], _timeline);
        }
    }
}
