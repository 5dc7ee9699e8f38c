/// <summary>
/// Answers one of several special state checks chosen by SpecialConditionType, reading immunity
/// counters from BuffMgr, the current state machine state, the AI taunt target, or hero and card
/// production records. EnableValue sets the polarity throughout: zero asks that the state be absent
/// and nonzero that it be present, and within each kind the two branches return exact opposites. An
/// unrecognised type fails regardless of EnableValue.
/// </summary>
public class SingleConditionSpecialDealer : SingleCondtionDealer
{
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.SPECIAL; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition,
        WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGConditionSpecial special = _condition as WCGConditionSpecial;
        // The GOD state needs all four immunity counters positive: control, physical, magic and
        // chaos.
        if (special.SpecialConditionType == EWCGSpecialConditionType.GOD)
        {
            if (special.EnableValue == 0)
            {
                // This is the negation of the nonzero branch, so one counter at zero or below is
                // enough to count as not being in this state.
                return _actor.BuffMgr.controlImmunityCount <= 0 || _actor.BuffMgr.physicImmunityCount <= 0 ||
                       _actor.BuffMgr.magicImmunityCount <= 0 || _actor.BuffMgr.immunityChaosCount <= 0;
            }
            else
            {
                return _actor.BuffMgr.controlImmunityCount > 0 && _actor.BuffMgr.physicImmunityCount > 0 &&
                       _actor.BuffMgr.magicImmunityCount > 0 && _actor.BuffMgr.immunityChaosCount > 0;
            }
        }
        else if (special.SpecialConditionType == EWCGSpecialConditionType.BKB)
        {
            // Only the magic immunity counter matters here, and a count above zero means the state
            // is active.
            if (special.EnableValue == 0)
            {
                return _actor.BuffMgr.magicImmunityCount <= 0;
            }
            else
            {
                return _actor.BuffMgr.magicImmunityCount > 0;
            }
        }
        else if (special.SpecialConditionType == EWCGSpecialConditionType.PHYS_IMM)
        {
            if (special.EnableValue == 0)
            {
                return _actor.BuffMgr.physicImmunityCount <= 0;
            }
            else
            {
                return _actor.BuffMgr.physicImmunityCount > 0;
            }
        }
        else if (special.SpecialConditionType == EWCGSpecialConditionType.CONTROL)
        {
            if (special.EnableValue == 0)
            {
                // Being controlled means being in the CONTROL state or having a taunt target, so
                // not being controlled requires neither.
                return _actor.StateMechine._m_sCurState.State != EWCGActorState.CONTROL &&
                       _actor.AI.tauntTarget == null;
            }
            else
            {
                return _actor.StateMechine._m_sCurState.State == EWCGActorState.CONTROL ||
                       _actor.AI.tauntTarget != null;
            }
        }
        else if (special.SpecialConditionType == EWCGSpecialConditionType.CAN_RECY)
        {
            // Heroes are looked up in the team's hero manager by ActorRef.id, and other actors in
            // the card manager by ActorLevel.id.
            if (_actor.ActorRef.actor_type == EWCGActorType.HERO)
            {
                WCGActorHeroMgr.WCGActorHeroInfo heroInfo =
                    _actor.BelongTeam.heroMgr.getActorHeroInfo(_actor.ActorRef.id);
                if (heroInfo == null)
                {
                    // A missing hero record counts the same as a record with a null condition.
                    return special.EnableValue == 0;
                }
                else
                {
                    if (special.EnableValue == 0)
                    {
                        return heroInfo.condition == null;
                    }
                    else
                    {
                        return heroInfo.condition != null;
                    }
                }
            }
            else
            {
                WCGActorCardMgr.CardProduce cardProduce =
                    _actor.BelongTeam.CardMgr.GetProduce(_actor.ActorLevel.id);
                if (cardProduce == null)
                {
                    // A missing card production record counts the same as a record with a null
                    // ConditionActor.
                    return special.EnableValue == 0;
                }
                else
                {
                    if (special.EnableValue == 0)
                    {
                        return cardProduce.ConditionActor == null;
                    }
                    else
                    {
                        return cardProduce.ConditionActor != null;
                    }
                }
            }
        }
        return false;
    }
}
