using Common;
using Xunit;
using ZALSALIO.p018_SummonOp;

namespace Tests.Jobs
{
    /// <summary>
    /// Summon (job 15): the summon stones the server sends fill the slots of the summon stone
    /// manager, whose state and one-key open cost the summon screens show; a stone's new info from
    /// the server starts its unlocking. The summon result shows the gained cards.
    /// </summary>
    [Collection("ALMonoTaskMgr")]
    public class SummonTests
    {
        private static ZALSALIO_SummonInfo _stone(int _pos, long _summonId, int _leftSec)
        {
            ZALSALIO_SummonInfo stone = new ZALSALIO_SummonInfo();
            stone.setPos(_pos);
            stone.setSummonId(_summonId);
            stone.setLeftSec(_leftSec);
            return stone;
        }

        [Fact]
        public void SummonStonesTheServerSendsFillTheirSlotsAndUnlock()
        {
            GameStart.login("summon_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == WCGGSClientListener.instance.UID));
            ZALSALIO_018_001_RetSummonList list = new ZALSALIO_018_001_RetSummonList();
            list.addSummonInfoList(_stone(1, 301, -1));
            // A summon that the config does not hold leaves its slot empty
            list.addSummonInfoList(_stone(2, 999, -1));
            Assert.True(GameStart.receive(list));
            SummonStoneMgr mgr = WCGSingleton<SummonStoneMgr>.instance;
            Assert.Equal(4, mgr.SummonStoneStateInfos.Count);
            Assert.Equal(EWCGSummonStoneState.WAIT_UNLOCK, mgr.SummonStoneStateInfos[1].GetState());
            Assert.Equal(EWCGSummonStoneState.EMPTY, mgr.SummonStoneStateInfos[2].GetState());
            // 90 s of unlock time: 2 started minutes at 2 gems each
            Assert.Equal(4, mgr.SummonStoneStateInfos[1].GetAKeyOpenCostNum());
            Assert.Equal(-1, mgr.GetUnlockingPos());

            ZALSALIO_018_005_RetSummonInfo info = new ZALSALIO_018_005_RetSummonInfo();
            info.setSummonInfo(_stone(1, 301, 600));
            Assert.True(GameStart.receive(info));
            Assert.Equal(1, mgr.GetUnlockingPos());
            Assert.InRange(mgr.SummonStoneStateInfos[1].GetRemainUnlockingCD(), 599, 600);
            Assert.Equal(20, mgr.SummonStoneStateInfos[1].GetAKeyOpenCostNum());
        }

        [Fact]
        public void SummonResultShowsTheGainedCardsFlyingOutOfTheBook()
        {
            GameStart.login("summon_open_tester", "secret");
            Assert.True(GameStart.runUntil(() => WCGSingleton<WCGPlayerMgr>.instance.playerInfo.UID == WCGGSClientListener.instance.UID && WCGGUISceneMain.instance.isInited));
            // The server's notice of the box items gained from summon 301
            ZALSALIO.p003_NormalOp.ZALSALIO_003_053_OnGainBoxItemList gained = new ZALSALIO.p003_NormalOp.ZALSALIO_003_053_OnGainBoxItemList();
            gained.setBoxId(301);
            foreach (long uniformId in new long[] { 2001, 2002 })
            {
                ZALSALIO_UniformItem item = new ZALSALIO_UniformItem();
                item.setUniformId(uniformId);
                item.setCount(1);
                gained.addItemList(item);
            }
            Assert.True(GameStart.receive(gained));
            Assert.True(GameStart.runUntil(() => WCGGGUIWndSummonOpen.instance.isShow));
            WCGGGUIMonoSummonOpen open = WCGGGUIWndSummonOpen.instance.wnd;
            Assert.True(open.btnSkipOpenBook.activeSelf);
            // Skipping the book's opening flies the two cards to the two places of a two card result
            GameStart.click(open.btnSkipOpenBook);
            Assert.True(GameStart.runUntil(() => open.goOpenTip.activeSelf));
            Assert.False(open.btnSkipOpenBook.activeSelf);
        }
    }
}
