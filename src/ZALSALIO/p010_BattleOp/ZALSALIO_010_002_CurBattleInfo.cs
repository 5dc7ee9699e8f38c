/*
 * Holds one battle snapshot and converts it to and from the ALProtocolBuf binary layout through
 * the _IALProtocolStructure contract. Eight scalar values are written first, then nine lists, each
 * as a 2-byte count followed by its elements, and nested records such as actors write and read
 * themselves. GetBufSize gives the body length so makePackage and makeFullPackage can allocate a
 * buffer before PutUnzipBuf fills it; the full form adds two order bytes in front. readPackage
 * runs ReadUnzipBuf, which must take fields in exactly the order PutUnzipBuf writes them, because
 * nothing in the stream marks where one field ends.
 */
using System;
using ALBasicProtocolPack;
using System.Collections.Generic;



namespace ZALSALIO.p010_BattleOp
{
    /// <summary>
    /// getMainOrder and getSubOrder both return 0, so the two header bytes that makeFullPackage
    /// writes for this type are always zero.
    /// </summary>
    public class ZALSALIO_010_002_CurBattleInfo : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// The eight scalar fields are declared in their wire order: long, long, int, long, long,
        /// long, int, long. Together they take 56 bytes, the constant GetBufSize starts from.
        /// </summary>
        private long curBattleTickTime;
        private long battleStartTickTime;
        private int battleSerialize;
        private long actorStartSerialize;
        private long buffStartSerialize;
        private long actionStartSerialize;
        private int groupId;
        private long randSeed;
        /// <summary>
        /// The nine lists have add methods but no setters, so the List objects made in the
        /// constructor are the ones serialized. A get method returns that same List, and any change
        /// a caller makes to it changes what is written.
        /// </summary>
        private System.Collections.Generic.List<ZALSALIO_010_002_Iner_Team> teamList;
        private System.Collections.Generic.List<ZALSALIO_010_002_Iner_Actor> actorList;
        /// <summary>
        /// Holds whole actor records, so each entry costs a full ZALSALIO_010_002_Iner_Actor body
        /// on the wire.
        /// </summary>
        private System.Collections.Generic.List<ZALSALIO_010_002_Iner_Actor> needRemoveActorList;
        private System.Collections.Generic.List<ZALSALIO_010_002_Iner_Bullet> bulletInfoList;
        /// <summary>
        /// Shares its element type with battleCommandInfoList but is written under its own count
        /// and before it, so the two stay separate in the layout.
        /// </summary>
        private System.Collections.Generic.List<ZALSALIO_010_002_Iner_BattleCommandInfo> serverCommandInfoList;
        private System.Collections.Generic.List<ZALSALIO_010_002_Iner_BattleCommandInfo> battleCommandInfoList;
        private System.Collections.Generic.List<ZALSALIO_010_002_Iner_Area> areaInfoList;
        private System.Collections.Generic.List<ZALSALIO_010_002_Iner_MapField> mapFieldList;
        private System.Collections.Generic.List<ZALSALIO_010_002_Iner_Camp> campList;
        /// <summary>
        /// Every scalar starts at zero and every list empty, so an unfilled instance has the
        /// 74-byte minimum body that GetBufSize computes.
        /// </summary>
        public ZALSALIO_010_002_CurBattleInfo()
        {
            curBattleTickTime = 0;
            battleStartTickTime = 0;
            battleSerialize = 0;
            actorStartSerialize = 0;
            buffStartSerialize = 0;
            actionStartSerialize = 0;
            groupId = 0;
            randSeed = 0;
            teamList = new System.Collections.Generic.List<ZALSALIO_010_002_Iner_Team>();
            actorList = new System.Collections.Generic.List<ZALSALIO_010_002_Iner_Actor>();
            needRemoveActorList = new System.Collections.Generic.List<ZALSALIO_010_002_Iner_Actor>();
            bulletInfoList = new System.Collections.Generic.List<ZALSALIO_010_002_Iner_Bullet>();
            serverCommandInfoList = new System.Collections.Generic.List<ZALSALIO_010_002_Iner_BattleCommandInfo>();
            battleCommandInfoList = new System.Collections.Generic.List<ZALSALIO_010_002_Iner_BattleCommandInfo>();
            areaInfoList = new System.Collections.Generic.List<ZALSALIO_010_002_Iner_Area>();
            mapFieldList = new System.Collections.Generic.List<ZALSALIO_010_002_Iner_MapField>();
            campList = new System.Collections.Generic.List<ZALSALIO_010_002_Iner_Camp>();
        }
        /// <summary>
        /// Both order bytes are zero and are used only as the 2-byte header in makeFullPackage.
        /// </summary>
        public byte getMainOrder()
        {
            return 0;
        }
        public byte getSubOrder()
        {
            return 0;
        }
        public long getCurBattleTickTime()
        {
            return this.curBattleTickTime;
        }
        public void setCurBattleTickTime(long _curBattleTickTime)
        {
            this.curBattleTickTime = _curBattleTickTime;
        }

        public long getBattleStartTickTime()
        {
            return this.battleStartTickTime;
        }
        public void setBattleStartTickTime(long _battleStartTickTime)
        {
            this.battleStartTickTime = _battleStartTickTime;
        }

        public int getBattleSerialize()
        {
            return this.battleSerialize;
        }
        public void setBattleSerialize(int _battleSerialize)
        {
            this.battleSerialize = _battleSerialize;
        }

        public long getActorStartSerialize()
        {
            return this.actorStartSerialize;
        }
        public void setActorStartSerialize(long _actorStartSerialize)
        {
            this.actorStartSerialize = _actorStartSerialize;
        }

        public long getBuffStartSerialize()
        {
            return this.buffStartSerialize;
        }
        public void setBuffStartSerialize(long _buffStartSerialize)
        {
            this.buffStartSerialize = _buffStartSerialize;
        }

        public long getActionStartSerialize()
        {
            return this.actionStartSerialize;
        }
        public void setActionStartSerialize(long _actionStartSerialize)
        {
            this.actionStartSerialize = _actionStartSerialize;
        }

        public int getGroupId()
        {
            return this.groupId;
        }
        public void setGroupId(int _groupId)
        {
            this.groupId = _groupId;
        }

        public long getRandSeed()
        {
            return this.randSeed;
        }
        public void setRandSeed(long _randSeed)
        {
            this.randSeed = _randSeed;
        }

        public System.Collections.Generic.List<ZALSALIO_010_002_Iner_Team> getTeamList()
        {
            return this.teamList;
        }
        /// <summary>
        /// Appends without checking for duplicates; the same element added twice is written twice
        /// and read back as two entries.
        /// </summary>
        public void addTeamList(ZALSALIO_010_002_Iner_Team _teamList)
        {
            this.teamList.Add(_teamList);
        }

        public System.Collections.Generic.List<ZALSALIO_010_002_Iner_Actor> getActorList()
        {
            return this.actorList;
        }
        public void addActorList(ZALSALIO_010_002_Iner_Actor _actorList)
        {
            this.actorList.Add(_actorList);
        }

        public System.Collections.Generic.List<ZALSALIO_010_002_Iner_Actor> getNeedRemoveActorList()
        {
            return this.needRemoveActorList;
        }
        public void addNeedRemoveActorList(ZALSALIO_010_002_Iner_Actor _needRemoveActorList)
        {
            this.needRemoveActorList.Add(_needRemoveActorList);
        }

        public System.Collections.Generic.List<ZALSALIO_010_002_Iner_Bullet> getBulletInfoList()
        {
            return this.bulletInfoList;
        }
        public void addBulletInfoList(ZALSALIO_010_002_Iner_Bullet _bulletInfoList)
        {
            this.bulletInfoList.Add(_bulletInfoList);
        }

        public System.Collections.Generic.List<ZALSALIO_010_002_Iner_BattleCommandInfo> getServerCommandInfoList()
        {
            return this.serverCommandInfoList;
        }
        public void addServerCommandInfoList(ZALSALIO_010_002_Iner_BattleCommandInfo _serverCommandInfoList)
        {
            this.serverCommandInfoList.Add(_serverCommandInfoList);
        }

        public System.Collections.Generic.List<ZALSALIO_010_002_Iner_BattleCommandInfo> getBattleCommandInfoList()
        {
            return this.battleCommandInfoList;
        }
        public void addBattleCommandInfoList(ZALSALIO_010_002_Iner_BattleCommandInfo _battleCommandInfoList)
        {
            this.battleCommandInfoList.Add(_battleCommandInfoList);
        }

        public System.Collections.Generic.List<ZALSALIO_010_002_Iner_Area> getAreaInfoList()
        {
            return this.areaInfoList;
        }
        public void addAreaInfoList(ZALSALIO_010_002_Iner_Area _areaInfoList)
        {
            this.areaInfoList.Add(_areaInfoList);
        }

        public System.Collections.Generic.List<ZALSALIO_010_002_Iner_MapField> getMapFieldList()
        {
            return this.mapFieldList;
        }
        public void addMapFieldList(ZALSALIO_010_002_Iner_MapField _mapFieldList)
        {
            this.mapFieldList.Add(_mapFieldList);
        }

        public System.Collections.Generic.List<ZALSALIO_010_002_Iner_Camp> getCampList()
        {
            return this.campList;
        }
        public void addCampList(ZALSALIO_010_002_Iner_Camp _campList)
        {
            this.campList.Add(_campList);
        }

        /// <summary>
        /// Sums the body length PutUnzipBuf writes: 56 bytes of scalars, then for each list 2 bytes
        /// of count plus the elements' sizes. With every list empty that is 56 + 9 × 2 = 74.
        /// </summary>
        public int GetBufSize()
        {
            int bufSize = 8 + 8 + 4 + 8 + 8 + 8 + 4 + 8;
            bufSize += 2;
            // Each nested element reports its own size, so variable-length records such as actors
            // add whatever their own lists hold at the time of the call.
            for (int _i = 0; _i < teamList.Count; _i++)
            {
                bufSize += teamList[_i].GetBufSize();
            }
            bufSize += 2;
            for (int _i = 0; _i < actorList.Count; _i++)
            {
                bufSize += actorList[_i].GetBufSize();
            }
            bufSize += 2;
            for (int _i = 0; _i < needRemoveActorList.Count; _i++)
            {
                bufSize += needRemoveActorList[_i].GetBufSize();
            }
            bufSize += 2;
            for (int _i = 0; _i < bulletInfoList.Count; _i++)
            {
                bufSize += bulletInfoList[_i].GetBufSize();
            }
            bufSize += 2;
            for (int _i = 0; _i < serverCommandInfoList.Count; _i++)
            {
                bufSize += serverCommandInfoList[_i].GetBufSize();
            }
            bufSize += 2;
            for (int _i = 0; _i < battleCommandInfoList.Count; _i++)
            {
                bufSize += battleCommandInfoList[_i].GetBufSize();
            }
            bufSize += 2;
            // Areas are counted at a fixed 8 bytes each instead of calling their GetBufSize, so
            // three areas add 24. This sum matches PutUnzipBuf only while an area writes exactly 8
            // bytes.
            bufSize += areaInfoList.Count * (4 + 4);
            bufSize += 2;
            for (int _i = 0; _i < mapFieldList.Count; _i++)
            {
                bufSize += mapFieldList[_i].GetBufSize();
            }
            bufSize += 2;
            for (int _i = 0; _i < campList.Count; _i++)
            {
                bufSize += campList[_i].GetBufSize();
            }
            return bufSize;
        }

        /// <summary>
        /// Same sum as GetBufSize with the 2 order-header bytes folded into the first constant, so
        /// it always equals GetBufSize() + 2; for an empty instance that is 76.
        /// </summary>
        public int GetFullPackBufSize()
        {
            int bufSize = 2 + 8 + 8 + 4 + 8 + 8 + 8 + 4 + 8;
            bufSize += 2;
            for (int _i = 0; _i < teamList.Count; _i++)
            {
                bufSize += teamList[_i].GetBufSize();
            }
            bufSize += 2;
            for (int _i = 0; _i < actorList.Count; _i++)
            {
                bufSize += actorList[_i].GetBufSize();
            }
            bufSize += 2;
            for (int _i = 0; _i < needRemoveActorList.Count; _i++)
            {
                bufSize += needRemoveActorList[_i].GetBufSize();
            }
            bufSize += 2;
            for (int _i = 0; _i < bulletInfoList.Count; _i++)
            {
                bufSize += bulletInfoList[_i].GetBufSize();
            }
            bufSize += 2;
            for (int _i = 0; _i < serverCommandInfoList.Count; _i++)
            {
                bufSize += serverCommandInfoList[_i].GetBufSize();
            }
            bufSize += 2;
            for (int _i = 0; _i < battleCommandInfoList.Count; _i++)
            {
                bufSize += battleCommandInfoList[_i].GetBufSize();
            }
            bufSize += 2;
            bufSize += areaInfoList.Count * (4 + 4);
            bufSize += 2;
            for (int _i = 0; _i < mapFieldList.Count; _i++)
            {
                bufSize += mapFieldList[_i].GetBufSize();
            }
            bufSize += 2;
            for (int _i = 0; _i < campList.Count; _i++)
            {
                bufSize += campList[_i].GetBufSize();
            }
            return bufSize;
        }
        /// <summary>
        /// Reads the body from the buffer's current position in the exact order PutUnzipBuf writes
        /// it, starting with curBattleTickTime, so any header bytes must already have been
        /// consumed. Elements are appended to the lists, which are not cleared first, so reading
        /// into an instance that already holds entries keeps the old ones ahead of the new.
        /// </summary>
        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            this.curBattleTickTime = _buf.getLong();
            this.battleStartTickTime = _buf.getLong();
            this.battleSerialize = _buf.getInt();
            this.actorStartSerialize = _buf.getLong();
            this.buffStartSerialize = _buf.getLong();
            this.actionStartSerialize = _buf.getLong();
            this.groupId = _buf.getInt();
            this.randSeed = _buf.getLong();
            // Counts arrive as signed shorts; a negative count makes the loop run zero times,
            // reading no element bytes and leaving the list as it was.
            short teamListSize = _buf.getShort();
            for (int _i = 0; _i < teamListSize; _i++)
            {
                // Each element is a fresh object filled from the stream, and its own ReadUnzipBuf
                // decides how many bytes it takes, so a layout mismatch in any element shifts
                // every field read after it.
                ZALSALIO_010_002_Iner_Team _teamList_elem = new ZALSALIO_010_002_Iner_Team();
                _teamList_elem.ReadUnzipBuf(_buf);
                teamList.Add(_teamList_elem);
            }
            short actorListSize = _buf.getShort();
            for (int _i = 0; _i < actorListSize; _i++)
            {
                ZALSALIO_010_002_Iner_Actor _actorList_elem = new ZALSALIO_010_002_Iner_Actor();
                _actorList_elem.ReadUnzipBuf(_buf);
                actorList.Add(_actorList_elem);
            }
            short needRemoveActorListSize = _buf.getShort();
            for (int _i = 0; _i < needRemoveActorListSize; _i++)
            {
                ZALSALIO_010_002_Iner_Actor _needRemoveActorList_elem = new ZALSALIO_010_002_Iner_Actor();
                _needRemoveActorList_elem.ReadUnzipBuf(_buf);
                needRemoveActorList.Add(_needRemoveActorList_elem);
            }
            short bulletInfoListSize = _buf.getShort();
            for (int _i = 0; _i < bulletInfoListSize; _i++)
            {
                ZALSALIO_010_002_Iner_Bullet _bulletInfoList_elem = new ZALSALIO_010_002_Iner_Bullet();
                _bulletInfoList_elem.ReadUnzipBuf(_buf);
                bulletInfoList.Add(_bulletInfoList_elem);
            }
            short serverCommandInfoListSize = _buf.getShort();
            for (int _i = 0; _i < serverCommandInfoListSize; _i++)
            {
                ZALSALIO_010_002_Iner_BattleCommandInfo _serverCommandInfoList_elem = new ZALSALIO_010_002_Iner_BattleCommandInfo();
                _serverCommandInfoList_elem.ReadUnzipBuf(_buf);
                serverCommandInfoList.Add(_serverCommandInfoList_elem);
            }
            short battleCommandInfoListSize = _buf.getShort();
            for (int _i = 0; _i < battleCommandInfoListSize; _i++)
            {
                ZALSALIO_010_002_Iner_BattleCommandInfo _battleCommandInfoList_elem = new ZALSALIO_010_002_Iner_BattleCommandInfo();
                _battleCommandInfoList_elem.ReadUnzipBuf(_buf);
                battleCommandInfoList.Add(_battleCommandInfoList_elem);
            }
            short areaInfoListSize = _buf.getShort();
            for (int _i = 0; _i < areaInfoListSize; _i++)
            {
                ZALSALIO_010_002_Iner_Area _areaInfoList_elem = new ZALSALIO_010_002_Iner_Area();
                _areaInfoList_elem.ReadUnzipBuf(_buf);
                areaInfoList.Add(_areaInfoList_elem);
            }
            short mapFieldListSize = _buf.getShort();
            for (int _i = 0; _i < mapFieldListSize; _i++)
            {
                ZALSALIO_010_002_Iner_MapField _mapFieldList_elem = new ZALSALIO_010_002_Iner_MapField();
                _mapFieldList_elem.ReadUnzipBuf(_buf);
                mapFieldList.Add(_mapFieldList_elem);
            }
            short campListSize = _buf.getShort();
            for (int _i = 0; _i < campListSize; _i++)
            {
                ZALSALIO_010_002_Iner_Camp _campList_elem = new ZALSALIO_010_002_Iner_Camp();
                _campList_elem.ReadUnzipBuf(_buf);
                campList.Add(_campList_elem);
            }
        }
        /// <summary>
        /// Writes the scalars, then each list as a count cast to short followed by its elements. A
        /// list with more than 32767 entries wraps to a negative count, which ReadUnzipBuf reads as
        /// zero elements. This method does not check the buffer's size; callers size it with
        /// GetBufSize.
        /// </summary>
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            _buf.putLong(curBattleTickTime);
            _buf.putLong(battleStartTickTime);
            _buf.putInt(battleSerialize);
            _buf.putLong(actorStartSerialize);
            _buf.putLong(buffStartSerialize);
            _buf.putLong(actionStartSerialize);
            _buf.putInt(groupId);
            _buf.putLong(randSeed);
            _buf.putShort((short)teamList.Count);
            for (int _i = 0; _i < teamList.Count; _i++)
            {
                teamList[_i].PutUnzipBuf(_buf);
            }
            _buf.putShort((short)actorList.Count);
            for (int _i = 0; _i < actorList.Count; _i++)
            {
                actorList[_i].PutUnzipBuf(_buf);
            }
            _buf.putShort((short)needRemoveActorList.Count);
            for (int _i = 0; _i < needRemoveActorList.Count; _i++)
            {
                needRemoveActorList[_i].PutUnzipBuf(_buf);
            }
            _buf.putShort((short)bulletInfoList.Count);
            for (int _i = 0; _i < bulletInfoList.Count; _i++)
            {
                bulletInfoList[_i].PutUnzipBuf(_buf);
            }
            _buf.putShort((short)serverCommandInfoList.Count);
            for (int _i = 0; _i < serverCommandInfoList.Count; _i++)
            {
                serverCommandInfoList[_i].PutUnzipBuf(_buf);
            }
            _buf.putShort((short)battleCommandInfoList.Count);
            for (int _i = 0; _i < battleCommandInfoList.Count; _i++)
            {
                battleCommandInfoList[_i].PutUnzipBuf(_buf);
            }
            // Each area writes itself here, while GetBufSize counts it as a fixed 8 bytes.
            _buf.putShort((short)areaInfoList.Count);
            for (int _i = 0; _i < areaInfoList.Count; _i++)
            {
                areaInfoList[_i].PutUnzipBuf(_buf);
            }
            _buf.putShort((short)mapFieldList.Count);
            for (int _i = 0; _i < mapFieldList.Count; _i++)
            {
                mapFieldList[_i].PutUnzipBuf(_buf);
            }
            _buf.putShort((short)campList.Count);
            for (int _i = 0; _i < campList.Count; _i++)
            {
                campList[_i].PutUnzipBuf(_buf);
            }
        }
        /// <summary>
        /// Allocates GetBufSize() + 2 bytes, writes the two zero order bytes and then the body, and
        /// returns the buffer's bytes; an empty instance gives 76 bytes.
        /// </summary>
        public byte[] makeFullPackage()
        {
            int bufSize = this.GetBufSize() + 2;
            ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
            _buf.put(this.getMainOrder());
            _buf.put(this.getSubOrder());
            this.PutUnzipBuf(_buf);
            return _buf.getBuf();
        }
        /// <summary>
        /// Writes the same header and body into a buffer the caller owns and sized. A null buffer
        /// returns at once and writes nothing.
        /// </summary>
        public void makeFullPackage(ALBasicProtocolPack.ALProtocolBuf _recBuf)
        {
            if (_recBuf == null)
            {
                return;
            }
            _recBuf.put(this.getMainOrder());
            _recBuf.put(this.getSubOrder());
            this.PutUnzipBuf(_recBuf);
        }

        /// <summary>
        /// Body only, with no order bytes, which is the form readPackage(byte[]) reads. Output from
        /// makeFullPackage starts with 2 extra bytes that readPackage would take as the start of
        /// curBattleTickTime.
        /// </summary>
        public byte[] makePackage()
        {
            int bufSize = this.GetBufSize();
            ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
            this.PutUnzipBuf(_buf);
            return _buf.getBuf();
        }
        /// <summary>
        /// Builds a new ALProtocolBuf over the given bytes and reads a body from it.
        /// </summary>
        public void readPackage(byte[] _buf)
        {
            ALBasicProtocolPack.ALProtocolBuf recBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
            this.ReadUnzipBuf(recBuf);
        }
        /// <summary>
        /// Reads from a buffer the caller has already positioned, for example after consuming the
        /// two order bytes of a full package.
        /// </summary>
        public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            this.ReadUnzipBuf(_buf);
        }
    }
}
