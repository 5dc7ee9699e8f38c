/*
 * Serializable battle honor row holding display flags, art, a description, a team limit condition,
 * a top score and a score formula, keyed by the integer value of honor_type.
 */
using System;
using GarvaFen;
using UnityEngine;
[Serializable]
public class WCGBattleHonorRefObj : _IALBasicRefObj
{
    public EWCGBattleSettlementHonor honor_type;
    public bool show_or_not;
    public WCGGSpriteIndex honor_sprite;
    public WCGGTextureIndex honor_texture;
    public string desc;
    public WCGTeamConditionGroupObj limit_condition;
    public int top_score;
    public WCGTeamVariableGroupObj score_formula;
    public long _refId
    {
        get
        {
            return (long)((int)this.honor_type);
        }
    }
}
