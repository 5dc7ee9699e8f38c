/*
 * Weighted goods entry in a shop store, keyed by the digits of id and goods_id joined together;
 * for example, id 7 and goods 45 give 745.
 */
using UnityEngine;
using System;
      
[System.Serializable]
public class WCGShopStoreRefObj : GarvaFen._IALBasicRefObj
{
    public long                                id;
    public long                                goods_id;
    public int                                goods_weights;
    
    public long    _refId
    {
        get { return long.Parse(this.id + "" + this.goods_id); }
    }
};
