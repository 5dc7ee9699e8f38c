/*
 * Serializable draw card config. Each WCGDrawCardRefObj, keyed by id, holds texts, a list of store
 * groups with integer weights, one fixed item, and preview item ids with min/max preview counts.
 * Each store group is a list of store id and count pairs.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
[Serializable]
public class WCGPreviewItemNum
{
    public int min;
    public int max;
}
[Serializable]
public class WCGDrawCardFixedItemInfoObj
{
    public long id;
    public int num;
}
[Serializable]
public class WCGDrawCardStoreNumInfoObj
{
    public long id;
    public int num;
}
[Serializable]
public class WCGDrawCardInfoObj
{
    public List<WCGDrawCardStoreNumInfoObj> drawCardInfoList;
}
[Serializable]
public class WCGDrawCardRefObj : _IALBasicRefObj
{
    public long id;
    public string name;
    public string desc;
    public string desc_ad;
    public List<WCGDrawCardInfoObj> random_store_list;
    public List<int> random_weight_list;
    public WCGDrawCardFixedItemInfoObj fixed_item;
    public List<long> preview_item_uniformId_list;
    public List<WCGPreviewItemNum> preview_item_num_list;
    public long _refId
    {
        get
        {
            return this.id;
        }
    }
}
