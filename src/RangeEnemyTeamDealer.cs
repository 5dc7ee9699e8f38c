/*
 * Collects the distinct teams of living, selectable actors within range that have relation
 * WCG_C_RELATION_ENEMY_FRIEND to the actor. It then checks whether any two of those teams share
 * relationship code 8. EnableValue sets the polarity: nonzero passes when such a pair exists, and
 * zero passes when none does. Range and position come from the actor itself, not an owner.
 */
using System;
using System.Collections.Generic;

public class RangeEnemyTeamDealer : SingleCondtionDealer
{
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.RNG_FT; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condition,
        WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        LANRARIAConditionRangeFighting heroTeam = _condition as LANRARIAConditionRangeFighting;
        List<WCGBattleTeam> teams = new List<WCGBattleTeam>();
        int range = (heroTeam.Range + DLCommon.toInt(_actor.GetProperty(EWCGPropertyType.LOCK_RANGE))) / 100;
        var actors = _actor.BelongTeam.BattleMgr.areaMgr.popActorList(_actor.CenterPos, range);
        try
        {
            int length = actors.Count;
            int sqrRange = range * range;
            var pos = _actor.CenterPos;
            WCGActorLogic temp = null;
            for (int i = 0; i < length; i++)
            {
                temp = actors[i];
                if (temp.CannotSelect())
                    continue;
                // Skipping actors of a team already collected keeps each team in the list once, so
                // several fighters from one team never form a pair.
                if (teams.Contains(temp.BelongTeam))
                {
                    continue;
                }

                if (temp.IsDeath() == false &&
                    WCGBattleCommon.IsRelationship(_actor, temp, WCGResCommon.WCG_C_RELATION_ENEMY_FRIEND) == true &&
                    WCGBattleCommon.IsInSqrRange(pos, temp.CenterPos, range, sqrRange) == true)
                {
                    teams.Add(temp.BelongTeam);
                }
            }
        }
        finally
        {
            _actor.BelongTeam.BattleMgr.pushBackActorList(actors);
            actors = null;
        }

        // With fewer than two teams no pair can exist, so the no-pair answer is returned.
        if (teams.Count < 2)
        {
            return heroTeam.EnableValue == 0;
        }

        for (int i = 0; i < teams.Count; i++)
        {
            for (int j = i + 1; j < teams.Count; j++)
            {
                // Each unordered pair is tested once because j starts after i, and the first
                // matching pair decides the result.
                if (WCGBattleCommon.IsRelationship(teams[i], teams[j], 8))
                {
                    return heroTeam.EnableValue != 0;
                }
            }
        }

        return heroTeam.EnableValue == 0;
    }
}
