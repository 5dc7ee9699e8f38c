using Xunit;

namespace Tests.Battle
{
    /// <summary>
    /// The AI tables' actor and battle value triggers and their formula terms: each type name must
    /// reach its reader, or the row reads as nothing and its dealer never runs.
    /// </summary>
    public class ValueTriggerReadTests
    {
        [Fact]
        public void ActorValueTriggerRowReadsItsTriggerAndFormula()
        {
            WCGAITriggerObj row = WCGAITriggerObj.readTriggerList("CHG_ACTOR_V:2:10:ACTOR_VALUE@TAR@3")[0];

            WCGAITriggerChgActorValue trigger = Assert.IsType<WCGAITriggerChgActorValue>(row.triggerInfo);
            Assert.Equal(2, trigger.Index);
            Assert.Equal(10, trigger.Value);
            WCGVariableActorValue term = Assert.IsType<WCGVariableActorValue>(trigger.ValueVariable.childGroupList[0].variableObj.variableInfo);
            Assert.Equal(EWCGEffectTargetType.TAR, term.TargetType);
            Assert.Equal(3, term.index);
        }

        [Fact]
        public void CampTeamValueTermsRead()
        {
            WCGTeamVariableObj all = WCGTeamVariableObj.readVariable("ALL_TEAM_VALUE@POPULATION");
            WCGTeamVariableObj avg = WCGTeamVariableObj.readVariable("AVG_TEAM_VALUE@POPULATION");

            Assert.Equal(EWCGTeamValueType.POPULATION, Assert.IsType<WCGTeamVariableAllTeamValue>(all.variableInfo).ValueType);
            Assert.Equal(EWCGTeamValueType.POPULATION, Assert.IsType<WCGTeamVariableAvgTeamValue>(avg.variableInfo).ValueType);
        }
    }
}
