using UnityEngine;

public abstract class _AWCGBasicSingleCondition
{
    public abstract EWCGSingleConditionType conditionType
    {
        get;
    }

    protected _AWCGBasicSingleCondition()
    {
    }
    
    /// <summary>
    /// Dispatch for single-target conditions. Any type not listed returns null. The parser classes
    /// decide how the info text is read and what they return on bad input.
    /// </summary>
    public static _AWCGBasicSingleCondition readCondition(EWCGSingleConditionType _conditionType, string _infoStr)
    {
        // AI_V_RNG is checked first and on its own. Its position does not matter, because each
        // type matches at most one branch.
        if (_conditionType == EWCGSingleConditionType.AI_V_RNG)
        {
            return WCGConditionAIValueRange.read(_infoStr);
        }

        if ( _conditionType == EWCGSingleConditionType.RANGE )
        {
            return WCGConditionRange.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.SK_OK)
        {
            return WCGConditionSkillCD.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.SK_IDX_OK)
        {
            return WCGConditionSkillIndexCD.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.RNG_S_COND)
        {
            return WCGConditionRangeConditionS.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.RNG_NUM_S_COND)
        {
            return WCGConditionRangeNumberS.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.RNG_D_COND)
        {
            return WCGConditionRangeCondition.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.RNG_NUM_D_COND )
        {
            return WCGConditionSkillIndexCD.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.RALL)
        {
            return WCGConditionRangeAll.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.RALL_S_COND)
        {
            return WCGConditionRangeAllConditionS.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.RALL_NUM_S_COND)
        {
            return WCGConditionRangeAllNumberS.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.RALL_D_COND)
        {
            return WCGConditionRangeAllCondition.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.RALL_NUM_D_COND)
        {
            return WCGConditionRangeAllNumber.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.V_RNG)
        {
            return WCGConditionValueRange.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.V_RNG_S)
        {
            return WCGConditionSingleValueRangeSenior.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.P_RNG)
        {
            return WCGConditionProRange.readCond( _infoStr );
        }
        else if (_conditionType == EWCGSingleConditionType.BUF_STK)
        {
            return WCGConditionBuffStack.readCond( _infoStr );
        }
        else if (_conditionType == EWCGSingleConditionType.BUF_T_STK)
        {
            return WCGConditionBuffTypeStack.readCond(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.SPECIAL)
        {
            return WCGConditionSpecial.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.SPE_TAG_T)
        {
            return WCGConditionSpecialTag_T.readCond( _infoStr );
        }
        else if (_conditionType == EWCGSingleConditionType.SPE_TAG_F)
        {
            return WCGConditionSpecialTag_F.readCond( _infoStr );
        }
        else if (_conditionType == EWCGSingleConditionType.RACE_ID)
        {
            return WCGConditionRaceID.readCond( _infoStr );
        }
        else if (_conditionType == EWCGSingleConditionType.ACT_TYPE)
        {
            return WCGConditionActorType.readCond(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.ACT_ID )
        {
            return WCGConditionActorId.readCond(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.CITY_LV )
        {
            return WCGConditionCityLevel.readCond(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.MOVE_TYPE)
        {
            return WCGConditionMoveType.readCond( _infoStr );
        }
        else if (_conditionType == EWCGSingleConditionType.TEAM_P_R)
        {
            return WCGConditionTeamProRange.readCond(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.TEAM_V_R)
        {
            return WCGConditionTeamValueRange.readCond(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.PRE_BUILD_CND)
        {
            return WCGConditionPreBuildingCondition.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.SELF_CNT)
        {
            return WCGConditionSelfCount.readCond( _infoStr );
        }
        else if (_conditionType == EWCGSingleConditionType.RNG_FT)
        {
            return WCGConditionRangeFighting.readCond( _infoStr );
        }
        else if (_conditionType == EWCGSingleConditionType.UNIT_TYP_T)
        {
            return WCGConditionUnitTyp_T.readCond(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.UNIT_TYP_F)
        {
            return WCGConditionUnitTyp_F.readCond(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.BUF_MAX)
        {
            return WCGConditionBuffMax.readCond(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.BUF_T_MAX)
        {
            return WCGConditionBuffTypeMax.readCond(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.AREA_RELATION)
        {
            return WCGConditionSingleAreaRelation.readCond(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.ARMOR_TYPE)
        {
            return WCGConditionSingleArmorType.readCond(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.S_COMP)
        {
            return WCGConditionSeniorCompare.readCond(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.TEAM_COND)
        {
            return WCGConditionTeamCond.readCond(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.SPE_TEAM_COND)
        {
            return WCGConditionSpeTeamCond.readCond(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.OWNER_S_COND)
        {
            return WCGConditionOwnerCond.readCond(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.ACT_SID)
        {
            return WCGConditionActorSid.readCond(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.ACTOR_OPERATION_FEASIBILITY)
        {
            return WCGConditionActorOperationFeasibility.readCond(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.RANGE_O)
        {
            return WCGConditionRange_Owner.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.RNG_S_O_COND)
        {
            return WCGConditionRangeConditionSOwner.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.RNG_NUM_S_O_COND)
        {
            return WCGConditionRangeNumberSOwner.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.RNG_D_O_COND)
        {
            return WCGConditionRangeDualConditionOwner.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.RNG_NUM_D_O_COND)
        {
            return WCGConditionRangeDualNumberOwner.read(_infoStr);
        }

        return null;
    }
}
