/*
 * Holds one actor record and converts it to and from the ALProtocolBuf layout in a fixed field
 * order; ZALSALIO_010_002_CurBattleInfo writes these records into its actor lists through
 * PutUnzipBuf. Scalars and embedded records (two positions, operation, AI, action-state and
 * position-state info) are written inline with no count, while the cooldown, skill and buff lists
 * each get a 2-byte count first. GetBufSize adds hard-coded widths for most parts and asks only
 * aiInfo, actionStateInfo and posStateInfo for their sizes. ReadUnzipBuf mirrors PutUnzipBuf step
 * by step, filling the embedded objects in place and appending to the lists.
 */
using System;
using ALBasicProtocolPack;
using System.Collections.Generic;


 //* @description屏幕中实体数据
namespace ZALSALIO.p010_BattleOp
{
    /// <summary>
    /// getMainOrder and getSubOrder return 0, so a standalone full package of an actor starts with
    /// two zero bytes.
    /// </summary>
    public class ZALSALIO_010_002_Iner_Actor : ALBasicProtocolPack._IALProtocolStructure
    {
        /// <summary>
        /// The first eight fields are written in declaration order as long, int, long, int, long,
        /// int, int, long, 48 bytes in all, which is the first constant in GetBufSize.
        /// </summary>
        private long sid;
        private int groupId;
        private long actorId;
        private int acotrLvl;	
        private long mapMobId;
        private int referenceCount;
        private int militaryRank;
        private long ownerSid;
        /// <summary>
        /// forwardVec and birthPos are written and read through their own methods right after
        /// ownerSid; GetBufSize does not ask them for a size.
        /// </summary>
        private Common.Common_MapPos forwardVec;
        private Common.Common_MapPos birthPos;
        /// <summary>
        /// hp and sp are floats written as 4 bytes, while maxHp and maxSp are longs written as 8.
        /// The eight fields from hp to curActorOpState take 52 bytes, the third constant in
        /// GetBufSize.
        /// </summary>
        private float hp;
        private long maxHp;
        private float sp;
        private long maxSp;
        private long tauntBuffSerialize;
        private long teamBuffSerialize;
        private long modelBuffSerialize;
        private int curActorOpState;	// 当前实体状态 
        /// <summary>
        /// Like the two positions, operationInfo is not sized by a GetBufSize call; aiInfo,
        /// actionStateInfo and posStateInfo are.
        /// </summary>
        private ZALSALIO_010_002_Iner_ActorOperationInfo operationInfo;
        private ZALSALIO_010_002_Iner_ActorAIInfo aiInfo;
        /// <summary>
        /// The three lists have only add methods, so the objects made in the constructor are the
        /// ones serialized, and the get methods return those same List objects.
        /// </summary>
        private System.Collections.Generic.List<ZALSALIO_010_002_Iner_ActorCDInfo> cdInfoList;
        private System.Collections.Generic.List<ZALSALIO_010_002_Iner_ActorSkillCDInfo> skillInfoList;
        private ZALSALIO_010_002_Iner_ActorActionStateInfo actionStateInfo;
        private ZALSALIO_010_002_Iner_ActorPosStateInfo posStateInfo;
        private System.Collections.Generic.List<ZALSALIO_010_002_Iner_ActorBufInfo> bufList;
        /// <summary>
        /// Creates every embedded record and list up front, because ReadUnzipBuf and PutUnzipBuf
        /// call methods on them directly and never create them.
        /// </summary>
        public ZALSALIO_010_002_Iner_Actor()
        {
            sid = 0;
            groupId = 0;
            actorId = 0;
            acotrLvl = 0;
            mapMobId = 0;
            referenceCount = 0;
            militaryRank = 0;
            ownerSid = 0;
            forwardVec = new Common.Common_MapPos();
            birthPos = new Common.Common_MapPos();
            hp = 0;
            maxHp = 0;
            sp = 0;
            maxSp = 0;
            tauntBuffSerialize = 0;
            teamBuffSerialize = 0;
            modelBuffSerialize = 0;
            curActorOpState = 0;
            operationInfo = new ZALSALIO_010_002_Iner_ActorOperationInfo();
            aiInfo = new ZALSALIO_010_002_Iner_ActorAIInfo();
            cdInfoList = new System.Collections.Generic.List<ZALSALIO_010_002_Iner_ActorCDInfo>();
            skillInfoList = new System.Collections.Generic.List<ZALSALIO_010_002_Iner_ActorSkillCDInfo>();
            actionStateInfo = new ZALSALIO_010_002_Iner_ActorActionStateInfo();
            posStateInfo = new ZALSALIO_010_002_Iner_ActorPosStateInfo();
            bufList = new System.Collections.Generic.List<ZALSALIO_010_002_Iner_ActorBufInfo>();
        }
        public byte getMainOrder()
        {
            return 0;
        }
        public byte getSubOrder()
        {
            return 0;
        }
        public long getSid()
        {
            return this.sid;
        }
        public void setSid(long _sid)
        {
            this.sid = _sid;
        }

        public int getGroupId()
        {
            return this.groupId;
        }
        public void setGroupId(int _groupId)
        {
            this.groupId = _groupId;
        }

        public long getActorId()
        {
            return this.actorId;
        }
        public void setActorId(long _actorId)
        {
            this.actorId = _actorId;
        }

        public int getAcotrLvl()
        {
            return this.acotrLvl;
        }
        public void setAcotrLvl(int _acotrLvl)
        {
            this.acotrLvl = _acotrLvl;
        }

        public long getMapMobId()
        {
            return this.mapMobId;
        }
        public void setMapMobId(long _mapMobId)
        {
            this.mapMobId = _mapMobId;
        }

        public int getReferenceCount()
        {
            return this.referenceCount;
        }
        public void setReferenceCount(int _referenceCount)
        {
            this.referenceCount = _referenceCount;
        }

        public int getMilitaryRank()
        {
            return this.militaryRank;
        }
        public void setMilitaryRank(int _militaryRank)
        {
            this.militaryRank = _militaryRank;
        }

        public long getOwnerSid()
        {
            return this.ownerSid;
        }
        public void setOwnerSid(long _ownerSid)
        {
            this.ownerSid = _ownerSid;
        }

        public Common.Common_MapPos getForwardVec()
        {
            return this.forwardVec;
        }
        public void setForwardVec(Common.Common_MapPos _forwardVec)
        {
            this.forwardVec = _forwardVec;
        }

        public Common.Common_MapPos getBirthPos()
        {
            return this.birthPos;
        }
        public void setBirthPos(Common.Common_MapPos _birthPos)
        {
            this.birthPos = _birthPos;
        }

        public float getHp()
        {
            return this.hp;
        }
        public void setHp(float _hp)
        {
            this.hp = _hp;
        }

        public long getMaxHp()
        {
            return this.maxHp;
        }
        public void setMaxHp(long _maxHp)
        {
            this.maxHp = _maxHp;
        }

        public float getSp()
        {
            return this.sp;
        }
        public void setSp(float _sp)
        {
            this.sp = _sp;
        }

        public long getMaxSp()
        {
            return this.maxSp;
        }
        public void setMaxSp(long _maxSp)
        {
            this.maxSp = _maxSp;
        }

        public long getTauntBuffSerialize()
        {
            return this.tauntBuffSerialize;
        }
        public void setTauntBuffSerialize(long _tauntBuffSerialize)
        {
            this.tauntBuffSerialize = _tauntBuffSerialize;
        }

        public long getTeamBuffSerialize()
        {
            return this.teamBuffSerialize;
        }
        public void setTeamBuffSerialize(long _teamBuffSerialize)
        {
            this.teamBuffSerialize = _teamBuffSerialize;
        }

        public long getModelBuffSerialize()
        {
            return this.modelBuffSerialize;
        }
        public void setModelBuffSerialize(long _modelBuffSerialize)
        {
            this.modelBuffSerialize = _modelBuffSerialize;
        }

        public int getCurActorOpState()
        {
            return this.curActorOpState;
        }
        public void setCurActorOpState(int _curActorOpState)
        {
            this.curActorOpState = _curActorOpState;
        }

        public ZALSALIO_010_002_Iner_ActorOperationInfo getOperationInfo()
        {
            return this.operationInfo;
        }
        public void setOperationInfo(ZALSALIO_010_002_Iner_ActorOperationInfo _operationInfo)
        {
            this.operationInfo = _operationInfo;
        }

        public ZALSALIO_010_002_Iner_ActorAIInfo getAiInfo()
        {
            return this.aiInfo;
        }
        public void setAiInfo(ZALSALIO_010_002_Iner_ActorAIInfo _aiInfo)
        {
            this.aiInfo = _aiInfo;
        }

        public System.Collections.Generic.List<ZALSALIO_010_002_Iner_ActorCDInfo> getCdInfoList()
        {
            return this.cdInfoList;
        }
        public void addCdInfoList(ZALSALIO_010_002_Iner_ActorCDInfo _cdInfoList)
        {
            this.cdInfoList.Add(_cdInfoList);
        }

        public System.Collections.Generic.List<ZALSALIO_010_002_Iner_ActorSkillCDInfo> getSkillInfoList()
        {
            return this.skillInfoList;
        }
        public void addSkillInfoList(ZALSALIO_010_002_Iner_ActorSkillCDInfo _skillInfoList)
        {
            this.skillInfoList.Add(_skillInfoList);
        }

        public ZALSALIO_010_002_Iner_ActorActionStateInfo getActionStateInfo()
        {
            return this.actionStateInfo;
        }
        public void setActionStateInfo(ZALSALIO_010_002_Iner_ActorActionStateInfo _actionStateInfo)
        {
            this.actionStateInfo = _actionStateInfo;
        }

        public ZALSALIO_010_002_Iner_ActorPosStateInfo getPosStateInfo()
        {
            return this.posStateInfo;
        }
        public void setPosStateInfo(ZALSALIO_010_002_Iner_ActorPosStateInfo _posStateInfo)
        {
            this.posStateInfo = _posStateInfo;
        }

        public System.Collections.Generic.List<ZALSALIO_010_002_Iner_ActorBufInfo> getBufList()
        {
            return this.bufList;
        }
        public void addBufList(ZALSALIO_010_002_Iner_ActorBufInfo _bufList)
        {
            this.bufList.Add(_bufList);
        }

        /// <summary>
        /// Adds 48 bytes for the leading fields, a literal 25, 52 bytes for hp through
        /// curActorOpState, the sizes reported by aiInfo, actionStateInfo and posStateInfo, a
        /// 2-byte count per list, and per-element widths of 16, 28 and 68. With all lists empty
        /// that is 131 plus the three reported sizes. Two cooldowns, one skill and one buff add 32
        /// + 28 + 68 = 128 more.
        /// </summary>
        public int GetBufSize()
        {
            int bufSize = 8 + 4 + 8 + 4 + 8 + 4 + 4 + 8;
            // The literal widths 25, 28 and 68 are not derived from the nested types, so a change
            // to what those types write does not show up in this sum.
            bufSize += 25;
            bufSize += 4 + 8 + 4 + 8 + 8 + 8 + 8 + 4;
            bufSize += aiInfo.GetBufSize();
            bufSize += 2;
            // Each cooldown entry is counted as two 8-byte values, 16 bytes per entry.
            bufSize += cdInfoList.Count * (8 + 8);
            bufSize += 2;
            bufSize += skillInfoList.Count * 28;
            bufSize += actionStateInfo.GetBufSize();
            bufSize += posStateInfo.GetBufSize();
            bufSize += 2;
            bufSize += bufList.Count * 68;
            return bufSize;
        }

        /// <summary>
        /// Same as GetBufSize with the 2 header bytes in the first constant, matching the size
        /// makeFullPackage allocates.
        /// </summary>
        public int GetFullPackBufSize()
        {
            int bufSize = 2 + 8 + 4 + 8 + 4 + 8 + 4 + 4 + 8;
            bufSize += 25;
            bufSize += 4 + 8 + 4 + 8 + 8 + 8 + 8 + 4;
            bufSize += aiInfo.GetBufSize();
            bufSize += 2;
            bufSize += cdInfoList.Count * (8 + 8);
            bufSize += 2;
            bufSize += skillInfoList.Count * 28;
            bufSize += actionStateInfo.GetBufSize();
            bufSize += posStateInfo.GetBufSize();
            bufSize += 2;
            bufSize += bufList.Count * 68;
            return bufSize;
        }
        /// <summary>
        /// Reads in the exact order of PutUnzipBuf. The embedded records are overwritten in place,
        /// but the three lists are appended to without clearing, so reading into an actor that is
        /// already filled keeps its earlier cooldowns, skills and buffs ahead of the new ones.
        /// </summary>
        public void ReadUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            this.sid = _buf.getLong();
            this.groupId = _buf.getInt();
            this.actorId = _buf.getLong();
            this.acotrLvl = _buf.getInt();
            this.mapMobId = _buf.getLong();
            this.referenceCount = _buf.getInt();
            this.militaryRank = _buf.getInt();
            this.ownerSid = _buf.getLong();
            this.forwardVec.ReadUnzipBuf(_buf);
            this.birthPos.ReadUnzipBuf(_buf);
            this.hp = _buf.getFloat();
            this.maxHp = _buf.getLong();
            this.sp = _buf.getFloat();
            this.maxSp = _buf.getLong();
            this.tauntBuffSerialize = _buf.getLong();
            this.teamBuffSerialize = _buf.getLong();
            this.modelBuffSerialize = _buf.getLong();
            this.curActorOpState = _buf.getInt();
            this.operationInfo.ReadUnzipBuf(_buf);
            this.aiInfo.ReadUnzipBuf(_buf);
            // A negative count, such as a list of more than 32767 entries written through the
            // short cast produces, makes this loop read nothing.
            short cdInfoListSize = _buf.getShort();
            for (int _i = 0; _i < cdInfoListSize; _i++)
            {
                ZALSALIO_010_002_Iner_ActorCDInfo _cdInfoList_elem = new ZALSALIO_010_002_Iner_ActorCDInfo();
                _cdInfoList_elem.ReadUnzipBuf(_buf);
                cdInfoList.Add(_cdInfoList_elem);
            }
            short skillInfoListSize = _buf.getShort();
            for (int _i = 0; _i < skillInfoListSize; _i++)
            {
                ZALSALIO_010_002_Iner_ActorSkillCDInfo _skillInfoList_elem = new ZALSALIO_010_002_Iner_ActorSkillCDInfo();
                _skillInfoList_elem.ReadUnzipBuf(_buf);
                skillInfoList.Add(_skillInfoList_elem);
            }
            // On the wire, actionStateInfo and posStateInfo sit between the skill list and the
            // buff list, and the reader must keep that order to stay aligned with PutUnzipBuf.
            this.actionStateInfo.ReadUnzipBuf(_buf);
            this.posStateInfo.ReadUnzipBuf(_buf);
            short bufListSize = _buf.getShort();
            for (int _i = 0; _i < bufListSize; _i++)
            {
                ZALSALIO_010_002_Iner_ActorBufInfo _bufList_elem = new ZALSALIO_010_002_Iner_ActorBufInfo();
                _bufList_elem.ReadUnzipBuf(_buf);
                bufList.Add(_bufList_elem);
            }
        }
        /// <summary>
        /// Writes fields in the order ReadUnzipBuf expects. The stream has no tags, so moving any
        /// line here has to be matched in ReadUnzipBuf and reflected in the GetBufSize totals.
        /// </summary>
        public void PutUnzipBuf(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            _buf.putLong(sid);
            _buf.putInt(groupId);
            _buf.putLong(actorId);
            _buf.putInt(acotrLvl);
            _buf.putLong(mapMobId);
            _buf.putInt(referenceCount);
            _buf.putInt(militaryRank);
            _buf.putLong(ownerSid);
            this.forwardVec.PutUnzipBuf(_buf);
            this.birthPos.PutUnzipBuf(_buf);
            _buf.putFloat(hp);
            _buf.putLong(maxHp);
            _buf.putFloat(sp);
            _buf.putLong(maxSp);
            _buf.putLong(tauntBuffSerialize);
            _buf.putLong(teamBuffSerialize);
            _buf.putLong(modelBuffSerialize);
            _buf.putInt(curActorOpState);
            this.operationInfo.PutUnzipBuf(_buf);
            this.aiInfo.PutUnzipBuf(_buf);
            // The count is cast to short, so more than 32767 entries wrap to a negative value.
            _buf.putShort((short)cdInfoList.Count);
            for (int _i = 0; _i < cdInfoList.Count; _i++)
            {
                cdInfoList[_i].PutUnzipBuf(_buf);
            }
            _buf.putShort((short)skillInfoList.Count);
            for (int _i = 0; _i < skillInfoList.Count; _i++)
            {
                skillInfoList[_i].PutUnzipBuf(_buf);
            }
            this.actionStateInfo.PutUnzipBuf(_buf);
            this.posStateInfo.PutUnzipBuf(_buf);
            _buf.putShort((short)bufList.Count);
            for (int _i = 0; _i < bufList.Count; _i++)
            {
                bufList[_i].PutUnzipBuf(_buf);
            }
        }
        /// <summary>
        /// Allocates GetBufSize() + 2, writes two zero order bytes and then the body. The result is
        /// a standalone actor package, unlike the body-only form CurBattleInfo writes through
        /// PutUnzipBuf.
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
        /// Appends the header and body to a caller-owned buffer; a null buffer returns without
        /// writing anything.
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
        /// Body only, the same bytes CurBattleInfo writes for each actor entry.
        /// </summary>
        public byte[] makePackage()
        {
            int bufSize = this.GetBufSize();
            ALBasicProtocolPack.ALProtocolBuf _buf = ALBasicProtocolPack.ALProtocolBuf.allocate(bufSize);
            this.PutUnzipBuf(_buf);
            return _buf.getBuf();
        }
        /// <summary>
        /// Builds a new ALProtocolBuf over the bytes and reads a body, so the input must not start
        /// with the two order bytes that makeFullPackage adds.
        /// </summary>
        public void readPackage(byte[] _buf)
        {
            ALBasicProtocolPack.ALProtocolBuf recBuf = new ALBasicProtocolPack.ALProtocolBuf(_buf);
            this.ReadUnzipBuf(recBuf);
        }
        /// <summary>
        /// Does the same as ReadUnzipBuf, reading from the caller's buffer at its current position.
        /// </summary>
        public void readPackage(ALBasicProtocolPack.ALProtocolBuf _buf)
        {
            this.ReadUnzipBuf(_buf);
        }
    }
}
