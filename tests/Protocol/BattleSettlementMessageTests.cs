/*
 * Round-trips the two battle settlement messages, each with nested parts, and checks two things.
 * The bytes PutUnzipBuf writes must equal what GetBufSize reports. readPackage on makePackage's
 * output must give back the values. The helper written counts the bytes a put writes into a buffer
 * with spare room.
 */
using ALBasicProtocolPack;
using Common;
using Xunit;
using ZALSALIO.p010_BattleOp;

namespace Tests.Protocol
{
    public class BattleSettlementMessageTests
    {
        // The settlement reads the battle end (camps with fixed-size group records, surrender ids)
        // and the battle result (item changes, guild bonus items): each message's size must be what
        // it writes, and what it writes must read back.
        [Fact]
        public void BattleEndAndResultSizesMatchWhatTheyWriteAndReadBack()
        {
            ZALSALIO_010_017_Inter_Group group = new ZALSALIO_010_017_Inter_Group();
            group.setGroupId(2);
            group.setScore(77);
            group.setIsMVP(0);
            // 1L << 40 needs more than 32 bits, so a field truncated to int would fail the honor
            // check.
            group.setHonorInfo(1L << 40);
            // 12.5 is exact in binary, so float equality is safe after the round trip.
            group.setMvpScore(12.5f);
            ZALSALIO_010_017_Inter_Camp camp = new ZALSALIO_010_017_Inter_Camp();
            camp.setCampID(1);
            camp.addGroups(group);
            // A second, default group checks that a camp holding more than one fixed-size record
            // keeps its count.
            camp.addGroups(new ZALSALIO_010_017_Inter_Group());
            ZALSALIO_010_017_BattleEnd end = new ZALSALIO_010_017_BattleEnd();
            end.addWinGroupIds(2);
            end.addCampList(camp);
            end.addSurrenderGroupIds(3);

            Assert.Equal(end.GetBufSize(), written(end.GetBufSize(), end.PutUnzipBuf));
            ZALSALIO_010_017_BattleEnd endRead = new ZALSALIO_010_017_BattleEnd();
            endRead.readPackage(end.makePackage());
            ZALSALIO_010_017_Inter_Group groupRead = endRead.getCampList()[0].getGroups()[0];
            Assert.Equal(2, endRead.getCampList()[0].getGroups().Count);
            Assert.Equal(77, groupRead.getScore());
            Assert.Equal(1L << 40, groupRead.getHonorInfo());
            Assert.Equal(12.5f, groupRead.getMvpScore());
            Assert.Equal(new[] { 3 }, endRead.getSurrenderGroupIds());

            ZALSALIO_UniformItemChg item = new ZALSALIO_UniformItemChg();
            item.setUniformId(30004L);
            item.setCount(120);
            item.setSrcCount(100L);
            ZALSALIO_UniformItem bonus = new ZALSALIO_UniformItem();
            bonus.setUniformId(30004L);
            bonus.setCount(20);
            ZALSALIO_010_036_OnBattleResult result = new ZALSALIO_010_036_OnBattleResult();
            result.addItemList(item);
            result.setRoomType(4);
            result.setSummonScore(9L);
            result.addGuildPlusShowItemList(bonus);

            Assert.Equal(result.GetBufSize(), written(result.GetBufSize(), result.PutUnzipBuf));
            ZALSALIO_010_036_OnBattleResult resultRead = new ZALSALIO_010_036_OnBattleResult();
            resultRead.readPackage(result.makePackage());
            Assert.Equal(100L, resultRead.getItemList()[0].getSrcCount());
            Assert.Equal(4, resultRead.getRoomType());
            Assert.Equal(9L, resultRead.getSummonScore());
            Assert.Equal(20, resultRead.getGuildPlusShowItemList()[0].getCount());
        }

        private static int written(int _size, System.Action<ALProtocolBuf> _put)
        {
            // The 64 spare bytes let a message that writes more than it claims finish writing, so
            // its larger position fails the equality instead of the buffer overflowing.
            ALProtocolBuf buf = ALProtocolBuf.allocate(_size + 64);
            _put(buf);
            return buf.getCurPos();
        }
    }
}
