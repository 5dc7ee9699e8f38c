/*
 * Feeds condition text to readConditionGroupList and readCondition and checks what they build: how
 * groups nest, the fields of a BUF_T_STK leaf, its stack range, and null for malformed text.
 */
using Xunit;

namespace Tests.Battle
{
    /// <summary>
    /// The condition text of the AI and skill tables: '#' joins with AND, '|' with OR, brackets
    /// nest, and each leaf is "TYPE:info" read into its condition on first use.
    /// </summary>
    public class ConditionRuleTests
    {
        [Fact]
        public void NestedConditionTextBuildsTheTree()
        {
            // The top level splits at '#' into the leaf "BUF_T_STK:12:2:-1" and the bracketed
            // group, whose '|' makes it an OR of the leaves with type ids 7 and 8.
            WCGSingleConditionGroupObj root = WCGSingleConditionGroupObj.readConditionGroupList(
                "BUF_T_STK:12:2:-1#(BUF_T_STK:7:0:1|BUF_T_STK:8:3:5)", "test");

            Assert.Equal(EWCGJudgeChar.AND, root.judgeType);
            Assert.Equal(2, root.childConditionList.Count);

            WCGSingleConditionGroupObj leaf = root.childConditionList[0];
            Assert.Equal(EWCGSingleConditionType.BUF_T_STK, leaf.conditionObj.conditionType);

            WCGSingleConditionGroupObj sub = root.childConditionList[1];
            Assert.Equal(EWCGJudgeChar.OR, sub.judgeType);
            Assert.Equal(2, sub.childConditionList.Count);
            LANRARIAConditionBuffTypeStack second = (LANRARIAConditionBuffTypeStack)sub.childConditionList[1].conditionObj.condition;
            Assert.Equal(8, second.TypeID);
        }

        [Fact]
        public void StackRangeWithMinusOneHasNoUpperBound()
        {
            // The fields are type id 12, lowest stack 2 and highest -1; the range takes in 2 and
            // everything above it and leaves out 1.
            LANRARIAConditionBuffTypeStack cond = (LANRARIAConditionBuffTypeStack)
                _AWCGBasicSingleCondition.readCondition(EWCGSingleConditionType.BUF_T_STK, "12:2:-1");

            Assert.Equal(12, cond.TypeID);
            Assert.False(cond.RangeStack.inRange(1));
            Assert.True(cond.RangeStack.inRange(2));
            Assert.True(cond.RangeStack.inRange(999));

            LANRARIAConditionBuffTypeStack bounded = (LANRARIAConditionBuffTypeStack)
                _AWCGBasicSingleCondition.readCondition(EWCGSingleConditionType.BUF_T_STK, "12:2:3");
            Assert.True(bounded.RangeStack.inRange(3));
            Assert.False(bounded.RangeStack.inRange(4));
        }

        [Fact]
        public void BadConditionTextGivesNoCondition()
        {
            // A field that is not a number, or a leaf with two fields where three are read, gives
            // null rather than a partial condition.
            Assert.Null(_AWCGBasicSingleCondition.readCondition(EWCGSingleConditionType.BUF_T_STK, "12:x:3"));
            Assert.Null(_AWCGBasicSingleCondition.readCondition(EWCGSingleConditionType.BUF_T_STK, "12:3"));
        }
    }
}
