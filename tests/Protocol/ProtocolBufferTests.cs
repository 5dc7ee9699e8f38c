/*
 * Builds a guild chat list, packs it with makePackage, reads it back with readPackage, and
 * compares every field of each entry in order. The two entries cover the edge cases a
 * length-prefixed encoding must keep.
 */
using Common;
using Xunit;
using ZALSALIO.p014_GuildOp;

namespace Tests.Protocol
{
    public class ProtocolBufferTests
    {
        // What makePackage writes, readPackage reads back: numbers, strings that are not ASCII, a
        // list of nested structures and their length prefixes.
        [Fact]
        public void GuildChatListRoundTrips()
        {
            ZALSALIO_014_017_RetLoadGuildChatList sent = new ZALSALIO_014_017_RetLoadGuildChatList();
            // The uid is above the int range, and both strings hold non-ASCII characters, so their
            // encoded byte length differs from their character count.
            sent.addChatList(chat(10000000001L, "会长", "今天捐卡 ok?", 1700000000));
            // A negative uid, an empty name and a zero time are the other edge cases.
            sent.addChatList(chat(-5L, string.Empty, "second", 0));

            ZALSALIO_014_017_RetLoadGuildChatList read = new ZALSALIO_014_017_RetLoadGuildChatList();
            read.readPackage(sent.makePackage());

            Assert.Equal(2, read.getChatList().Count);
            for (int i = 0; i < 2; ++i)
            {
                Common_GuildChatInfo a = sent.getChatList()[i];
                Common_GuildChatInfo b = read.getChatList()[i];
                Assert.Equal(a.getUid(), b.getUid());
                Assert.Equal(a.getPlayerName(), b.getPlayerName());
                Assert.Equal(a.getContent(), b.getContent());
                Assert.Equal(a.getChatTime(), b.getChatTime());
                Assert.Equal(a.getGuildPost(), b.getGuildPost());
                Assert.Equal(a.getStarhoner(), b.getStarhoner());
            }
        }

        private static Common_GuildChatInfo chat(long _uid, string _name, string _content, int _time)
        {
            Common_GuildChatInfo info = new Common_GuildChatInfo();
            info.setUid(_uid);
            info.setPlayerName(_name);
            info.setContent(_content);
            info.setChatTime(_time);
            info.setGuildPost(3);
            // A negative value checks that signed small fields keep their sign.
            info.setStarhoner(-7);
            return info;
        }
    }
}
