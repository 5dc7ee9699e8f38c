/*
 * Tutorial condition that holds when the current weekday matches the configured day-of-week value,
 * as judged by WCGCommon.IsDayOfWeek. The weekday is taken from the server time tag, not the
 * device clock.
 */
using System;
using GarvaFen;

public class TutorialAssignDayOfWeekDealer: _AWCGBasicTutorialConditionDealer
{
    public override EWCGTutorialConditionType conditionType { get { return EWCGTutorialConditionType.ASSIGN_DAY_OF_WEEK; } }

    public override bool isEnable(_AWCGBasicTutorialCondition _condition, WCGPlayerVariableVarInfo _varVariableInfo)
    {
        WCGTutorialConditionAssignDayOfWeek condition = _condition as WCGTutorialConditionAssignDayOfWeek;
        return (WCGCommon.IsDayOfWeek(ALCommon.getDateTimeByTimeTag(WCGFpsAndPingMgr.instance.serverTimeTag).DayOfWeek, condition.dayOfWeekValue));
    }
}
