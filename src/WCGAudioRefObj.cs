/*
 * Describes one playable audio entry, keyed by its id: its resource index, length, pool cache
 * limits and fade-in and fade-out settings.
 */
using System;
using GarvaFen;
using UnityEngine;


[Serializable]
public partial class WCGAudioRefObj : _IALBasicRefObj
{
    public long _refId { get { return id; } }

    public long id;
    public WCGGAudioIndex resIndex;

    public long duration;
    public int min_cache_count;
    public int max_cache_count;
    public float fade_in_time;
    public float fade_out_time;
    public float fade_in_tar_value;
}

public class WCGSOAudioRefSet : _TALSOBasicRefSet<WCGAudioRefObj>
{
    public static string assetPath { get { return "refdata/game_refdata"; } }
    public static string objName { get { return "audio"; } }
}
