/// <summary>
/// max_sp_dealer.
/// </summary>
public class MaxMaxSPDealer : SortConditionDealer
{
    #region 父类方法

    /// <summary>
    /// Identifies the sort condition this comparer answers for; each dealer in this file returns a
    /// different member of EWCGSortCondition.
    /// </summary>
    public override EWCGSortCondition sortCondition
    {
        get
        {
            return EWCGSortCondition.MAX_M_SP;
        }
    }

    /// <summary>
    /// The arguments go to _CompareTo as (_a2, _a1), the reverse of MinMaxSPDealer, so an ascending
    /// sort with this comparer puts actors in the opposite MaxSP order to one with MinMaxSPDealer.
    /// </summary>
    public override int Compare(WCGActorLogic _a1, WCGActorLogic _a2)
    {
        return _CompareTo(_a2.valueMgr.MaxSP, _a1.valueMgr.MaxSP);
    }

    #endregion
}

public class MinMaxSPDealer:SortConditionDealer
{
    public override EWCGSortCondition sortCondition
    {
        get
        {
            return EWCGSortCondition.MIN_M_SP;
        }
    }

    public override int Compare(WCGActorLogic _a1, WCGActorLogic _a2)
    {
        // The arguments are in natural order (_a1, _a2); only this order separates the Min dealer
        // from its Max twin.
        return _CompareTo(_a1.valueMgr.MaxSP, _a2.valueMgr.MaxSP);
    }
}
/// <summary>
/// max_hp_per_dealer.
/// </summary>
public class MaxHPPerDealer : SortConditionDealer
{
    #region SortConditionDealer

    public override EWCGSortCondition sortCondition
    {
        get
        {
            return EWCGSortCondition.MAX_HP_PER;
        }
    }

    public override int Compare(WCGActorLogic _a1, WCGActorLogic _a2)
    {
        // Percentages go through _CompareLowTo rather than the _CompareTo used by the MaxSP pair;
        // the arguments are again swapped (_a2 first) to get the Max ordering.
        return _CompareLowTo(_a2.valueMgr.HpPer, _a1.valueMgr.HpPer);
    }
    #endregion
}
public class MinHPPerDealer : SortConditionDealer
{
    #region 实现父类方法

    public override EWCGSortCondition sortCondition
    {
        get
        {
            return EWCGSortCondition.MIN_HP_PER;
        }
    }

    public override int Compare(WCGActorLogic _a1, WCGActorLogic _a2)
    {
        return _CompareLowTo(_a1.valueMgr.HpPer, _a2.valueMgr.HpPer);
    }
    #endregion
}
public class MaxSPPerDealer : SortConditionDealer
{
    #region SortConditionDealer

    public override EWCGSortCondition sortCondition
    {
        get
        {
            return EWCGSortCondition.MAX_SP_PER;
        }
    }

    public override int Compare(WCGActorLogic _a1, WCGActorLogic _a2)
    {
        // Same pattern as MaxHPPerDealer but on SpPer: the swapped arguments give the Max
        // ordering.
        return _CompareLowTo(_a2.valueMgr.SpPer, _a1.valueMgr.SpPer);
    }

    #endregion
}

public class MinSPPerDealer:SortConditionDealer
{
    #region SortConditionDealer

    public override EWCGSortCondition sortCondition
    {
        get
        {
            return EWCGSortCondition.MIN_SP_PER;
        }
    }

    public override int Compare(WCGActorLogic _a1, WCGActorLogic _a2)
    {
        return _CompareLowTo(_a1.valueMgr.SpPer, _a2.valueMgr.SpPer);
    }

    #endregion
}
/// <summary>
/// max_armor_dealer.
/// </summary>
public class MaxArmorDealer : SortConditionDealer
{
    #region 父类方法

    public override EWCGSortCondition sortCondition
    {
        get
        {
            return EWCGSortCondition.MAX_ARMOR;
        }
    }

    public override int Compare(WCGActorLogic _a1, WCGActorLogic _a2)
    {
        // Armour is read straight from the actor rather than from valueMgr, and is compared with
        // _CompareLowTo with the arguments swapped.
        return _CompareLowTo(_a2.armor, _a1.armor);
    }
    #endregion
}
public class MinArmorDealer:SortConditionDealer
{
    #region 父类方法

    public override EWCGSortCondition sortCondition
    {
        get
        {
            return EWCGSortCondition.MIN_ARMOR;
        }
    }

    public override int Compare(WCGActorLogic _a1, WCGActorLogic _a2)
    {
        return _CompareLowTo(_a1.armor, _a2.armor);
    }

    #endregion
}
/// <summary>
/// max_magic_armor_dealer.
/// </summary>
public class MaxMagicArmorDealer : SortConditionDealer
{
    #region 实现父类方法

    public override EWCGSortCondition sortCondition
    {
        get
        {
            return EWCGSortCondition.MAX_MAGIC_ARMOR;
        }
    }

    public override int Compare(WCGActorLogic _a1, WCGActorLogic _a2)
    {
        // Magic armour is read from the actor itself; the swapped arguments give the Max ordering.
        return _CompareLowTo(_a2.magic_armor, _a1.magic_armor);
    }

    #endregion
}

public class MinMagicArmorDealer:SortConditionDealer
{
    #region 实现父类方法

    public override EWCGSortCondition sortCondition
    {
        get
        {
            return EWCGSortCondition.MIN_MAGIC_ARMOR;
        }
    }

    public override int Compare(WCGActorLogic _a1, WCGActorLogic _a2)
    {
        // Natural argument order, the mirror image of MaxMagicArmorDealer.
        return _CompareLowTo(_a1.magic_armor, _a2.magic_armor);
    }

    #endregion
}
