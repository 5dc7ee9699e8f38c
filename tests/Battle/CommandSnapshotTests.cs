using Xunit;
using ZALSALIO.p010_BattleOp;

namespace Tests.Battle
{
    /// <summary>
    /// A reconnect hands the queued battle commands over as (time, type, bytes) and rebuilds them
    /// from their type, so a revive-now queued before the reconnect still runs after it.
    /// </summary>
    public class CommandSnapshotTests
    {
        [Fact]
        public void QueuedReviveNowSurvivesTheSnapshot()
        {
            WCGActorCommandMgr queue = new WCGActorCommandMgr(null);
            queue.AddServerCommand(new ReliveHeroCommand(2000, 3, 1002), 0);
            queue.AddServerCommand(new ReliveHeroNowCommand(1500, 2, 1001), 0);
            List<ZALSALIO_010_002_Iner_BattleCommandInfo> sent = new List<ZALSALIO_010_002_Iner_BattleCommandInfo>();
            queue.toCommandInfoList(sent);

            WCGActorCommandMgr restored = new WCGActorCommandMgr(null);
            restored.fromCommandInfoList(null, sent);
            List<ZALSALIO_010_002_Iner_BattleCommandInfo> again = new List<ZALSALIO_010_002_Iner_BattleCommandInfo>();
            restored.toCommandInfoList(again);

            Assert.Equal(2, again.Count);
            Assert.Equal((int)EWCGCommandType.RELIVE_HERO_NOW, again[0].getCommandType());
            Assert.Equal(1500, again[0].getStartTimeMS());
            Assert.Equal(sent[0].getCommandInfoBuffer(), again[0].getCommandInfoBuffer());
            Assert.Equal((int)EWCGCommandType.RELIVE_HERO, again[1].getCommandType());
        }
    }
}
