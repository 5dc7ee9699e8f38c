/*
 * One side (camp) of a normal battle record: an int score and a list of
 * ZALSALIO_NormalBattleRecordPlayerInfo entries. On the wire the score comes first, then a 16-bit
 * player count, then each player's own encoding in list order. GetBufSize adds up the players'
 * sizes so makePackage and makeFullPackage can allocate their buffers.
 * ZALSALIO_NormalBattleRecordInfo nests these camps inside its own encoding.
 */
using ALBasicProtocolPack;
namespace ZALSALIO.p003_NormalOp
{
    public class ZALSALIO_NormalBattleRecordCamp : _IALProtocolStructure
    {
        private int score;
        /// <summary>
        /// getPlayers returns this live list itself, so callers can add or remove entries directly
        /// as well as through addPlayers.
        /// </summary>
        private System.Collections.Generic.List<ZALSALIO_NormalBattleRecordPlayerInfo> players;
        public ZALSALIO_NormalBattleRecordCamp()
        {
            score = 0;
            players = new System.Collections.Generic.List<ZALSALIO_NormalBattleRecordPlayerInfo>();
        }

        public byte getMainOrder()
        {
            return (byte)0;
        }

        public byte getSubOrder()
        {
            return (byte)0;
        }

        public int getScore()
        {
            return score;
        }

        public void setScore(int _score)
        {
            score = _score;
        }

        public System.Collections.Generic.List<ZALSALIO_NormalBattleRecordPlayerInfo> getPlayers()
        {
            return players;
        }

        public void addPlayers(ZALSALIO_NormalBattleRecordPlayerInfo _players)
        {
            players.Add(_players);
        }

        public int GetBufSize()
        {
            // 4 bytes for score, then 2 for the short count. With two players of 60 bytes each the
            // total is 4 + 2 + 120 = 126.
            var _ret_ = 4;
            _ret_ += 2;
            for (var _index_players = 0; _index_players < players.Count; ++_index_players)
            {
                _ret_ += players[_index_players].GetBufSize();
            }

            return _ret_;
        }

        public int GetFullPackBufSize()
        {
            // The same sum as GetBufSize but starting from 6, which counts the 2 order bytes of a
            // full package.
            var _ret_ = 6;
            _ret_ += 2;
            for (var _index_players = 0; _index_players < players.Count; ++_index_players)
            {
                _ret_ += players[_index_players].GetBufSize();
            }

            return _ret_;
        }

        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            score = _buf.getInt();
            // The count is read as a short before the loop. Each decoded player is appended to
            // whatever the list already holds, so reading into a fresh instance gives exactly the
            // encoded players.
            var playersSize = _buf.getShort();
            for (var _index_players = 0; _index_players < playersSize; ++_index_players)
            {
                var _struct_players = new ZALSALIO_NormalBattleRecordPlayerInfo();
                _struct_players.ReadUnzipBuf(_buf);
                players.Add(_struct_players);
            }
        }

        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putInt(score);
            // The count is written as a 16-bit short and must match the number of player encodings
            // that follow, which ReadUnzipBuf relies on.
            _buf.putShort((short)players.Count);
            for (var _index_players = 0; _index_players < players.Count; ++_index_players)
            {
                players[_index_players].PutUnzipBuf(_buf);
            }
        }

        public byte[] makeFullPackage()
        {
            // Two order bytes, both 0 here, go in front of the payload, so the buffer is
            // GetBufSize() + 2.
            var _fullBufSize_ = GetBufSize() + 2;
            var _fullBuf_ = ALProtocolBuf.allocate(_fullBufSize_);
            _fullBuf_.put(0);
            _fullBuf_.put(0);
            PutUnzipBuf(_fullBuf_);
            return _fullBuf_.getBuf();
        }

        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            if (null == _recBuf){return;}
            _recBuf.put(0);
            _recBuf.put(0);
            PutUnzipBuf(_recBuf);
            return;
        }

        public byte[] makePackage()
        {
            var _tempBufSize_ = GetBufSize();
            var _tempBuf_ = ALProtocolBuf.allocate(_tempBufSize_);
            PutUnzipBuf(_tempBuf_);
            return _tempBuf_.getBuf();
        }

        public void readPackage(byte[] _buf)
        {
            var _tempBuf_ = new ALProtocolBuf(_buf);
            ReadUnzipBuf(_tempBuf_);
        }

        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
}
