/*
 * Defines an effect applied at a position, keyed by its id. It holds a visual id, a statistics
 * flag, a condition group and the list of effect entries to apply.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;

[Serializable]
public class WCGPosEffectRefObj : _IALBasicRefObj
{
    public long _refId { get { return id; } }
    public long id;
    public long sfx_id;
    public bool need_statistics;
    public WCGSingleConditionGroupObj condition_info_list;
    public List<WCGPosEffectSerializeInfo> effect_info_list;
}

public class WCGSOPosEffectRefSet : _TALSOBasicRefSet<WCGPosEffectRefObj> {
    public static string assetPath { get { return "refdata/game_refdata"; } }
    public static string objName { get { return "pos_effect"; } }

}
