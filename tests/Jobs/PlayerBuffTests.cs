using Common;
using Xunit;
using ZALSALIO.p022_BuffOp;

namespace Tests.Jobs
{
    /// <summary>
    /// Player buffs: the buffs the server sends, adds, updates and removes are kept by the
    /// player buff manager with their time left, which the tutorials' buff conditions read.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class PlayerBuffTests
    {
        private static ZALSALIO_BuffInfo _buff(long _id, long _leftMs, int _layer)
        {
            ZALSALIO_BuffInfo buff = new ZALSALIO_BuffInfo();
            buff.setBuffId(_id);
            buff.setLeftTimeMs(_leftMs);
            buff.setLayer(_layer);
            return buff;
        }

        [Fact]
        public void BuffsTheServerSendsAreKeptWithTheirTimeLeftUntilRemoved()
        {
            GameStart.login("buff_tester", "secret");
            ZALSALIO_022_001_RetBuffList list = new ZALSALIO_022_001_RetBuffList();
            list.addBuffs(_buff(31, 600000, 1));
            Assert.True(GameStart.receive(list));
            WCGPlayerBuffMgr mgr = WCGSingleton<WCGPlayerBuffMgr>.instance;
            Assert.True(mgr.checkBuffExist(31));
            Assert.Equal(600f, mgr.getPlayerBuff(31).LeftTimeMs);

            // The same buff added again: stacked in place, its time left in seconds as at first
            ZALSALIO_022_053_OnBuffAdd add = new ZALSALIO_022_053_OnBuffAdd();
            add.setBuffInfo(_buff(31, 2000, 2));
            Assert.True(GameStart.receive(add));
            WCGPlayerBuffInfo kept = mgr.getPlayerBuff(31);
            Assert.Equal(2, kept.BuffLayer);
            Assert.Equal(2f, kept.LeftTimeMs);
            Assert.InRange(kept.curLeftTime, -2.5f, -1.5f);

            ZALSALIO_022_051_OnBuffRemoved removed = new ZALSALIO_022_051_OnBuffRemoved();
            removed.setBufId(31);
            Assert.True(GameStart.receive(removed));
            Assert.False(mgr.checkBuffExist(31));
        }
    }
}
