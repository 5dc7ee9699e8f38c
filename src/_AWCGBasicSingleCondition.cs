/*
 * Base type for single-unit conditions. readCondition maps each EWCGSingleConditionType to the
 * static reader of one concrete class and returns what that reader builds. The check is a linear
 * chain in which every listed branch returns at once, so the first matching type wins. A type with
 * no branch gets null without any message, so a new condition kind needs both an enum member and a
 * branch here.
 */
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
    /// The info string is passed through unchanged. Splitting and validation happen inside each
    /// reader.
    /// </summary>
    public static _AWCGBasicSingleCondition readCondition(EWCGSingleConditionType _conditionType, string _infoStr)
    {
        // AI_V_RNG is tested in its own if ahead of the chain. Because that branch returns, the
        // separate placement does not change the result.
        if (_conditionType == EWCGSingleConditionType.AI_V_RNG)
        {
            return WCGConditionAIValueRange.read(_infoStr);
        }

        // The range family comes first: RANGE, then the RNG_ forms with S or D and with or without
        // NUM, each going to its own LANRARIA reader class.
        if ( _conditionType == EWCGSingleConditionType.RANGE )
        {
            return LANRARIAConditionRange.read(_infoStr);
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
            return LANRARIAConditionRangeConditionS.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.RNG_NUM_S_COND)
        {
            return LANRARIAConditionRangeNumberS.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.RNG_D_COND)
        {
            return LANRARIAConditionRangeCondition.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.RNG_NUM_D_COND )
        {
            return LANRARIAConditionRangeNumber.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.RALL)
        {
            return LANRARIAConditionRangeAll.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.RALL_S_COND)
        {
            return LANRARIAConditionRangeAllConditionS.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.RALL_NUM_S_COND)
        {
            return LANRARIAConditionRangeAllNumberS.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.RALL_D_COND)
        {
            return LANRARIAConditionRangeAllCondition.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.RALL_NUM_D_COND)
        {
            return LANRARIAConditionRangeAllNumber.read(_infoStr);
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
            return LANRARIAConditionProRange.readCond( _infoStr );
        }
        else if (_conditionType == EWCGSingleConditionType.BUF_STK)
        {
            return WCGConditionBuffStack.readCond( _infoStr );
        }
        else if (_conditionType == EWCGSingleConditionType.BUF_T_STK)
        {
            return LANRARIAConditionBuffTypeStack.readCond(_infoStr);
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
            return LANRARIAConditionRaceID.readCond( _infoStr );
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
            return LANRARIAConditionCityLevel.readCond(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.MOVE_TYPE)
        {
            return LANRARIAConditionMoveType.readCond( _infoStr );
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
            return LANRARIAConditionPreBuildingCondition.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.SELF_CNT)
        {
            return WCGConditionSelfCount.readCond( _infoStr );
        }
        else if (_conditionType == EWCGSingleConditionType.RNG_FT)
        {
            return LANRARIAConditionRangeFighting.readCond( _infoStr );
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
            return LANRARIAConditionOwnerCond.readCond(_infoStr);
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
            return LANRARIAConditionRange_Owner.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.RNG_S_O_COND)
        {
            return LANRARIAConditionRangeConditionSOwner.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.RNG_NUM_S_O_COND)
        {
            return LANRARIAConditionRangeNumberSOwner.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.RNG_D_O_COND)
        {
            return LANRARIAConditionRangeDualConditionOwner.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.RNG_NUM_D_O_COND)
        {
            return LANRARIAConditionRangeDualNumberOwner.read(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.S_RNG)
        {
            return WCGConditionSRng.readCond(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.DNG_SPE_TAG)
        {
            return WCGConditionDungeonSpeicalType.readCond(_infoStr);
        }
        else if (_conditionType == EWCGSingleConditionType.BUF_SPE_TAG)
        {
            return WCGConditionBuffSpecialType.readCond(_infoStr);
        }

        return null;
    }
}
