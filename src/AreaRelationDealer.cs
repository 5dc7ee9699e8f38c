/*
 * Passes when the actor stands in a map area whose battle team has the condition's relationship to
 * the actor's own team. Every area returned for the actor's center position is checked, so one
 * matching area among overlapping ones is enough; no areas means false.
 */
using System.Collections.Generic;

public class AreaRelationDealer : SingleCondtionDealer
{
    public override EWCGSingleConditionType conditionType
    {
        get { return EWCGSingleConditionType.AREA_RELATION; }
    }

    public override bool isEnable(WCGActorLogic _actor, _AWCGBasicSingleCondition _condtion,
        WCGEffectVariableInfo _variableInfo, long _timeline)
    {
        WCGConditionSingleAreaRelation condition = _condtion as WCGConditionSingleAreaRelation;
        List<WCGArea> areas = _actor.BelongTeam.BattleMgr.Map.GetArea(_actor.CenterPos);
        for (int i = 0; i < areas.Count; i++)
        {
            if (WCGBattleCommon.IsRelationship(areas[i].battleTeam, _actor.BelongTeam, condition.RelationShip))
            {
                return true;
            }
        }

        return false;
    }
}
