/*
 * Describes one visual effect, keyed by its id. It holds duration, resource index, linked audio
 * ids, pool cache limits, play position, and flags for rotation, following, linking and scale. It
 * also has a vertical offset for 2D display.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;


[Serializable]
public class WCGSfxRefObj : _IALBasicRefObj
{
    public long _refId { get { return id; } }
    public long id;
    public long duration;
    public bool use_forward_rotation;
    public WCGGSfxIndex sfx_index;
	public List<long> audio_id;
    
    /// <summary>
    /// The settings below control where the effect plays and how it tracks its owner and source.
    /// </summary>
    public EWCGPlayPos play_pos;
    public int min_cache_count;
    public int max_cache_count;
    public bool follow_actor_rotate;
    public bool break_actor_pos;
    public bool connect_src;
    public EWCGModelType sfx_type;
    public float sfx_2d_delta_y;
    public bool is_relation_sfx_scale;
}

public class WCGSOSfxRefSet : _TALSOBasicRefSet<WCGSfxRefObj> {
    public static string assetPath { get { return "refdata/game_refdata"; } }
    public static string objName { get { return "sfx"; } }

}
