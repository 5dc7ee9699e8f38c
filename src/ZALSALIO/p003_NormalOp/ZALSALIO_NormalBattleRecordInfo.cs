/*
 * One finished normal battle as a serializable record: an id, room type, player count, end time,
 * battle length, dungeon id, winning camp index and a list of camps. Each camp in turn holds its
 * players with their lineups. PutUnzipBuf writes seven fixed-width fields, then a short camp
 * count, then every camp's encoding. ReadUnzipBuf mirrors that order exactly, building a new camp
 * object for each entry. GetBufSize walks the same nesting (record, camps, players) to size the
 * buffer that makePackage or makeFullPackage allocates.
 */
using ALBasicProtocolPack;
namespace ZALSALIO.p003_NormalOp
{
    public class ZALSALIO_NormalBattleRecordInfo : _IALProtocolStructure
    {
        private long recordId;
        private int roomType;
        private int playerNum;
        private long endTimeSec;
        private int battleTimeMs;
        private long dungeonId;
        private int winCampIndex;
        /// <summary>
        /// getCamps returns this live list, and ReadUnzipBuf appends to it rather than replacing
        /// it.
        /// </summary>
        private System.Collections.Generic.List<ZALSALIO_NormalBattleRecordCamp> camps;
        public ZALSALIO_NormalBattleRecordInfo()
        {
            recordId = 0L;
            roomType = 0;
            playerNum = 0;
            endTimeSec = 0L;
            battleTimeMs = 0;
            dungeonId = 0L;
            winCampIndex = 0;
            camps = new System.Collections.Generic.List<ZALSALIO_NormalBattleRecordCamp>();
        }

        public byte getMainOrder()
        {
            return (byte)0;
        }

        public byte getSubOrder()
        {
            return (byte)0;
        }

        public long getRecordId()
        {
            return recordId;
        }

        public void setRecordId(long _recordId)
        {
            recordId = _recordId;
        }

        public int getRoomType()
        {
            return roomType;
        }

        public void setRoomType(int _roomType)
        {
            roomType = _roomType;
        }

        public int getPlayerNum()
        {
            return playerNum;
        }

        public void setPlayerNum(int _playerNum)
        {
            playerNum = _playerNum;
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

        public int getWinCampIndex()
        {
            return winCampIndex;
        }

        public void setWinCampIndex(int _winCampIndex)
        {
            winCampIndex = _winCampIndex;
        }

        public System.Collections.Generic.List<ZALSALIO_NormalBattleRecordCamp> getCamps()
        {
            return camps;
        }

        public void addCamps(ZALSALIO_NormalBattleRecordCamp _camps)
        {
            camps.Add(_camps);
        }

        public int GetBufSize()
        {
            // 40 bytes of fixed fields: recordId, endTimeSec and dungeonId at 8 each, plus
            // roomType, playerNum, battleTimeMs and winCampIndex at 4 each. The extra 2 is the
            // short camp count, so a record with no camps needs 42 bytes.
            var _ret_ = 40;
            _ret_ += 2;
            for (var _index_camps = 0; _index_camps < camps.Count; ++_index_camps)
            {
                _ret_ += camps[_index_camps].GetBufSize();
            }

            return _ret_;
        }

        public int GetFullPackBufSize()
        {
            // The same sum as GetBufSize with the 2 order bytes of a full package included, so an
            // empty record needs 44.
            var _ret_ = 42;
            _ret_ += 2;
            for (var _index_camps = 0; _index_camps < camps.Count; ++_index_camps)
            {
                _ret_ += camps[_index_camps].GetBufSize();
            }

            return _ret_;
        }

        /// <summary>
        /// Fields are read in the same order PutUnzipBuf writes them. If either side changes alone,
        /// every later field is misread.
        /// </summary>
        public void ReadUnzipBuf(ALProtocolBuf _buf)
        {
            recordId = _buf.getLong();
            roomType = _buf.getInt();
            playerNum = _buf.getInt();
            endTimeSec = _buf.getLong();
            battleTimeMs = _buf.getInt();
            dungeonId = _buf.getLong();
            winCampIndex = _buf.getInt();
            // The count read here bounds the loop. Each new camp decodes its own players before
            // the next camp starts.
            var campsSize = _buf.getShort();
            for (var _index_camps = 0; _index_camps < campsSize; ++_index_camps)
            {
                var _struct_camps = new ZALSALIO_NormalBattleRecordCamp();
                _struct_camps.ReadUnzipBuf(_buf);
                camps.Add(_struct_camps);
            }
        }

        public void PutUnzipBuf(ALProtocolBuf _buf)
        {
            _buf.putLong(this.recordId);
            _buf.putInt(this.roomType);
            _buf.putInt(this.playerNum);
            _buf.putLong(this.endTimeSec);
            _buf.putInt(this.battleTimeMs);
            _buf.putLong(this.dungeonId);
            _buf.putInt(this.winCampIndex);
            // The camp count is written as a short just before the camps, matching the getShort in
            // ReadUnzipBuf.
            _buf.putShort((short)camps.Count);
            for (var _index_camps = 0; _index_camps < camps.Count; ++_index_camps)
            {
                camps[_index_camps].PutUnzipBuf(_buf);
            }
        }

        public byte[] makeFullPackage()
        {
            // Allocates the payload size plus 2, then writes order bytes 0 and 0 ahead of the
            // record.
            var _fullBufSize_ = GetBufSize() + 2;
            var _fullBuf_ = ALProtocolBuf.allocate(_fullBufSize_);
            _fullBuf_.put(0);
            _fullBuf_.put(0);
            PutUnzipBuf(_fullBuf_);
            return _fullBuf_.getBuf();
        }

        public void makeFullPackage(ALProtocolBuf _recBuf)
        {
            // A null target is skipped without error. Otherwise the record is written after the
            // two order bytes.
            if (null == _recBuf){return;}
            _recBuf.put(0);
            _recBuf.put(0);
            PutUnzipBuf(_recBuf);
            return;
        }

        public byte[] makePackage()
        {
            // Produces the bare payload with no order bytes, which readPackage can decode
            // directly.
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
