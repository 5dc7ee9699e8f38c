using Xunit;

namespace Tests.Battle
{
    /// <summary>
    /// The buff tag, dungeon tag, range number, buff type max and battle task conditions of the
    /// tables are read from their type names, into the condition their dealer takes: tags become
    /// bit masks, a task condition its id and state.
    /// </summary>
    public class SpecialConditionReadTests
    {
        [Fact]
        public void TagAndTaskConditionsReadFromTheirTypes()
        {
            WCGConditionBuffSpecialType buffTag = (WCGConditionBuffSpecialType)
                _AWCGBasicSingleCondition.readCondition(EWCGSingleConditionType.BUF_SPE_TAG, "shield");
            Assert.Equal(1 << (int)EWCGBuffSpecialType.SHIELD, buffTag.SpecialTag);

            WCGConditionDungeonSpeicalType dungeonTag = (WCGConditionDungeonSpeicalType)
                _AWCGBasicSingleCondition.readCondition(EWCGSingleConditionType.DNG_SPE_TAG, "ONE_V_ONE:THREE_V_THREE");
            Assert.Equal(1L | 4L, dungeonTag.SecialType);

            Assert.Null(_AWCGBasicSingleCondition.readCondition(EWCGSingleConditionType.DNG_SPE_TAG, "FOUR_V_FOUR"));

            LANRARIAConditionRangeNumber rangeNumber = (LANRARIAConditionRangeNumber)
                _AWCGBasicSingleCondition.readCondition(EWCGSingleConditionType.RNG_NUM_D_COND, "300:enemy:2:-1");
            Assert.Equal(300, rangeNumber.Range);
            Assert.Equal(1 << (int)EWCGRelationType.ENEMY, rangeNumber.RelationType);
            Assert.True(rangeNumber.CountRange.inRange(2));

            _AWCGBasicSingleCondition typeMax = _AWCGBasicSingleCondition.readCondition(EWCGSingleConditionType.BUF_T_MAX, "12");
            Assert.Equal(EWCGSingleConditionType.BUF_T_MAX, typeMax.conditionType);

            WCGTeamConditionTeamBattleTaskStateJudge task = (WCGTeamConditionTeamBattleTaskStateJudge)
                _AWCGBasicTeamCondition.readCondition(EWCGTeamConditionType.TEAM_BATTLE_TASK, "7:compelete");
            Assert.Equal(7, task.BattleTaskID);
            Assert.Equal(EWCGBattleTaskState.COMPELETE, task.TaskState);
        }
    }
}
