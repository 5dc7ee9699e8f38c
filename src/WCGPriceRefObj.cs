using System;
using GarvaFen;

/// <summary>
/// Row of the "price" table: the chip price of the n-th chip bought in a day (the id is n).
/// </summary>
[Serializable]
public class WCGPriceRefObj : _IALBasicRefObj
{
    public long _refId { get { return id; } }
    public long id;
    public int buy_chip_by_gem;
    public int buy_chip_by_coin;
}
