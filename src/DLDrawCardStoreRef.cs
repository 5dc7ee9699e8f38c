/*
 * Serializable draw card store config row, keyed by id, holding lists of store item ids, min/max
 * amount ranges and integer weights.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
[Serializable]
public class WCGDrawCardStoreItemNumInfoObj
{
    public int min;
    public int max;
}
[Serializable]
public class WCGDrawCardStoreRefObj : _IALBasicRefObj
{
    public long id;
    public List<long> store_item_list;
    public List<WCGDrawCardStoreItemNumInfoObj> store_amount_list;
    public List<int> store_weight_list;
    public long _refId
    {
        get
        {
            return this.id;
        }
    }
}
