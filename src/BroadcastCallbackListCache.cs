/*
 * Pools lists of broadcast callbacks through the base cache controller: new items are fresh empty
 * lists, and both reset and discard clear an item, so a reused list holds no stale callbacks.
 */
using UnityEngine;
using System.Collections.Generic;

/**
 * 服务器推送消息callback列表
 */
public class BroadcastCallbackListCache : GarvaFen._AALUnsafeCacheController<List<BroadcastCallBack>, List<BroadcastCallBack>>
{
    public BroadcastCallbackListCache() : base(1, 20)
    {
        // The template list is handed to init, but _createItem ignores it and builds a new list
        // each time.
        init(new List<BroadcastCallBack>());
    }

    protected override List<BroadcastCallBack> _createItem(List<BroadcastCallBack> _template)
    {
        return new List<BroadcastCallBack>();
    }

    protected override string _warningTxt
    {
        get 
        {
            return "BroadcastCallbackListCache";
        }
    }

    protected override void _discardItem(List<BroadcastCallBack> _item)
    {
        _item.Clear();
    }

    protected override void _onInit(List<BroadcastCallBack> _template)
    {
    }

    protected override void _resetItem(List<BroadcastCallBack> _item)
    {
        _item.Clear();
    }
}
