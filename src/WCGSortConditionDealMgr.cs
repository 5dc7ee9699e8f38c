/*
 * Holds one comparer per sort condition in an array indexed by enum value and hands out a
 * Comparison for sorting actors. GetComparison also stores the reference position in the shared
 * static, so a comparison handed out earlier measures distance from the latest position once
 * another is requested.
 */
using System;

public class WCGSortConditionDealMgr : WCGSingleton<WCGSortConditionDealMgr>
{
    private SortConditionDealer[] dealerList;
// 寻敌策略敌人筛选条件
    public WCGSortConditionDealMgr()
    {
        // The array is sized to the enum's member count, so indexing by the int value relies on
        // values running from zero without gaps; a larger value would throw
        // IndexOutOfRangeException.
        dealerList =
            new SortConditionDealer[Enum.GetValues(typeof(EWCGSortCondition)).Length];

        RegDealer(new DisNearDealer());
        RegDealer(new DisFarDealer());
        RegDealer(new MaxHPDealer());
        RegDealer(new MinHPDealer());
        RegDealer(new MaxSPDealer());
        RegDealer(new MinSPDealer());
        RegDealer(new MaxMaxHPDealer());
        RegDealer(new MinMaxHPDealer());
        RegDealer(new MaxMaxSPDealer());
        RegDealer(new MinMaxSPDealer());
        RegDealer(new MaxHPPerDealer());
        RegDealer(new MinHPPerDealer());
        RegDealer(new MaxSPPerDealer());
        RegDealer(new MinSPPerDealer());
        RegDealer(new MaxArmorDealer());
        RegDealer(new MinArmorDealer());
        RegDealer(new MaxMagicArmorDealer());
        RegDealer(new MinMagicArmorDealer());
        RegDealer(new MaxPopulationDealer());
        RegDealer(new MinPopulationDealer());
    }

    private void RegDealer(SortConditionDealer _dealer)
    {
        if (_dealer == null)
            return;
        // A later dealer reporting the same sortCondition replaces the earlier one.
        dealerList[(int) _dealer.sortCondition] = _dealer;
    }

    public Comparison<WCGActorLogic> GetComparison(EWCGSortCondition _sort, DLMapPos _pos)
    {
        var dealer = dealerList[(int) _sort];
        SortConditionDealer._g_vComparePos = _pos;
        if (dealer == null)
        {
            // An unregistered condition falls back to whichever dealer sits at index 1.
            return dealerList[1].Compare;
        }

        return dealer.Compare;
    }
}
