/*
 * Serializable casual match row keyed by id, holding team and per-team player counts, card
 * selection settings, special cards and a matching reward ref id.
 */
using System;
using System.Collections.Generic;
using GarvaFen;
using UnityEngine;
[Serializable]
public class WCGCasualRef : _IALBasicRefObj
{
    public long id;
    public int team_count;
    public int player_count_per_team;
    public bool is_equitable;
    public EWCGCardSelector card_select_type;
    public int card_pool_id;
    public List<long> special_cards;
    public long matching_reward_ref_id;
    public long _refId
    {
        get
        {
            return this.id;
        }
    }
}
