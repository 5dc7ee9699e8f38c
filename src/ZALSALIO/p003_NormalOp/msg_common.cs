/*
 * Defines two nested structures used inside the elite battle record messages: a camp with a score
 * and its players, and a record with fixed fields plus two camps. Both return 0 for main and sub
 * order, so their full packages begin with two zero bytes. ZALSALIO_003_016_RetEliteBattleRecords
 * embeds records through PutUnzipBuf and ReadUnzipBuf, with no header. Sizes nest: a record's size
 * includes both camps' sizes, and each camp's size includes each player's size.
 */
namespace ZALSALIO.p003_NormalOp
{
    using System;
    using System.Collections.Generic;
    using ALBasicProtocolPack;
    using Common;

    /// <summary>
    /// Encoded as an int score, a 16-bit player count, then each player in list order;
    /// ZALSALIO_EliteBattleRecordInfo holds two of these.
    /// </summary>
    public class ZALSALIO_EliteBattleRecordCamp : _IALProtocolStructure
    {
        private int score;
        /// <summary>
        /// Non-null after construction. It is filled by addPlayers or ReadUnzipBuf, and getPlayers
        /// returns the list itself.
        /// </summary>
        private List<ZALSALIO_EliteBattleRecordPlayerInfo> players;

        public ZALSALIO_EliteBattleRecordCamp()
        {
            score = 0;
            players = new List<ZALSALIO_EliteBattleRecordPlayerInfo>();
        }

        public byte getMainOrder()
        {
            return 0;
        }

        public byte getSubOrder()
        {
            return 0;
        }

        public int getScore()
        {
            return score;
        }

        public void setScore(int _score)
        {
            score = _score;
        }

        public List<ZALSALIO_EliteBattleRecordPlayerInfo> getPlayers()
        {
            return players;
        }

        public void addPlayers(ZALSALIO_EliteBattleRecordPlayerInfo _players)
        {
            players.Add(_players);
        }

        public int GetBufSize()
        {
            // 4 for the score plus 2 for the player count, so a camp with no players is 6 bytes.
            int result = 4;
            result += 2;
            for (int i = 0; i < players.Count; ++i)
            {
                result += players[i].GetBufSize();
            }
            return result;
        }

        public int GetFullPackBufSize()
        {
            // Adds the two order bytes; the players are still sized with GetBufSize, as they are
            // written with no header.
            int result = 6;
            result += 2;
            for (int i = 0; i < players.Count; ++i)
            {
                result += players[i].GetBufSize();
            }
            return result;
        }

        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            score = _buf.getInt();
            // Players are appended, so reading twice into the same camp doubles the list.
            Int16 m_players_count = _buf.getShort();
            for (int i = 0; i < m_players_count; ++i)
            {
                ZALSALIO_EliteBattleRecordPlayerInfo _objplayers = new ZALSALIO_EliteBattleRecordPlayerInfo();
                _objplayers.ReadUnzipBuf(_buf);
                players.Add(_objplayers);
            }
        }

        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putInt(score);
            _buf.putShort((Int16)players.Count);
            for (int i = 0; i < players.Count; ++i)
            {
                players[i].PutUnzipBuf(_buf);
            }
        }

        public byte[] makeFullPackage()
        {
            // Both header bytes are zero because this type returns 0 for both orders.
            int m_bufSize = GetBufSize() + 2;
            ALProtocolBuf _recBuf = ALProtocolBuf.allocate(m_bufSize);

            _recBuf.put((byte)0);
            _recBuf.put((byte)0);

            PutUnzipBuf(_recBuf);
            return _recBuf.getBuf();
        }

        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            if (_recBuf == null) return;
            _recBuf.put((byte)0);
            _recBuf.put((byte)0);

            PutUnzipBuf(_recBuf);
        }
        public byte[] makePackage()
        {
            int m_bufSize = GetBufSize();
            ALProtocolBuf _recBuf = ALProtocolBuf.allocate(m_bufSize);

            PutUnzipBuf(_recBuf);
            return _recBuf.getBuf();
        }

        public void readPackage(byte[] _buf)
        {
            ALProtocolBuf _recBuf = new ALProtocolBuf(_buf);
            ReadUnzipBuf(_recBuf);
        }

        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }

    /// <summary>
    /// The fixed fields take 32 bytes and come before the two camps, campA then campB.
    /// </summary>
    public class ZALSALIO_EliteBattleRecordInfo : _IALProtocolStructure
    {
        private long recordId;
        private int viewCount;
        private long endTimeSec;
        private int battleTimeMs;
        private long dungeonId;
        /// <summary>
        /// Created empty in the constructor and replaceable through setCampA. GetBufSize,
        /// ReadUnzipBuf and PutUnzipBuf all dereference both camps, so neither may be set to null.
        /// </summary>
        private ZALSALIO_EliteBattleRecordCamp campA;
        private ZALSALIO_EliteBattleRecordCamp campB;

        public ZALSALIO_EliteBattleRecordInfo()
        {
            recordId = 0;
            viewCount = 0;
            endTimeSec = 0;
            battleTimeMs = 0;
            dungeonId = 0;
            campA = new ZALSALIO_EliteBattleRecordCamp();
            campB = new ZALSALIO_EliteBattleRecordCamp();
        }

        public byte getMainOrder()
        {
            return 0;
        }

        public byte getSubOrder()
        {
            return 0;
        }

        public long getRecordId()
        {
            return recordId;
        }

        public void setRecordId(long _recordId)
        {
            recordId = _recordId;
        }

        public int getViewCount()
        {
            return viewCount;
        }

        public void setViewCount(int _viewCount)
        {
            viewCount = _viewCount;
        }

        public long getEndTimeSec()
        {
            return endTimeSec;
        }

        public void setEndTimeSec(long _endTimeSec)
        {
            endTimeSec = _endTimeSec;
        }

        public int getBattleTimeMs()
        {
            return battleTimeMs;
        }

        public void setBattleTimeMs(int _battleTimeMs)
        {
            battleTimeMs = _battleTimeMs;
        }

        public long getDungeonId()
        {
            return dungeonId;
        }

        public void setDungeonId(long _dungeonId)
        {
            dungeonId = _dungeonId;
        }

        public ZALSALIO_EliteBattleRecordCamp getCampA()
        {
            return campA;
        }

        public void setCampA(ZALSALIO_EliteBattleRecordCamp _campA)
        {
            campA = _campA;
        }

        public ZALSALIO_EliteBattleRecordCamp getCampB()
        {
            return campB;
        }

        public void setCampB(ZALSALIO_EliteBattleRecordCamp _campB)
        {
            campB = _campB;
        }

        public int GetBufSize()
        {
            // recordId 8 + viewCount 4 + endTimeSec 8 + battleTimeMs 4 + dungeonId 8 = 32. With
            // two empty camps of 6 bytes each, a record is 44 bytes.
            int result = 32;
            result += campA.GetBufSize();
            result += campB.GetBufSize();
            return result;
        }

        public int GetFullPackBufSize()
        {
            // Counts this record's own header but not the camps', since PutUnzipBuf writes the
            // camps with no header.
            int result = 34;
            result += campA.GetBufSize();
            result += campB.GetBufSize();
            return result;
        }

        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            recordId = _buf.getLong();
            viewCount = _buf.getInt();
            endTimeSec = _buf.getLong();
            battleTimeMs = _buf.getInt();
            dungeonId = _buf.getLong();
            // Camps are read into the existing objects after all fixed fields, mirroring
            // PutUnzipBuf.
            campA.ReadUnzipBuf(_buf);
            campB.ReadUnzipBuf(_buf);
        }

        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putLong(recordId);
            _buf.putInt(viewCount);
            _buf.putLong(endTimeSec);
            _buf.putInt(battleTimeMs);
            _buf.putLong(dungeonId);
            // campA must come before campB here and in ReadUnzipBuf, because nothing in the data
            // tells the reader which camp is which.
            campA.PutUnzipBuf(_buf);
            campB.PutUnzipBuf(_buf);
        }

        public byte[] makeFullPackage()
        {
            // 44 + 2 = 46 bytes for a record with two empty camps.
            int m_bufSize = GetBufSize() + 2;
            ALProtocolBuf _recBuf = ALProtocolBuf.allocate(m_bufSize);

            _recBuf.put((byte)0);
            _recBuf.put((byte)0);

            PutUnzipBuf(_recBuf);
            return _recBuf.getBuf();
        }

        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            if (_recBuf == null) return;
            _recBuf.put((byte)0);
            _recBuf.put((byte)0);

            PutUnzipBuf(_recBuf);
        }
        public byte[] makePackage()
        {
            int m_bufSize = GetBufSize();
            ALProtocolBuf _recBuf = ALProtocolBuf.allocate(m_bufSize);

            PutUnzipBuf(_recBuf);
            return _recBuf.getBuf();
        }

        /// <summary>
        /// Decodes the body into this instance; camp player lists grow rather than being replaced.
        /// </summary>
        public void readPackage(byte[] _buf)
        {
            ALProtocolBuf _recBuf = new ALProtocolBuf(_buf);
            ReadUnzipBuf(_recBuf);
        }

        public void readPackage(ALProtocolBuf _buf)
        {
            ReadUnzipBuf(_buf);
        }
    }
}
