/*
 * Tutorial condition that covers assorted one-off checks, picked by SpecialType: daily first-win
 * state, story progress, summon stones, activity presence, guild sign-in, daily tasks and
 * equitable arena state. Each branch queries one manager singleton and returns its answer.
 */
using UnityEngine;

public class TutorialSpecialDealer : _AWCGBasicTutorialConditionDealer
{
    public override EWCGTutorialConditionType conditionType { get { return EWCGTutorialConditionType.SPECIAL; } }

    public override bool isEnable(_AWCGBasicTutorialCondition _condition, WCGPlayerVariableVarInfo _varVariableInfo)
    {
        WCGTutorialConditionSpecialcs condition = _condition as WCGTutorialConditionSpecialcs;
        // CAN_GET_VIC needs the FINISHED state, while HAS_GET_VIC below needs REWARDED, so the two
        // can never hold at the same time.
        if (condition.SpecialType == EWCGTutorialConSpecialType.CAN_GET_VIC)
        {
            return (WCGSingleton<WCGClientTimeRefrshEventMgr>.instance.DailyFirstWinInfo.State == EWCGDailyFirstWinState.FINISHED);
        }
        else if (condition.SpecialType == EWCGTutorialConSpecialType.CAN_STORY)
        {
            // CAN_STORY is simply the negation of isALLPass.
            return (!WCGSingleton<WCGPVEInfoMgr>.instance.isALLPass());
        }
        else if (condition.SpecialType == EWCGTutorialConSpecialType.HAS_GET_GRADE_D)
        {
            return (WCGSingleton<WCGClientTimeRefrshEventMgr>.instance.DailyGradeRewardInfo.CanFetch());
        }
        else if (condition.SpecialType == EWCGTutorialConSpecialType.HAS_GET_VIC)
        {
            return (WCGSingleton<WCGClientTimeRefrshEventMgr>.instance.DailyFirstWinInfo.State == EWCGDailyFirstWinState.REWARDED);
        }
        else if (condition.SpecialType == EWCGTutorialConSpecialType.NO_SUMMON_OPEN)
        {
            return (WCGSingleton<SummonStoneMgr>.instance.isAllSummonStoneNotOnUnlockingState());
        }
        else if (condition.SpecialType == EWCGTutorialConSpecialType.NO_SUMMON)
        {
            // NO_SUMMON and SUMMON_FULL compare the stone count with 0 and with summon_poz_num.
            // For example, with summon_poz_num 4, three stones satisfy neither check.
            return (WCGSingleton<SummonStoneMgr>.instance.StoneCount() == 0);
        }
        else if (condition.SpecialType == EWCGTutorialConSpecialType.SUMMON_FULL)
        {
            return (WCGSingleton<SummonStoneMgr>.instance.StoneCount() == WCGSingleton<WCGRefCoreMgr>.instance.general.summon_poz_num);
        }
        else if (condition.SpecialType == EWCGTutorialConSpecialType.HAS_ACTIVITY)
        {
            return (WCGSingleton<WCGActivityMgr>.instance.ActivityCount != 0);
        }
        else if (condition.SpecialType == EWCGTutorialConSpecialType.HAS_GUILD_CHECK)
        {
            // A player with no guild fails before isDailySigned is read.
            return (WCGSingleton<WCGGuildMgr>.instance.guild != null && WCGSingleton<WCGGuildMgr>.instance.guild.isDailySigned);
        }
        else if (condition.SpecialType == EWCGTutorialConSpecialType.DAILY_TASK_NEW)
        {
            // Requires DAILY_TASK to be unlocked and the remaining daily task time to be zero or
            // below.
            return (WCGSingleton<WCGUnlockFuncMgr>.instance.isUnlock(EWCGLockFuncType.DAILY_TASK) && WCGSingleton<WCGTaskMgr>.instance.leftDailyTaskRemainTime <= 0);
        }
        else if (condition.SpecialType == EWCGTutorialConSpecialType.DAILY_TASK_REACH)
        {
            return (WCGSingleton<WCGTaskMgr>.instance.checkHasReachTask());
        }
        else if (condition.SpecialType == EWCGTutorialConSpecialType.DAILY_TASK_ACTIVE_BOX_REACH)
        {
            return (WCGSingleton<WCGTaskMgr>.instance.checkHasActiveBoxReward());
        }
        else if (condition.SpecialType == EWCGTutorialConSpecialType.EQUITABLE_ARENA_FIGHTING)
        {
            // Holds whenever an equitable arena info is currently set.
            return (WCGSingleton<WCGEquitableArenaMgr>.instance.CurEquitableArenaInfo != null);
        }
        else if (condition.SpecialType == EWCGTutorialConSpecialType.EQUITABLE_REWARD)
        {
            return (WCGSingleton<WCGEquitableArenaMgr>.instance.isRewardNotGet());
        }

        // Any SpecialType without a branch above is unmet.
        return false;
    }
}
